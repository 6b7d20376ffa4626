/*
 * Extends IResult with an app link's Url, TargetUrl and Ref strings, plus an Extras dictionary of
 * further values.
 */
namespace Facebook.Unity
{
    using System.Collections.Generic;

    public interface IAppLinkResult : IResult
    {
        string Url
        {
            get;
        }

        string TargetUrl
        {
            get;
        }

        string Ref
        {
            get;
        }

        IDictionary<string, object> Extras
        {
            get;
        }
    }
}
