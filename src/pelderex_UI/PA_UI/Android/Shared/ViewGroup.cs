/*
 * Keeps its own list of child controls beside the Android layout that holds their views, so that
 * Refresh can walk the children. The public constructor makes one FrameLayout that serves as both
 * AndroidView and layout, and it forwards that layout's touches to TouchEvent. The protected
 * constructor puts a match-parent LinearLayout inside the given scroll view, so AndroidView and
 * layout are different views.
 */
using System.Collections.Generic;

namespace Shared
{
    /// <summary>
    /// 控件容器
    /// </summary>
    public class ViewGroup : View
    {
        private List<View> children = new List<View>();

        /// <summary>
        /// 子控件所在的 Android 布局
        /// </summary>
        private Android.Views.ViewGroup layout;

        /// <summary>
        /// 以 FrameLayout 为实例的容器
        /// </summary>
        public ViewGroup()
        {
            Android.Widget.FrameLayout frameLayout = new Android.Widget.FrameLayout(Application.Activity);
            frameLayout.Touch += (sender, e) => TouchEvent(e.Event);
            AndroidView = layout = frameLayout;
        }

        /// <summary>
        /// 以滚动视图为实例的容器，子控件依次排列在其中的 LinearLayout 里
        /// </summary>
        /// <param name="scrollView"></param>
        /// <param name="orientation"></param>
        protected ViewGroup(Android.Widget.FrameLayout scrollView, Android.Widget.Orientation orientation)
        {
            layout = new Android.Widget.LinearLayout(Application.Activity) { Orientation = orientation };
            scrollView.AddView(layout, new Android.Widget.FrameLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent));
            AndroidView = scrollView;
        }

        /// <summary>
        /// 添加子控件
        /// </summary>
        /// <param name="child"></param>
        public void AddChild(View child)
        {
            child.Parent = this;
            children.Add(child);
            // The child's Width and Height at this moment become its layout params, so the example
            // sets them before calling AddChild.
            layout.AddView(child.AndroidView, new Android.Widget.FrameLayout.LayoutParams(child.Width, child.Height));
            child.Refresh();
        }

        /// <summary>
        /// 移除子控件
        /// </summary>
        /// <param name="child"></param>
        public void Remove(View child)
        {
            // For a child that was never added, children.Remove returns false and nothing is
            // removed, but Parent is still cleared.
            layout.RemoveView(child.AndroidView);
            children.Remove(child);
            child.Parent = null;
        }

        /// <summary>
        /// 刷新，连同子控件
        /// </summary>
        public override void Refresh()
        {
            // The group refreshes itself before its children, so each parent is updated before the
            // controls under it.
            base.Refresh();
            foreach (View child in children)
            {
                child.Refresh();
            }
        }
    }
}
