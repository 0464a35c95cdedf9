// A stand-in for Android's API (Mono.Android), which cannot be had here: the Activity, its resources and screen.
using System;
using Android.Content.Res;
using Android.Util;

namespace Android.Util
{
    public class DisplayMetrics
    {
        public float Density { get; set; } = 3f;

        public int WidthPixels { get; set; } = 1080;

        public int HeightPixels { get; set; } = 1920;
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
    }
}

namespace Android.Content
{
    public abstract class Context
    {
        public Resources Resources { get; } = new Resources();
    }
}

namespace Android.App
{
    public class Activity : Android.Content.Context
    {
        /// <summary>
        /// The view set by SetContentView (the stand-in keeps it for the host to read).
        /// </summary>
        public Android.Views.View ContentView { get; private set; }

        public void SetContentView(Android.Views.View view)
        {
            ContentView = view;
        }

        public void RunOnUiThread(Action action)
        {
            action();
        }
    }
}
