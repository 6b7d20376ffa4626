// Stand-in for the Facebook SDK's types that src/Facebook/Unity uses and the first commit lacks:
// plain declarations.
namespace Facebook.Unity
{
    public interface IResult
    {
    }

    public class AccessToken
    {
    }
}
