// A stand-in for Android's API (Mono.Android), which cannot be had here: the widgets that the library makes.
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// Each child at its top margin, and in the middle when its gravity is CenterHorizontal, else at the left.
        /// </summary>
        internal override int[] Place(View child)
        {
            LayoutParams layoutParams = child.LayoutParameters as LayoutParams;
            int width = Fit(child.LayoutParameters.Width, Width);
            int left = layoutParams?.Gravity == GravityFlags.CenterHorizontal ? (Width - width) / 2 : 0;
            return new[] { left, layoutParams?.TopMargin ?? 0, width, Fit(child.LayoutParameters.Height, Height) };
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public LayoutParams(int width, int height, GravityFlags gravity)
                : base(width, height)
            {
                Gravity = gravity;
            }

            public GravityFlags Gravity { get; set; }

            public int TopMargin { get; set; }
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context)
            : base(context)
        {
        }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context)
            : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context)
            : base(context)
        {
        }

        public Orientation Orientation { get; set; }

        /// <summary>
        /// The children one after another along the orientation, in their order.
        /// </summary>
        internal override int[] Place(View child)
        {
            int along = 0;
            for (int i = 0; GetChildAt(i) != child; i++)
            {
                along += Orientation == Orientation.Horizontal ? GetChildAt(i).Width : GetChildAt(i).Height;
            }
            int width = Fit(child.LayoutParameters.Width, Width), height = Fit(child.LayoutParameters.Height, Height);
            return Orientation == Orientation.Horizontal ? new[] { along, 0, width, height } : new[] { 0, along, width, height };
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context)
            : base(context)
        {
        }

        public Drawable Drawable { get; private set; }

        public void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
        }
    }

    /// <summary>
    /// Plays the device's player: it keeps the path and plays once started with one.
    /// </summary>
    public class VideoView : View
    {
        private string path;

        public VideoView(Context context)
            : base(context)
        {
        }

        public bool IsPlaying { get; private set; }

        public void SetVideoPath(string path)
        {
            this.path = path;
        }

        public void Start()
        {
            IsPlaying = !string.IsNullOrEmpty(path);
        }

        public void StopPlayback()
        {
            IsPlaying = false;
        }
    }
}
