/*
 * Vertical slider built from an Android FrameLayout holding three image views: a thin background
 * line, a thin progress line and a round thumb. Touches reach TouchEvent through the private
 * layout, which moves the thumb via setButtonLocation and raises ProgressChanged. While the finger
 * is down the event is throttled by SleepTime, and on release it is checked again at once.
 * Progress maps the thumb's top offset to a value from 0 at the bottom to Max at the top. Setting
 * Progress from code is ignored for 3000 ms after the last touch, and colour and progress changes
 * only reach the native views once the control sits under a RootView.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using System;

namespace Shared
{
    /// <summary>
    ///  纵向的滑动条控件
    /// </summary>
    public class VerticalSeekBar : View
    {

        /// <summary>
        /// Time of the last touch-driven move; the Progress setter ignores code updates within 3000
        /// ms of it.
        /// </summary>
        private DateTime delayDateTime = DateTime.MinValue;
        /// <summary>
        /// Start of the current ProgressChanged throttle window. DateTime.MinValue means no finger
        /// is down, which lets setButtonLocation report immediately.
        /// </summary>
        private DateTime dateTime;
        private int max = 100;
        private bool isCanScrolled = true;
        private Android.Widget.ImageView btnBackgroundColor, btnProgressColor, btnThumb;
        /// <summary>
        /// Colours are packed as 0xAARRGGBB; this default splits into alpha 0x99, red 0, green 0
        /// and blue 0x99.
        /// </summary>
        private uint progressColor = 0x99000099;
        private uint backgroundColor = 0xffffffff;
        public event EventHandler<int> ProgressChanged;
        /// <summary>
        /// Last requested progress, kept so Refresh can reapply it after the control is attached.
        /// </summary>
        private int progress;

        /// <summary>
        /// Typed view of the inherited AndroidView; the setter stores the layout as the control's
        /// native view.
        /// </summary>
        private VerticalSeekBarAndroidFrameLayout verticalSeekBarAndroidFrameLayout
        {
            get
            {
                return AndroidView as VerticalSeekBarAndroidFrameLayout;
            }
            set
            {
                AndroidView = value;
            }
        }

        /// <summary>
        /// 数值改变，触发事件的时间间隔，单位：毫秒
        /// </summary>
        public int SleepTime;
        /// <summary>
        /// Child order decides drawing order: background line, then progress line, then the thumb
        /// on top. Both lines start at zero height. Height sizes the background line, and the
        /// progress line is sized whenever the thumb moves.
        /// </summary>
        public VerticalSeekBar()
        {
            verticalSeekBarAndroidFrameLayout = new VerticalSeekBarAndroidFrameLayout(Application.Activity, this);
          

            //背景条
            btnBackgroundColor = new Android.Widget.ImageView(Application.Activity);
            verticalSeekBarAndroidFrameLayout.AddView(btnBackgroundColor, new Android.Widget.FrameLayout.LayoutParams(DensityUtil.Dip2Px(1f), 0, GravityFlags.CenterHorizontal));
            //指条
            btnProgressColor = new Android.Widget.ImageView(Application.Activity);
            verticalSeekBarAndroidFrameLayout.AddView(btnProgressColor, new Android.Widget.FrameLayout.LayoutParams(DensityUtil.Dip2Px(1f), 0, GravityFlags.CenterHorizontal));
            //Thumb条
            btnThumb = new Android.Widget.ImageView(Application.Activity);
            verticalSeekBarAndroidFrameLayout.AddView(btnThumb, new Android.Widget.FrameLayout.LayoutParams(DensityUtil.Dip2Px(24f), DensityUtil.Dip2Px(24f), GravityFlags.CenterHorizontal));

        }
        /// <summary>
        /// Value last sent with ProgressChanged; an event is raised only when Progress differs from
        /// it.
        /// </summary>
        int beforeValue;
        /// <summary>
        /// 触摸事件
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        internal override bool TouchEvent(MotionEvent e)
        {
            // Down starts a throttle window, and Up or Cancel resets it to MinValue so the final
            // position is reported without waiting for SleepTime. Every action then moves the
            // thumb to the touch's Y.
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    dateTime = DateTime.Now;
                    setButtonLocation((int)e.GetY());
                    break;
                case MotionEventActions.Move:
                    setButtonLocation((int)e.GetY());
                    break;
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    dateTime = DateTime.MinValue;
                    setButtonLocation((int)e.GetY());
                    break;
            }
            // The base handler still runs, so the mouse events of the shared View fire as well.
            return base.TouchEvent(e);
        }

        public override int Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                base.Height = value;
                // The background line is stretched to the control's Height as read back after the
                // base setter.
                Android.Widget.FrameLayout.LayoutParams layoutParams = btnBackgroundColor.LayoutParameters as Android.Widget.FrameLayout.LayoutParams;
                layoutParams.Height = Height;
                btnBackgroundColor.LayoutParameters = layoutParams;
            }
        }
        #region  属性

        /// <summary>
        /// 最大值，刻度值
        /// </summary>
        public int Max
        {
            get
            {
                return max;
            }

            set
            {
                max = value;
            }
        }

        /// <summary>
        /// 是否能滚动
        /// </summary>
        public bool IsCanScrolled
        {
            get
            {
                return isCanScrolled;
            }

            set
            {
                isCanScrolled = value;
            }
        }

        /// <summary>
        /// Distance the thumb's top can travel: control height minus thumb height, e.g. 224 - 24 =
        /// 200 px.
        /// </summary>
        private int validHeight
        {
            get
            {
                return AndroidView.Height - btnThumb.Height;
            }
        }
        /// <summary>
        /// 当前的值
        /// </summary>
        public int Progress
        {
            get
            {
                // The top of the track is Max and the bottom is 0. With validHeight 200, thumb Top
                // 50 and Max 100, this gives 100 * 150 / 200 = 75 in integer arithmetic.
                return Max * (validHeight - btnThumb.Top) / validHeight;
            }
            set
            {
                progress = value;
                if (!IsCanRefresh)
                {
                    return;
                }

                // For 3000 ms after a touch, a value set from code does not move the thumb; the
                // stored progress still changes, so Refresh can reapply it.
                if ((DateTime.Now - delayDateTime).TotalMilliseconds < 3000)
                {
                    return;
                }
                // Values above Max are clamped; values below zero are left as they are.
                if (Max < progress)
                {
                    progress = Max;
                }

                Android.Widget.FrameLayout.LayoutParams layoutParams = btnThumb.LayoutParameters as Android.Widget.FrameLayout.LayoutParams;
                // Inverse of the getter: progress 75 with Max 100 and validHeight 200 gives a top
                // margin of 0.25 * 200 = 50.
                layoutParams.TopMargin = (int)(1f * (Max - progress) / Max * validHeight);
                btnThumb.LayoutParameters = layoutParams;



                Android.Widget.FrameLayout.LayoutParams layoutParams2 = btnProgressColor.LayoutParameters as Android.Widget.FrameLayout.LayoutParams;
                // The progress line starts at the thumb's centre and runs down to the bottom of
                // the control.
                layoutParams2.TopMargin = layoutParams.TopMargin + layoutParams.Height / 2;
                layoutParams2.Height = AndroidView.LayoutParameters.Height - layoutParams2.TopMargin;
                btnProgressColor.LayoutParameters = layoutParams2;
            }
        }
        /// <summary>
        /// Reapplies the stored colours and progress on top of the base refresh. Progress goes last
        /// so it works with the sizes the base refresh has just set.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            ProgressColor = progressColor;
            BackgroundColor = BackgroundColor;
            ThumbColor = thumbColor;
            Progress = progress;
        }

        /// <summary>
        /// 指条的颜色
        /// </summary>
        public uint ProgressColor
        {
            get
            {

                return progressColor;
            }

            set
            {
                progressColor = value;
                if (!IsCanRefresh)
                {
                    return;
                }

                // Splits 0xAARRGGBB by byte: red is bits 16-23, green 8-15, blue 0-7 and alpha
                // 24-31.
                var r = (byte)(progressColor / 256 / 256 % 256);
                var g = (byte)(progressColor / 256 % 256);
                var b = (byte)(progressColor % 256);
                var a = (byte)(progressColor / 256 / 256 / 256 % 256);
                btnProgressColor.SetBackgroundColor(Color.Argb(a, r, g, b));
            }
        }
        /// <summary>
        /// 背景条的颜色
        /// </summary>
        public uint BackgroundColor
        {
            get
            {
                return backgroundColor;
            }

            set
            {
                backgroundColor = value;
                if (!IsCanRefresh)
                {
                    return;
                }
                var r = (byte)(backgroundColor / 256 / 256 % 256);
                var g = (byte)(backgroundColor / 256 % 256);
                var b = (byte)(backgroundColor % 256);
                var a = (byte)(backgroundColor / 256 / 256 / 256 % 256);
                btnBackgroundColor.SetBackgroundColor(Color.Argb(a, r, g, b));
            }
        }

        /// <summary>
        /// Default thumb colour, opaque white in 0xAARRGGBB.
        /// </summary>
        private uint thumbColor = 0xffffffff;
        /// <summary>
        /// Thumb的色值
        /// </summary>
        public uint ThumbColor
        {
            get
            {
                return thumbColor;
            }

            set
            {
                thumbColor = value;
                // Unlike the other colour setters, this one applies at once, without the
                // IsCanRefresh check. The thumb becomes a rounded shape with a 12 dp corner
                // radius, which makes the 24 dp thumb a circle.
                GradientDrawable gd = new GradientDrawable();
                gd.SetCornerRadius(DensityUtil.Dip2Px(12));
                var r = (byte)(thumbColor / 256 / 256 % 256);
                var g = (byte)(thumbColor / 256 % 256);
                var b = (byte)(thumbColor % 256);
                var a = (byte)(thumbColor / 256 / 256 / 256 % 256);
                gd.SetColor(Color.Argb(a, r, g, b).ToArgb());
                btnThumb.Background = gd;
            }
        }
        #endregion
        #region  方法

        /// <summary>
        /// 设置按钮位置
        /// </summary>
        /// <param name="y"></param>
        private void setButtonLocation(int y)
        {
            // When scrolling is disabled, touches neither move the thumb nor raise
            // ProgressChanged.
            if (!IsCanScrolled)
            {
                return;
            }
            // Marks the touch so the Progress setter ignores code updates for the next 3000 ms.
            delayDateTime = DateTime.Now;
            // Y becomes the thumb's new top edge, clamped to 0..validHeight so the thumb stays
            // inside the control.
            if (y < 0)
            {
                y = 0;
            }
            if (validHeight < y)
            {
                y = validHeight;
            }

            Android.Widget.FrameLayout.LayoutParams layoutParams = btnThumb.LayoutParameters as Android.Widget.FrameLayout.LayoutParams;
            layoutParams.TopMargin = y;
            btnThumb.LayoutParameters = layoutParams;


            Android.Widget.FrameLayout.LayoutParams layoutParams2 = btnProgressColor.LayoutParameters as Android.Widget.FrameLayout.LayoutParams;
            layoutParams2.TopMargin = layoutParams.TopMargin + layoutParams.Height / 2;
            layoutParams2.Height = AndroidView.LayoutParameters.Height - layoutParams2.TopMargin;
            btnProgressColor.LayoutParameters = layoutParams2;


            // No finger is down (after Up or Cancel), so the value is reported at once if it
            // changed.
            if (dateTime == DateTime.MinValue)
            {
                if (ProgressChanged != null && beforeValue != Progress)
                {
                    dateTime = DateTime.Now;
                    delayDateTime = DateTime.Now;
                    ProgressChanged(this, beforeValue = Progress);

                }
            }
            else
            {
                // A finger is down, so the value is reported only when more than SleepTime ms have
                // passed since the last report or the Down; each report restarts the window.
                if (SleepTime < (DateTime.Now - dateTime).TotalMilliseconds)
                {
                    dateTime = DateTime.Now;
                    delayDateTime = DateTime.Now;
                    if (ProgressChanged != null && beforeValue != Progress)
                    {
                        ProgressChanged(this, beforeValue = Progress);
                    }
                }

            }




        }
        #endregion

        #region  子类
        /// <summary>
        /// Native container that forwards its own touches to the owning control and keeps ancestors
        /// from taking over vertical drags.
        /// </summary>
        private class VerticalSeekBarAndroidFrameLayout : Android.Widget.FrameLayout
        {

            View _view;
            public VerticalSeekBarAndroidFrameLayout(Context context, View view) : base(context)
            {
                _view = view;
                // Routes every touch on the layout to the shared control's TouchEvent.
                Touch += (sender, e) =>
                {
                    if (_view != null)
                    {
                        _view.TouchEvent(e.Event);
                    }
                };

            }
            /// <summary>
            /// Always intercepts, so the child image views never get touches and the layout's Touch
            /// handler sees the whole gesture.
            /// </summary>
            public override bool OnInterceptTouchEvent(MotionEvent ev)
            {
                return true;
            }

            float startPointX;
            /// <summary>
            /// Down stops every ancestor from intercepting. A horizontal drift of more than 20 px,
            /// or an Up or Cancel, releases them again so a parent can take over horizontal
            /// gestures.
            /// </summary>
            public override bool DispatchTouchEvent(MotionEvent e)
            {

                switch (e.Action)
                {
                    case MotionEventActions.Down:
                        startPointX = e.RawX;
                        this.requestParentDisallowInterceptTouchEvent(true);
                        break;
                    case MotionEventActions.Move:
                        if (20 < Math.Abs(e.RawX - startPointX))
                        {
                            this.requestParentDisallowInterceptTouchEvent(false);
                        }
                        break;
                    case MotionEventActions.Up:
                        this.requestParentDisallowInterceptTouchEvent(false);
                        break;
                    case MotionEventActions.Cancel:
                        this.requestParentDisallowInterceptTouchEvent(false);
                        break;
                }
                return base.DispatchTouchEvent(e);


            }
            /// <summary>
            /// Walks the whole ancestor chain, not just the direct parent.
            /// </summary>
            private void requestParentDisallowInterceptTouchEvent(bool disallowIntercept)
            {
                IViewParent pa = this.Parent;
                while (pa != null)
                {
                    pa.RequestDisallowInterceptTouchEvent(disallowIntercept);
                    pa = pa.Parent;
                }
            }
        }
        #endregion

    }
}
