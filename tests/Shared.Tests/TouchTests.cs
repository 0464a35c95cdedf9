/*
 * Drives touches through the Android view in screen coordinates and checks the events that Shared
 * controls raise: down and up, long press, and seek-bar dragging. The view converts each touch to
 * its own coordinates by subtracting its place on screen, so the expected positions are local.
 */
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Graphics.Drawables;
using Android.Views;
using Xunit;

namespace Shared.Tests
{
    public class TouchTests
    {
        private static void touch(Shared.View control, MotionEventActions action, float x, float y)
        {
            // MotionEvent.Obtain takes screen coordinates, and DispatchTouchEvent subtracts the
            // control's location on screen before the handlers see them.
            control.AndroidView.DispatchTouchEvent(MotionEvent.Obtain(0, 0, action, x, y, 0));
        }

        private static ImageView centredControl(List<string> events)
        {
            Application.Init(new Activity());
            // Centred at 100 by 100 on the 1080 by 1920 screen, the control sits at (490, 910), so
            // a touch at (540, 960) is local (50, 50).
            ImageView control = new ImageView { Width = 100, Height = 100, Gravity = Shared.Gravity.Center };
            Application.MainPage.AddChild(control);
            control.MouseDownEventHandler += (sender, e) => events.Add("down " + e.X + "," + e.Y);
            control.MouseUpEventHandler += (sender, e) => events.Add("up");
            return control;
        }

        [Fact]
        public void MouseUpComesOnlyInsideAndNothingWhileDisabled()
        {
            List<string> events = new List<string>();
            ImageView control = centredControl(events);
            touch(control, MotionEventActions.Down, 540, 960);
            // (560, 980) is local (70, 70), still inside the control, so up is raised.
            touch(control, MotionEventActions.Up, 560, 980);
            touch(control, MotionEventActions.Down, 540, 960);
            // (10, 10) is local (-480, -900), outside the control, so no up is expected.
            touch(control, MotionEventActions.Up, 10, 10);
            control.Enable = false;
            touch(control, MotionEventActions.Down, 540, 960);
            touch(control, MotionEventActions.Up, 540, 960);
            // Once Enable is false, neither touch adds an event, which leaves three entries.
            Assert.Equal(new[] { "down 50,50", "up", "down 50,50" }, events);
        }

        [Fact]
        public void HoldingRaisesMouseLongAndNoMouseUp()
        {
            List<string> events = new List<string>();
            ImageView control = centredControl(events);
            ManualResetEventSlim longPressed = new ManualResetEventSlim();
            control.MouseLongEventHandler += (sender, e) => longPressed.Set();
            touch(control, MotionEventActions.Down, 540, 960);
            // The long-press event may come from another thread, so the test waits on a reset
            // event and fails after 5 seconds.
            Assert.True(longPressed.Wait(5000));
            touch(control, MotionEventActions.Up, 540, 960);
            // Only the down is recorded: once MouseLong has fired, the release that follows raises
            // no mouse up.
            Assert.Equal(new[] { "down 50,50" }, events);
        }

        [Fact]
        public void SeekBarShowsProgressAndReportsDragsOnlyWhileScrollable()
        {
            Application.Init(new Activity());
            VerticalSeekBar bar = new VerticalSeekBar { Width = 100, Height = 400, Max = 100, ProgressColor = 0xFF0000FF, SleepTime = 60000 };
            Application.MainPage.AddChild(bar);
            bar.Progress = 40;
            Assert.Equal(40, bar.Progress);
            // The second child of the bar's Android layout is expected to be the progress part,
            // painted with ProgressColor.
            ColorDrawable progressBar = (ColorDrawable)((Android.Views.ViewGroup)bar.AndroidView).GetChildAt(1).Background;
            Assert.Equal(unchecked((int)0xFF0000FF), progressBar.Color.ToArgb());

            List<int> changes = new List<int>();
            bar.ProgressChanged += (sender, value) => changes.Add(value);
            touch(bar, MotionEventActions.Down, 50, 0);
            touch(bar, MotionEventActions.Move, 50, 100);
            touch(bar, MotionEventActions.Move, 50, 164);
            touch(bar, MotionEventActions.Up, 50, 164);
            // Across the press, the two moves and the release, only a single change, to 50, is
            // expected.
            Assert.Equal(new[] { 50 }, changes);

            bar.IsCanScrolled = false;
            touch(bar, MotionEventActions.Down, 50, 300);
            touch(bar, MotionEventActions.Up, 50, 300);
            // With IsCanScrolled false, a tap lower down reports nothing and leaves Progress at
            // 50.
            Assert.Equal(new[] { 50 }, changes);
            Assert.Equal(50, bar.Progress);
        }
    }
}
