/*
 * Names the HTTP verbs GET, POST and DELETE as values zero to two.
 */
namespace Facebook.Unity
{
    public enum HttpMethod
    {
        GET = 0,
        POST = 1,
        DELETE = 2
    }
}
