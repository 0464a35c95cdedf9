/*
 * Abstract base for the shared controls, each wrapping a native Android view in AndroidView.
 * Setters for size, position, gravity, animation and radius first store the wanted value in a
 * field. They only touch the native view once IsCanRefresh finds a RootView among the ancestors,
 * and Refresh reapplies the stored values after that. TouchEvent turns native touch actions into
 * mouse down, move, up and long-press events, with the long press timed on a background thread.
 * Background images come from getDrawable, which decodes through AndroidDrawableUtiles and uses
 * one static cache shared by all views.
 */
using Android.Content;
using Android.Views;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Widget;
using System;
using System.Collections.Generic;
using Java.Util;
using Java.IO;
namespace Shared
{
    /// <summary>
    /// Marker type: IsCanRefresh treats a view as attached only when one of its ancestors is
    /// exactly a RootView.
    /// </summary>
    internal class RootView : ViewGroup
    {
        public RootView()
        : base()
        {

        }
    }
    /// <summary>
    /// 控件父层
    /// </summary>
    public abstract class View
    {
        /// <summary>
        /// Shared counter for IDs; the first View gets 1 and each later one the next number.
        /// </summary>
        private static int number = 1;
        private int x;
        private int y;
        /// <summary>
        /// Set on Up or Cancel; the pending long-press thread reads it after its delay.
        /// </summary>
        private bool isUp;

        /// <summary>
        /// Set when the long press fired, which suppresses the MouseUp that follows.
        /// </summary>
        private bool longClicked;
        /// <summary>
        /// Pending long-press timer thread, replaced on every Down that has a long-press handler.
        /// </summary>
        System.Threading.Thread thread = null;
        /// <summary>
        /// 获取一个值，判断该控件是否拥有实例 <br />
        /// 该值仅对当前项目有效
        /// </summary>
        protected bool IsCanRefresh
        {
            // Starts from the direct parent, not the view itself. It returns false for a view with
            // no parent, or when the chain never reaches an exact RootView instance; subclasses of
            // RootView do not count.
            get
            {
                View parent = Parent;
                while (parent != null)
                {
                    if (parent.GetType() == typeof(RootView))
                    {
                        return true;
                    }
                    else
                    {
                        parent = parent.Parent;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 获取控件实例
        /// </summary>
        public Android.Views.View AndroidView { get; set; }

        /// <summary>
        /// 控件高
        /// </summary>
        private int height = LayoutParams.MatchParent;

        /// <summary>
        /// 控件宽
        /// </summary>
        private int width = LayoutParams.MatchParent;

        /// <summary>
        /// The default Frame places the view at its stored x and y.
        /// </summary>
        private Gravity gravity = Gravity.Frame;

        private Animate animate;
        public object Tag;
        /// <summary>
        /// Keyed tags, created on first AddTag.
        /// </summary>
        private Dictionary<string, object> tag;

        private uint backgroundColor = 0x00000000;
        /// <summary>
        /// radius is the applied corner radius in dp; tempRadius is the last requested one, which
        /// Refresh applies.
        /// </summary>
        internal uint radius = 0, tempRadius;
        private uint borderWidth = 0;
        private uint borderColor = 0xFFCCCCCC;

        /// <summary>
        /// Static Java HashMap shared by every view and keyed by layout size plus image path;
        /// nothing in this class removes entries.
        /// </summary>
        private static HashMap drawableCache = new HashMap();
        /// <summary>
        /// 控件基层
        /// </summary>
        public View()
        {
            ID = number++;
        }
        public int ID
        {
            get;
            private set;
        }
        public event EventHandler<MouseEventArgs> MouseDownEventHandler;
        public event EventHandler<MouseEventArgs> MouseMoveEventHandler;
        public event EventHandler<MouseEventArgs> MouseUpEventHandler;

        public event EventHandler<MouseEventArgs> MouseLongEventHandler;

        public event EventHandler<Size> SizeChangeEventHandler;

        /// <summary>
        /// Reads and writes the native Enabled flag; TouchEvent ignores touches while it is false.
        /// </summary>
        public virtual bool Enable
        {
            get
            {
                return AndroidView.Enabled;
            }
            set
            {
                AndroidView.Enabled = value;
            }
        }

        /// <summary>
        /// 高
        /// </summary>
        public virtual int Height
        {
            // Prefers the native layout params; the stored field is returned only while none are
            // set.
            get
            {
                if (AndroidView.LayoutParameters != null)
                {
                    return AndroidView.LayoutParameters.Height;
                }
                else
                {
                    return height;
                }
            }
            set
            {
                height = value;
                // An unattached view just remembers the value for Refresh.
                if (!IsCanRefresh)
                {
                    return;
                }
                Android.Views.ViewGroup.LayoutParams newLayoutParams = AndroidView.LayoutParameters;
                // MatchParent is not passed to Android as a flag; the parent's current Height is
                // written instead. SizeChangeEventHandler fires only when the layout height
                // actually changes.
                if (value == LayoutParams.MatchParent)
                {
                    if (newLayoutParams.Height != Parent.Height)
                    {
                        newLayoutParams.Height = Parent.Height;
                        AndroidView.LayoutParameters = newLayoutParams;
                        if (SizeChangeEventHandler != null)
                        {
                            SizeChangeEventHandler(this, new Size(newLayoutParams.Width, newLayoutParams.Height));
                        }
                    }
                }
                else if (newLayoutParams.Height != value)
                {
                    newLayoutParams.Height = value;
                    AndroidView.LayoutParameters = newLayoutParams;
                    if (SizeChangeEventHandler != null)
                    {
                        SizeChangeEventHandler(this, new Size(newLayoutParams.Width, newLayoutParams.Height));
                    }
                }
            }
        }

        /// <summary>
        /// 宽
        /// </summary>
        public virtual int Width
        {
            get
            {
                if (AndroidView.LayoutParameters != null)
                {
                    return AndroidView.LayoutParameters.Width;
                }
                else
                {
                    return width;
                }
            }
            set
            {
                width = value;
                if (!IsCanRefresh)
                {
                    return;
                }
                Android.Views.ViewGroup.LayoutParams newLayoutParams = AndroidView.LayoutParameters;
                // Same rules as Height: MatchParent becomes the parent's current Width.
                if (value == LayoutParams.MatchParent)
                {
                    if (newLayoutParams.Width != Parent.Width)
                    {
                        newLayoutParams.Width = Parent.Width;
                        AndroidView.LayoutParameters = newLayoutParams;
                        if (SizeChangeEventHandler != null)
                        {
                            SizeChangeEventHandler(this, new Size(newLayoutParams.Width, newLayoutParams.Height));
                        }
                    }
                }
                else if (newLayoutParams.Width != value)
                {
                    newLayoutParams.Width = value;
                    AndroidView.LayoutParameters = newLayoutParams;
                    if (SizeChangeEventHandler != null)
                    {
                        SizeChangeEventHandler(this, new Size(newLayoutParams.Width, newLayoutParams.Height));
                    }
                }
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public virtual void Refresh()
        {
            // Sizes come first, so Gravity and the Rotation pivot use the new size. Radius uses
            // tempRadius because radius only changes once the view is attached.
            Width = width;
            Height = height;
            Gravity = gravity;
            Animate = animate;
            Radius = tempRadius;
        }

        /// <summary>
        /// 控件名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// X坐标
        /// </summary>
        public int X
        {
            get
            {
                // Reads the native position, not the stored x, so it reflects what was last
                // applied.
                return (int)AndroidView.GetX();
            }
            set
            {
                x = value;
                if (!IsCanRefresh)
                {
                    return;
                }

                //区分是否在滚动条下
                if (Parent.GetType() == typeof(HorizontalScrolViewLayout))
                {
                    // Inside a HorizontalScrolViewLayout the native X is left alone, though the
                    // stored x has already been updated.
                    return;
                }
                AndroidView.SetX(value);
            }
        }

        /// <summary>
        /// Y坐标
        /// </summary>
        public int Y
        {
            get
            {
                return (int)AndroidView.GetY();
            }
            set
            {
                y = value;
                if (!IsCanRefresh)
                {
                    return;
                }
                // Inside a VerticalScrolViewLayout the native Y is left alone.
                if (Parent.GetType() == typeof(VerticalScrolViewLayout))
                {
                    return;
                }
                AndroidView.SetY(value);
            }
        }

        /// <summary>
        /// 对其方式
        /// </summary>
        public Gravity Gravity
        {
            get
            {
                return gravity;
            }
            set
            {
                gravity = value;
                if (!IsCanRefresh)
                {
                    return;
                }
                // Positions are computed from the parent's and this view's current sizes; Center
                // with parent width 300 and Width 100 gives X = 100. Going through X and Y also
                // overwrites the stored x and y, so a later Frame reuses these computed values.
                switch (value)
                {
                    case Shared.Gravity.TopLeft:
                        X = 0;
                        Y = 0;
                        break;
                    case Shared.Gravity.TopCenter:
                        X = (Parent.Width - Width) / 2;
                        Y = 0;
                        break;
                    case Shared.Gravity.TopRight:
                        X = Parent.Width - Width;
                        Y = 0;
                        break;
                    case Shared.Gravity.CenterLeft:
                        X = 0;
                        Y = (Parent.Height - Height) / 2;
                        break;
                    case Shared.Gravity.Center:
                        X = (Parent.Width - Width) / 2;
                        Y = (Parent.Height - Height) / 2;
                        break;
                    case Shared.Gravity.CenterRight:
                        X = Parent.Width - Width;
                        Y = (Parent.Height - Height) / 2;
                        break;
                    case Shared.Gravity.BottomLeft:
                        X = 0;
                        Y = Parent.Height - Height;
                        break;
                    case Shared.Gravity.BottomCenter:
                        X = (Parent.Width - Width) / 2;
                        Y = Parent.Height - Height;
                        break;
                    case Shared.Gravity.BottomRight:
                        X = Parent.Width - Width;
                        Y = Parent.Height - Height;
                        break;
                    case Shared.Gravity.CenterVertical:
                        // CenterVertical keeps the stored x and only centres vertically.
                        X = x;
                        Y = (Parent.Height - Height) / 2;
                        break;
                    case Shared.Gravity.CenterHorizontal:
                        X = (Parent.Width - Width) / 2;
                        Y = y;
                        break;
                    case Shared.Gravity.Frame:
                        X = x;
                        Y = y;
                        break;
                    // Values without a case leave the position unchanged.
                    default:
                        break;
                }

            }
        }

        /// <summary>
        ///底部
        /// </summary>
        public int Bottom
        {
            get
            {
                // Derived from the native layout height and position, e.g. Height 50 at Y 20 gives
                // 70.
                return Height + Y;

            }
        }

        /// <summary>
        /// 右侧
        /// </summary>
        public int Right
        {
            get
            {
                return Width + X;

            }
        }

        /// <summary>
        /// 大小
        /// </summary>
        public virtual Size Size
        {
            get
            {
                // Builds a new Size on every read; setting applies Width and then Height, which
                // can raise SizeChangeEventHandler twice.
                return new Size(Width, Height);
            }
            set
            {
                Width = value.Width;
                Height = value.Height;
            }
        }

        /// <summary>
        /// 控件父层
        /// </summary>
        public ViewGroup Parent { get; internal set; }

        /// <summary>
        /// Inclusive bounds test in screen coordinates, so callers pass raw screen positions such
        /// as RawX and RawY.
        /// </summary>
        private bool isTouchPointInView(Android.Views.View targetView, float xAxis, float yAxis)
        {
            if (targetView == null)
            {
                return false;
            }
            int[] location = new int[2];
            targetView.GetLocationOnScreen(location);
            int left = location[0];
            int top = location[1];
            int right = left + targetView.Width;
            int bottom = top + targetView.Height;
            if (yAxis >= top && yAxis <= bottom && xAxis >= left
                    && xAxis <= right)
            {
                // 触摸点在控件的范围内
                return true;
            }
            return false;
        }
        /// <summary>
        /// 触摸事件
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        internal virtual bool TouchEvent(MotionEvent e)
        {
            // A disabled view returns false, so the touch is not consumed; otherwise every action
            // is consumed.
            if (!Enable)
            {
                return false;
            }
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    // Each Down resets the long-press state before a new timer starts.
                    isUp = false;
                    longClicked = false;
                    if (MouseDownEventHandler != null)
                    {
                        MouseDownEventHandler(this, new MouseEventArgs
                        {
                            X = (int)e.GetX(),
                            Y = (int)e.GetY(),
                        });
                    }
                    if (MouseLongEventHandler != null)
                    {
                        try
                        {
                            // Any earlier timer still sleeping is aborted, so only one long press
                            // can be pending.
                            if (thread != null)
                            {
                                if (thread.IsAlive)
                                {
                                    thread.Abort();

                                }
                                thread = null;
                            }
                            thread = new System.Threading.Thread(() =>
                            {
                                // After 800 ms the press counts as long unless Up or Cancel set
                                // isUp. The handler then runs on the main thread with the Down
                                // position.
                                System.Threading.Thread.Sleep(800);
                                System.Console.WriteLine("=====" + isUp);
                                if (!isUp)
                                {
                                    longClicked = true;

                                    Application.RunOnMainThread(() =>
                                    {
                                        MouseLongEventHandler(this, new MouseEventArgs
                                        {
                                            X = (int)e.GetX(),
                                            Y = (int)e.GetY(),
                                        });
                                    });
                                }
                            });
                            // Marked as a background thread, so a pending timer does not keep the
                            // process alive.
                            thread.IsBackground = true;
                            thread.Start();
                        }
                        catch { }
                    }
                    break;
                case MotionEventActions.Move:
                    if (MouseMoveEventHandler != null)
                    {
                        MouseMoveEventHandler(this, new MouseEventArgs
                        {
                            X = (int)e.GetX(),
                            Y = (int)e.GetY(),
                        });
                    }
                    break;
                case MotionEventActions.Up:
                    {
                        isUp = true;
                        // This acts as a click: MouseUp fires only if no long press fired and the
                        // finger lifted inside the view's screen bounds.
                        if (!longClicked && isTouchPointInView(this.AndroidView, e.RawX, e.RawY))
                        {
                            if (MouseUpEventHandler != null)
                            {
                                MouseUpEventHandler(this, new MouseEventArgs
                                {
                                    X = (int)e.GetX(),
                                    Y = (int)e.GetY(),
                                });
                            }
                        }
                    }
                    break;
                case MotionEventActions.Cancel:
                    // Cancel only marks the finger as up, which stops a pending long press; no
                    // MouseUp is raised.
                    isUp = true;
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// 显示最前
        /// </summary>
        public virtual void BringToFront()
        {
            AndroidView.BringToFront();
        }

        /// <summary>
        /// 动画
        /// </summary>
        public Animate Animate
        {
            get
            {
                return animate;
            }
            set
            {
                animate = value;
                if (!IsCanRefresh)
                {
                    return;
                }

                // Any running animation is cleared first; values without a case leave the view
                // unanimated.
                AndroidView.ClearAnimation();

                switch (animate)
                {
                    // Each slide starts one of its own heights or widths off to one side and moves
                    // into place over 500 ms; DownToUp starts one height below.
                    case Animate.DownToUp:
                        AndroidView.Animation = new Android.Views.Animations.TranslateAnimation(
                            Android.Views.Animations.Dimension.RelativeToSelf, 0,
                            Android.Views.Animations.Dimension.RelativeToSelf, 0,
                            Android.Views.Animations.Dimension.RelativeToSelf, 1,
                            Android.Views.Animations.Dimension.RelativeToSelf, 0)
                        { Duration = 500 };
                        AndroidView.Animation.StartNow();
                        break;
                    case Animate.UpToDown:
                        AndroidView.Animation = new Android.Views.Animations.TranslateAnimation(
                            Android.Views.Animations.Dimension.RelativeToSelf, 0,
                            Android.Views.Animations.Dimension.RelativeToSelf, 0,
                            Android.Views.Animations.Dimension.RelativeToSelf, -1,
                            Android.Views.Animations.Dimension.RelativeToSelf, 0)
                        { Duration = 500 };
                        AndroidView.Animation.StartNow();
                        break;
                    case Animate.LeftToRight:
                        AndroidView.Animation = new Android.Views.Animations.TranslateAnimation(
                            Android.Views.Animations.Dimension.RelativeToSelf, -1,
                            Android.Views.Animations.Dimension.RelativeToSelf, 0,
                            Android.Views.Animations.Dimension.RelativeToSelf, 0,
                            Android.Views.Animations.Dimension.RelativeToSelf, 0)
                        { Duration = 500 };
                        AndroidView.Animation.StartNow();
                        break;
                    case Animate.RightToLeft:
                        AndroidView.Animation = new Android.Views.Animations.TranslateAnimation(
                            Android.Views.Animations.Dimension.RelativeToSelf, +1,
                            Android.Views.Animations.Dimension.RelativeToSelf, 0,
                            Android.Views.Animations.Dimension.RelativeToSelf, 0,
                            Android.Views.Animations.Dimension.RelativeToSelf, 0)
                        { Duration = 500 };
                        AndroidView.Animation.StartNow();
                        break;
                    case Animate.Rotation:
                        // Endless spin about the centre, computed from the current Width and
                        // Height, at one turn per 16 s; RepeatCount -1 repeats forever.
                        AndroidView.Animation = new Android.Views.Animations.RotateAnimation(0, 359, Width / 2f, Height / 2f)
                        {
                            Duration = 16000,

                            RepeatCount = -1,

                        };
                        AndroidView.Animation.StartNow();
                        break;
                }
            }
        }
        /// <summary>
        /// 设置文件路径为背景
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        protected bool Background(string filePath)
        {
            // An ImageView shows the file as its image content, and every other view uses it as
            // the background. Returns true only when a drawable was found; any exception gives
            // false.
            try
            {
                Android.Graphics.Drawables.Drawable drawable = getDrawable(filePath);
                // This is an exact type check, so subclasses of ImageView take the background
                // branch.
                if (GetType() == typeof(ImageView))
                {
                    (AndroidView as AndroidImageView).SetImageDrawable(drawable);
                }
                else
                {
                    AndroidView.Background = drawable;
                }
                if (drawable != null)
                {
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Sets AndroidView's background from the file, then reports whether the passed view has a
        /// Background.
        /// </summary>
        protected bool Background(string filePath, Android.Views.View view)
        {
            AndroidView.Background = getDrawable(filePath);
            if (view.Background == null)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Resolves the path and serves a cached drawable when possible. Otherwise it decodes at
        /// this view's Width and Height and caches the result. Failures clear AndroidView's
        /// background and return null.
        /// </summary>
        private Android.Graphics.Drawables.Drawable getDrawable(string filePath)
        {
            if (filePath == null)
            {
                return null;
            }

            //获取缓存key
            string androidFilePath = Shared.IO.FileUtils.GetImageFilePath(filePath);
            // An empty resolved path means no usable image, so the background is cleared.
            if (androidFilePath == "")
            {
                AndroidView.Background = null;
                return null;
            }
            string cacheKey = "";
            if (AndroidView.LayoutParameters != null)
            {
                // The key includes the layout size, so the same file at different sizes is cached
                // separately; width 200 and height 100 give the prefix 200-100-.
                cacheKey = AndroidView.LayoutParameters.Width + "-" + AndroidView.LayoutParameters.Height + "-";
            }
            cacheKey += androidFilePath;

            //判断是否有缓存
            if (drawableCache.ContainsKey(cacheKey) && drawableCache.Get(cacheKey) != null && !cacheKey.EndsWith("RoomPicture"))
            {
                return (Android.Graphics.Drawables.Drawable)drawableCache.Get(cacheKey);
            }

            //获取图片
            AndroidDrawableUtiles drawableUtiles = AndroidDrawableUtiles.GetAndroidDrawableUtiles(androidFilePath, Width, Height);
            // Decoding is tried once more before giving up.
            if (drawableUtiles == null)
            {
                drawableUtiles = AndroidDrawableUtiles.GetAndroidDrawableUtiles(androidFilePath, Width, Height);
            }
            if (drawableUtiles == null)
            {
                AndroidView.Background = null;
                return null;
            }
            try
            {
                drawableCache.Put(cacheKey, drawableUtiles.Drawable);
                return drawableUtiles.Drawable;
            }
            catch
            {
                return null;
            }

        }
        /// <summary>
        /// 内部间距
        /// </summary>
        public virtual Padding Padding { get; set; }

        /// <summary>
        /// 添加控件标记
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void AddTag(string key, object value)
        {
            if (tag == null)
            {
                // Created lazily, so views that never use keyed tags allocate nothing.
                tag = new Dictionary<string, object>();
            }
            // Removing before Add makes AddTag overwrite an existing key instead of throwing.
            tag.Remove(key);
            tag.Add(key, value);
        }

        /// <summary>
        /// 移除控件标记
        /// </summary>
        /// <param name="key"></param>
        public void RemoveTag(string key)
        {
            if (tag == null)
            {
                return;
            }
            tag.Remove(key);
        }

        /// <summary>
        /// 获取控件标记
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public object GetTagByKey(string key)
        {
            if (tag == null)
            {
                return null;
            }
            object value;
            // A missing key leaves value at null.
            tag.TryGetValue(key, out value);
            return value;
        }

        /// <summary>
        /// 清理控件标记
        /// </summary>
        public void ClearTag()
        {
            if (tag != null)
            { tag.Clear(); }
        }

        /// <summary>
        /// 控件是否显示
        /// </summary>
        public bool Visible
        {
            get
            {
                if (AndroidView.Visibility == ViewStates.Visible)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    AndroidView.Visibility = ViewStates.Visible;

                }
                else
                {
                    // Invisible hides the view but keeps its layout space.
                    AndroidView.Visibility = ViewStates.Invisible;
                }

            }
        }

        /// <summary>
        /// 从父层移除
        /// </summary>
        public virtual void RemoveFromParent()
        {
            if (Parent == null)
            {
                return;
            }
            // Removal goes through the parent's Remove.
            Parent.Remove(this);
        }

        /// <summary>
        /// 获取或设置控件的透明度，数值范围是0.0到1.0
        /// </summary>
        public float Alpha
        {
            get
            {
                // Passed straight to the native view, with no range check here.
                return AndroidView.Alpha;
            }
            set
            {
                AndroidView.Alpha = value;
            }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        public virtual uint BackgroundColor
        {
            get
            {
                return backgroundColor;
            }
            set
            {
                backgroundColor = value;
                // An ImageView only stores the colour. Other views get a GradientDrawable
                // background that carries fill, corner radius and border together.
                if (GetType() != typeof(ImageView))
                {
                    // Any other background, such as an image set by Background, is replaced by a
                    // fresh GradientDrawable.
                    if (AndroidView.Background == null || AndroidView.Background.GetType() != typeof(GradientDrawable))
                    {
                        AndroidView.Background = new GradientDrawable();
                    }
                    GradientDrawable gd = (GradientDrawable)AndroidView.Background;
                    // Radius is in dp and converted to pixels; BorderWidth is passed to SetStroke
                    // unconverted.
                    gd.SetCornerRadius(DensityUtil.Dip2Px(Radius));
                    // The default border 0xFFCCCCCC splits into alpha 0xFF and red, green and blue
                    // of 0xCC each.
                    var br = (byte)(BorderColor / 256 / 256 % 256);
                    var bg = (byte)(BorderColor / 256 % 256);
                    var bb = (byte)(BorderColor % 256);
                    var ba = (byte)(BorderColor / 256 / 256 / 256 % 256);
                    gd.SetStroke((int)BorderWidth, Color.Argb(ba, br, bg, bb));

                    var r = (byte)(backgroundColor / 256 / 256 % 256);
                    var g = (byte)(backgroundColor / 256 % 256);
                    var b = (byte)(backgroundColor % 256);
                    var a = (byte)(backgroundColor / 256 / 256 / 256 % 256);
                    gd.SetColor(Color.Argb(a, r, g, b).ToArgb());
                }
            }
        }
        /// <summary>
        /// 半径
        /// </summary>
        public virtual uint Radius
        {
            get
            {
                return radius;
            }

            set
            {
                // tempRadius always records the request so Refresh can apply it later. radius only
                // changes once the view is attached, and an unchanged value skips the redraw.
                tempRadius = value;
                if (!IsCanRefresh)
                {
                    return;
                }
                if (Radius == value)
                {
                    return;
                }
                radius = value;
                // Rebuilds the GradientDrawable with the new radius.
                BackgroundColor = backgroundColor;
            }
        }


        /// <summary>
        /// 边缘厚度
        /// </summary>
        public uint BorderWidth
        {
            get
            {
                return borderWidth;
            }

            set
            {
                borderWidth = value;
                // Border changes apply at once by rebuilding the background, with no attachment
                // check.
                BackgroundColor = backgroundColor;
            }
        }


        /// <summary>
        ///  边框的颜色
        /// </summary>
        public uint BorderColor
        {
            get
            {
                return borderColor;
            }

            set
            {
                borderColor = value;
                BackgroundColor = backgroundColor;
            }
        }

        protected int Dip2Px(float dpValue)
        {
            float scale = Application.Activity.Resources.DisplayMetrics.Density;

            // Rounds half up: 1 dp at density 2.625 gives 2.625 + 0.5 = 3.125, truncated to 3.
            return (int)(dpValue * scale + 0.5f);
        }
    }
}
