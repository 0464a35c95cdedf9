/*
 * Mutable width and height pair, used for size reports and the Size property of views.
 */
namespace Shared
{
    public class Size
    {
        public Size(int width, int height)
        {
            this.Width = width;
            this.Height = height;
        }
        public int Width
        {
            get;
            set;
        }
        public int Height
        {
            get;
            set;
        }
    }
}
