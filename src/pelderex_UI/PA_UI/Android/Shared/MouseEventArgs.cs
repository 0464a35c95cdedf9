/*
 * Event data carrying the touch position as float X and Y.
 */
namespace Shared
{
    public class MouseEventArgs :System.EventArgs
    {
        public float X;
        public float Y;
    }
}
