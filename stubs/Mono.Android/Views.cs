// A stand-in for Android's API (Mono.Android), which cannot be had here: views and view groups. It draws nothing;
// it keeps what the calls set and works out the sizes and places that the library reads back.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3
    }

    [Flags]
    public enum GravityFlags
    {
        CenterHorizontal = 1
    }

    public interface IViewParent
    {
        IViewParent Parent { get; }

        void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
    }

    public class MotionEvent
    {
        private float x, y;

        public MotionEventActions Action { get; private set; }

        public float RawX { get; private set; }

        public float RawY { get; private set; }

        /// <summary>
        /// x and y are on the screen, as the window gets them; a view that it is dispatched to sees them in its own coordinates.
        /// </summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            return new MotionEvent { Action = action, x = x, y = y, RawX = x, RawY = y };
        }

        public float GetX() => x;

        public float GetY() => y;

        public void SetLocation(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class View
    {
        private float translationX, translationY;

        public View(Context context)
        {
            Context = context;
        }

        public event EventHandler<TouchEventArgs> Touch;

        public Context Context { get; }

        public IViewParent Parent { get; internal set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public bool Enabled { get; set; } = true;

        public ViewStates Visibility { get; set; }

        public float Alpha { get; set; } = 1f;

        public Drawable Background { get; set; }

        public Animation Animation { get; set; }

        public int Left => bounds()[0];

        public int Top => bounds()[1];

        public int Width => bounds()[2];

        public int Height => bounds()[3];

        /// <summary>
        /// Left, top, width and height: from the parent's layout, else the layout params or the screen.
        /// </summary>
        private int[] bounds()
        {
            if (Parent is ViewGroup group)
            {
                return group.Place(this);
            }
            DisplayMetrics screen = Context.Resources.DisplayMetrics;
            return new[] { 0, 0, ViewGroup.Fit(LayoutParameters?.Width ?? -1, screen.WidthPixels), ViewGroup.Fit(LayoutParameters?.Height ?? -1, screen.HeightPixels) };
        }

        public float GetX() => Left + translationX;

        public void SetX(float x)
        {
            translationX = x - Left;
        }

        public float GetY() => Top + translationY;

        public void SetY(float y)
        {
            translationY = y - Top;
        }

        public void GetLocationOnScreen(int[] location)
        {
            location[0] = location[1] = 0;
            for (View view = this; view != null; view = view.Parent as View)
            {
                location[0] += (int)view.GetX();
                location[1] += (int)view.GetY();
            }
        }

        public void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        public void ClearAnimation()
        {
            Animation = null;
        }

        public void BringToFront()
        {
            (Parent as ViewGroup)?.BringChildToFront(this);
        }

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            int[] location = new int[2];
            GetLocationOnScreen(location);
            e.SetLocation(e.RawX - location[0], e.RawY - location[1]);
            TouchEventArgs args = new TouchEventArgs(true, e);
            Touch?.Invoke(this, args);
            return Touch != null && args.Handled;
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; }
        }
    }

    public abstract class ViewGroup : View, IViewParent
    {
        private readonly List<View> children = new List<View>();

        protected ViewGroup(Context context)
            : base(context)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => children[index];

        public void AddView(View child, LayoutParams layoutParams)
        {
            child.LayoutParameters = layoutParams;
            child.Parent = this;
            children.Add(child);
        }

        public void RemoveView(View child)
        {
            if (children.Remove(child))
            {
                child.Parent = null;
            }
        }

        public void BringChildToFront(View child)
        {
            children.Remove(child);
            children.Add(child);
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        /// <summary>
        /// Nothing routes touches between views in this stand-in: the host dispatches to the view it means.
        /// </summary>
        public void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {
        }

        /// <summary>
        /// The child's left, top, width and height in this group.
        /// </summary>
        internal abstract int[] Place(View child);

        /// <summary>
        /// A size from layout params: a size in pixels as it is, MatchParent (-1) the room there is.
        /// </summary>
        internal static int Fit(int size, int room) => size >= 0 ? size : room;

        public class LayoutParams
        {
            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }
    }
}
