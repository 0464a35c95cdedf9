/*
 * Checks that Video starts and stops its Android player, and that the horizontal and vertical
 * scroll layouts place their children one after another.
 */
using Android.App;
using Android.Widget;
using Xunit;

namespace Shared.Tests
{
    public class VideoAndScrollTests
    {
        [Fact]
        public void VideoPlaysAfterStartUntilStop()
        {
            Application.Init(new Activity());
            Video video = new Video { URL = "movie.mp4" };
            Application.MainPage.AddChild(video);
            VideoView player = (VideoView)video.AndroidView;
            video.Start();
            // The player reports playing only when started with a non-empty path, so this also
            // shows that URL reached SetVideoPath.
            Assert.True(player.IsPlaying);
            video.Stop();
            Assert.False(player.IsPlaying);
        }

        [Fact]
        public void ScrollLayoutsLineTheirChildrenUp()
        {
            Application.Init(new Activity());
            HorizontalScrolViewLayout row = new HorizontalScrolViewLayout { Height = 100 };
            VerticalScrolViewLayout column = new VerticalScrolViewLayout { Width = 100 };
            Application.MainPage.AddChild(row);
            Application.MainPage.AddChild(column);
            Shared.ImageView first = new Shared.ImageView { Width = 100 }, second = new Shared.ImageView { Width = 150 };
            row.AddChild(first);
            row.AddChild(second);
            second.X = 500;
            // second follows first's 100-pixel width and is expected at 100 even though X was set
            // to 500. It takes the row's height of 100.
            Assert.Equal((0, 100, 100), (first.X, second.X, second.Height));
            Shared.ImageView top = new Shared.ImageView { Height = 30 }, bottom = new Shared.ImageView { Height = 40 };
            column.AddChild(top);
            column.AddChild(bottom);
            // In the column, bottom starts where top's 30-pixel height ends.
            Assert.Equal((0, 30), (top.Y, bottom.Y));
        }
    }
}
