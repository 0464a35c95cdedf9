/*
 * Checks the control tree built on Application. Init makes a screen-sized root and sets it as the
 * activity's content. Added controls take their size and place from Width, Height and Gravity.
 * Backgrounds and borders reach the Android view, and tags, animations and child order behave as
 * expected. Each test calls Init again, so every test starts from a new root.
 */
using Android.App;
using Android.Graphics.Drawables;
using Android.Views.Animations;
using Xunit;

// Application is static: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Shared.Tests
{
    public class ControlTreeTests
    {
        /// <summary>
        /// Reaches the Android layout behind the root, so a test can count and order its children
        /// directly.
        /// </summary>
        private static Android.Views.ViewGroup rootLayout() => (Android.Views.ViewGroup)Application.MainPage.AndroidView;

        [Fact]
        public void InitMakesTheScreenRootAndAControlFillsItUntilRemoved()
        {
            Activity activity = new Activity();
            Application.Init(activity);
            // Init must pass the root's Android view to SetContentView, and the activity keeps it
            // in ContentView.
            Assert.Same(Application.MainPage.AndroidView, activity.ContentView);
            ImageView control = new ImageView();
            Application.MainPage.AddChild(control);
            // With no size set, the control fills the root, which takes the default metrics of
            // 1080 by 1920 pixels.
            Assert.Equal((1080, 1920), (control.Width, control.Height));
            Assert.Same(control.AndroidView, rootLayout().GetChildAt(0));
            control.RemoveFromParent();
            // Removal must clear both the Shared parent and the Android child list.
            Assert.Null(control.Parent);
            Assert.Equal(0, rootLayout().ChildCount);
        }

        [Fact]
        public void SizeAndGravityPlaceAControlAndAGroupSizesItsChildrenWhenAdded()
        {
            Application.Init(new Activity());
            ImageView control = new ImageView { Width = 200, Height = 100, Gravity = Gravity.Center };
            Size changed = null;
            // changed stays null unless the handler fires, so the later check also proves that the
            // event was raised.
            control.SizeChangeEventHandler += (sender, size) => changed = size;
            Application.MainPage.AddChild(control);
            // Centre gravity gives X = (1080 - 200) / 2 = 440 and Y = (1920 - 100) / 2 = 910.
            Assert.Equal((440, 910), (control.X, control.Y));
            control.Size = new Size(300, 150);
            Assert.Equal((300, 150), (changed.Width, changed.Height));
            control.Gravity = Gravity.BottomRight;
            // Changing Gravity after adding places the control again at its new 300 by 150 size: X
            // = 1080 - 300 = 780 and Y = 1920 - 150 = 1770, so Right and Bottom meet the screen
            // edges.
            Assert.Equal((780, 1770, 1080, 1920), (control.X, control.Y, control.Right, control.Bottom));

            ViewGroup group = new ViewGroup { Width = 300, Height = 200 };
            ImageView child = new ImageView();
            group.AddChild(child);
            Application.MainPage.AddChild(group);
            // The child was added before its group joined the root, and it still takes the group's
            // 300 by 200 once the group is placed.
            Assert.Equal((300, 200), (child.Width, child.Height));
        }

        [Fact]
        public void ColoursBorderAndRadiusReachTheAndroidViewAndHiddenViewsAreNotLive()
        {
            Application.Init(new Activity());
            // These colour literals are larger than int.MaxValue, so the checks below compare them
            // through unchecked casts to the int ARGB that the drawable keeps.
            ViewGroup control = new ViewGroup { BackgroundColor = 0x80FF0000, BorderWidth = 2, BorderColor = 0xFF00FF00, Radius = 4 };
            Application.MainPage.AddChild(control);
            GradientDrawable drawable = (GradientDrawable)control.AndroidView.Background;
            // The expected radius 12 is Radius 4 scaled by the screen density of 3, as Dip2Px
            // gives (int)(4 * 3 + 0.5). The border width 2 is expected in pixels, as set.
            Assert.Equal((12f, 2), (drawable.CornerRadius, drawable.StrokeWidth));
            Assert.Equal(unchecked((int)0xFF00FF00), drawable.StrokeColor.ToArgb());
            Assert.Equal(unchecked((int)0x80FF0000), drawable.Color.ToArgb());
            Assert.True(Shared.AndroidView.IsLive(control.AndroidView));
            // Alpha 0, Visible false and Enable false must each on its own make the view not live.
            // Each one is restored before the next is set, so only one condition is off per check.
            control.Alpha = 0;
            Assert.False(Shared.AndroidView.IsLive(control.AndroidView));
            control.Alpha = 1;
            control.Visible = false;
            Assert.False(Shared.AndroidView.IsLive(control.AndroidView));
            control.Visible = true;
            control.Enable = false;
            Assert.False(Shared.AndroidView.IsLive(control.AndroidView));
        }

        [Fact]
        public void TagsAreKeptByKey()
        {
            Application.Init(new Activity());
            ImageView control = new ImageView();
            Assert.Null(control.GetTagByKey("a"));
            control.AddTag("a", 1);
            // A second AddTag under the same key replaces the value rather than adding another.
            control.AddTag("a", 2);
            control.AddTag("b", 3);
            Assert.Equal(2, control.GetTagByKey("a"));
            control.RemoveTag("a");
            Assert.Null(control.GetTagByKey("a"));
            // ClearTag drops every key, so b, set earlier, is gone too.
            control.ClearTag();
            Assert.Null(control.GetTagByKey("b"));
        }

        [Fact]
        public void AnimationSetBeforeAddingStartsWhenAddedAndBringToFrontReordersChildren()
        {
            Application.Init(new Activity());
            ImageView slide = new ImageView { Animate = Animate.RightToLeft };
            ImageView spin = new ImageView { Width = 100, Height = 60, Gravity = Gravity.Center, Animate = Animate.Rotation };
            ImageView still = new ImageView();
            // An animation chosen before the control is added is not yet on the Android view.
            Assert.Null(slide.AndroidView.Animation);
            Application.MainPage.AddChild(slide);
            Application.MainPage.AddChild(spin);
            Application.MainPage.AddChild(still);
            TranslateAnimation translate = (TranslateAnimation)slide.AndroidView.Animation;
            // RightToLeft is expected to move X from 1 to 0 with Y fixed at 0, and to have started
            // when the control was added.
            Assert.Equal((1f, 0f, 0f, 0f, true), (translate.FromXValue, translate.ToXValue, translate.FromYValue, translate.ToYValue, translate.HasStarted));
            RotateAnimation rotate = (RotateAnimation)spin.AndroidView.Animation;
            // The pivot is the centre of the 100 by 60 control, (50, 30), and a RepeatCount of -1
            // repeats the rotation without end.
            Assert.Equal((50f, 30f, -1, true), (rotate.PivotX, rotate.PivotY, rotate.RepeatCount, rotate.HasStarted));
            // A control with no Animate set gets no animation.
            Assert.Null(still.AndroidView.Animation);
            slide.BringToFront();
            // slide was the first of three children. BringToFront moves it to the end of the list,
            // index 2, where Android draws it last.
            Assert.Same(slide.AndroidView, rootLayout().GetChildAt(2));
        }
    }
}
