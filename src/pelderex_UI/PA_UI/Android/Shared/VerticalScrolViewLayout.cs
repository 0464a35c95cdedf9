/*
 * A ViewGroup backed by a ScrollView around a vertical LinearLayout, which holds the children in
 * the order they are added.
 */
namespace Shared
{
    /// <summary>
    /// 纵向滚动布局，子控件从上到下依次排列
    /// </summary>
    public class VerticalScrolViewLayout : ViewGroup
    {
        public VerticalScrolViewLayout()
            : base(new Android.Widget.ScrollView(Application.Activity), Android.Widget.Orientation.Vertical)
        {
        }
    }
}
