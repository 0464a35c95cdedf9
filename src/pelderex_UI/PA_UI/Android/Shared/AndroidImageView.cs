/*
 * An Android ImageView that passes every touch it receives to the owning Shared View's TouchEvent,
 * so the Shared control handles input.
 */
using Android.Content;

namespace Shared
{
    /// <summary>
    /// 图片控件的 Android 实例，触摸交给控件
    /// </summary>
    public class AndroidImageView : Android.Widget.ImageView
    {
        public AndroidImageView(Context context, View view)
            : base(context)
        {
            Touch += (sender, e) => view.TouchEvent(e.Event);
        }
    }
}
