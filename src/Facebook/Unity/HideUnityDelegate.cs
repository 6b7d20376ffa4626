namespace Facebook.Unity
{
    /// <summary>
    /// Delegate to handle Unity getting Shown/Hidden because another app might be receiving focus.
    /// </summary>
    /// <param name="isUnityShown">Is unity shown.</param>
    public delegate void HideUnityDelegate(bool isUnityShown);
}
