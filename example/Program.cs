/*
 * Application.Init has to run first, because ImageView and ViewGroup build their Android views
 * from Application.Activity, and MainPage stays null until Init sets it.
 */
using System;
using Android.Graphics.Drawables;
using Android.Views;
using Shared;

// Plays the host's part: hands the library an Activity, builds a screen of Shared controls, touches it and prints what comes back.
Application.Init(new Android.App.Activity());

VerticalSeekBar seekBar = new VerticalSeekBar { Width = 100, Height = 400, Max = 100 };
seekBar.ProgressChanged += (sender, value) => Console.WriteLine("ProgressChanged: " + value);
Application.MainPage.AddChild(seekBar);
foreach ((MotionEventActions action, int y) in new[] { (MotionEventActions.Down, 0), (MotionEventActions.Move, 164), (MotionEventActions.Up, 246) })
{
    // Each event carries screen coordinates (x 50). DispatchTouchEvent shifts them by the view's
    // screen position before the Touch handlers read them.
    seekBar.AndroidView.DispatchTouchEvent(MotionEvent.Obtain(0, 0, action, 50, y, 0));
}

ImageView imageView = new ImageView { Width = 100, Height = 100, Gravity = Gravity.Center };
Application.MainPage.AddChild(imageView);
imageView.ImagePath = args.Length > 0 ? args[0] : null;
// The cast gives null when the view holds no drawable or a drawable of another kind, and then
// "picture: none" is printed.
BitmapDrawable picture = ((Android.Widget.ImageView)imageView.AndroidView).Drawable as BitmapDrawable;
Console.WriteLine(picture == null ? "picture: none" : "picture: " + picture.Bitmap.Width + " x " + picture.Bitmap.Height);

Video video = new Video { URL = "movie.mp4", Gravity = Gravity.BottomCenter, Height = 300 };
Application.MainPage.AddChild(video);
video.Start();
Console.WriteLine("video playing: " + ((Android.Widget.VideoView)video.AndroidView).IsPlaying);
