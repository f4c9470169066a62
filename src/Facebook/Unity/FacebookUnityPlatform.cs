/*
 * Lists the platforms the Facebook Unity code distinguishes, zero meaning Unknown.
 */
namespace Facebook.Unity
{
    internal enum FacebookUnityPlatform
    {
        Unknown = 0,
        Android = 1,
        IOS = 2,
        WebGL = 3,
        WebPlayer = 4
    }
}
