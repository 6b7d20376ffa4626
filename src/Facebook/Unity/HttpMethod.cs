/*
 * HTTP verbs for requests; GET is first, so default(HttpMethod) is GET.
 */
namespace Facebook.Unity
{
    public enum HttpMethod
    {
        GET,
        POST,
        DELETE
    }
}
