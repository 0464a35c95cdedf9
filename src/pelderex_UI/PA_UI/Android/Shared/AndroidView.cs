/*
 * Reports whether a native view is enabled, visible and not fully transparent.
 */
using Android.Content;
using Android.Views;

namespace Shared
{
    public class AndroidView
    {
        public static bool IsLive(Android.Views.View view)
        {
            return view.Enabled && view.Visibility == ViewStates.Visible && view.Alpha > 0;
        }

    }
}
