/*
 * Callback type that receives one result of any IResult-implementing type.
 */
namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result) where T : IResult;
}
