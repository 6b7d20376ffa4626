/*
 * Extends IResult with the AccessToken carried by a token refresh result.
 */
namespace Facebook.Unity
{
    public interface IAccessTokenRefreshResult : IResult
    {
        AccessToken AccessToken
        {
            get;
        }
    }
}
