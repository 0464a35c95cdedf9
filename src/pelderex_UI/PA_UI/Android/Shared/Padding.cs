/*
 * Plain holder for four integer insets; the constructor takes them in top, left, bottom, right
 * order.
 */
namespace Shared
{
    public class Padding
    {
        public Padding(int top, int left, int bottom, int right)
        {
            this.Top = top;
            this.Left = left;
            this.Bottom = bottom;
            this.Right = right;
        }
        public int Top { get; set; }

        public int Left { get; set; }

        public int Bottom { get; set; }

        public int Right { get; set; }
    }
}
