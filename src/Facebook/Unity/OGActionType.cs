/*
 * Names the action types SEND, ASKFOR and TURN as zero to two.
 */
namespace Facebook.Unity
{
    public enum OGActionType
    {
        SEND = 0,
        ASKFOR = 1,
        TURN = 2
    }
}
