/*
 * A ViewGroup backed by a HorizontalScrollView around a horizontal LinearLayout, which holds the
 * children in the order they are added.
 */
namespace Shared
{
    /// <summary>
    /// 横向滚动布局，子控件从左到右依次排列
    /// </summary>
    public class HorizontalScrolViewLayout : ViewGroup
    {
        public HorizontalScrolViewLayout()
            : base(new Android.Widget.HorizontalScrollView(Application.Activity), Android.Widget.Orientation.Horizontal)
        {
        }
    }
}
