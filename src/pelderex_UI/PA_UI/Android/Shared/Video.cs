/*
 * Wraps an Android VideoView as a shared View. URL only sets the video path, and Start and Stop
 * pass straight through to playback.
 */
namespace Shared
{
    public class Video : View
    {
        private Android.Widget.VideoView videoView;
        public Video()
        {
            AndroidView = videoView = new Android.Widget.VideoView(Application.Activity);
        }
        public void Start()
        { videoView.Start(); }
        public string URL { set { videoView.SetVideoPath(value); } }
        public void Stop()
        { videoView.StopPlayback(); }
    }
}
