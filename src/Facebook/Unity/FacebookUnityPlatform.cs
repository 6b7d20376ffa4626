/*
 * Platforms the Facebook Unity layer can report; Unknown is the default.
 */
namespace Facebook.Unity
{
    public enum FacebookUnityPlatform
    {
        Unknown,
        Android,
        IOS,
        WebGL,
        WebPlayer,
    }
}
