namespace Facebook.Unity
{
    /// <summary>
    /// Delegate for Facebook requests. Will be called whenever the request
    /// completes, with an instance of an implementation of IResult.
    /// </summary>
    /// <param name="result">Result object of the call.</param>
    public delegate void FacebookDelegate<T>(T result) where T : IResult;
}
