/*
 * Numbers the left, right and middle mouse buttons zero to two.
 */
namespace CameraController
{
    internal enum MouseButtonDown
    {
        MBD_LEFT = 0,
        MBD_RIGHT = 1,
        MBD_MIDDLE = 2
    }
}
