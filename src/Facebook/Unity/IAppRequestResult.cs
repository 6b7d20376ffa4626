/*
 * Extends IResult with a RequestID string and an enumerable of strings named To.
 */
namespace Facebook.Unity
{
    using System.Collections.Generic;

    public interface IAppRequestResult : IResult
    {
        string RequestID
        {
            get;
        }

        IEnumerable<string> To
        {
            get;
        }
    }
}
