using System;

namespace Shared
{
    /// <summary>
    /// 应用程序：宿主的 Activity 与根控件
    /// </summary>
    public static class Application
    {
        /// <summary>
        /// 宿主的 Activity，所有控件的 Context
        /// </summary>
        public static Android.App.Activity Activity { get; private set; }

        /// <summary>
        /// 根控件，屏幕大小
        /// </summary>
        public static ViewGroup MainPage { get; private set; }

        /// <summary>
        /// 初始化：保存 Activity，创建屏幕大小的根控件并设为 Activity 的内容
        /// </summary>
        /// <param name="activity"></param>
        public static void Init(Android.App.Activity activity)
        {
            Activity = activity;
            RootView rootView = new RootView();
            rootView.Width = activity.Resources.DisplayMetrics.WidthPixels;
            rootView.Height = activity.Resources.DisplayMetrics.HeightPixels;
            activity.SetContentView(rootView.AndroidView);
            MainPage = rootView;
        }

        /// <summary>
        /// 在主线程执行
        /// </summary>
        /// <param name="action"></param>
        public static void RunOnMainThread(Action action)
        {
            Activity.RunOnUiThread(action);
        }
    }
}
