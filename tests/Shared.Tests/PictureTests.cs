/*
 * Checks that setting ImagePath on a sized control shows a decoded bitmap scaled toward the
 * control's size. It also checks that one drawable is reused per path and that nothing is shown
 * for a file that is missing or not an image.
 */
using System;
using System.IO;
using Android.App;
using Android.Graphics.Drawables;
using Xunit;

namespace Shared.Tests
{
    public class PictureTests
    {
        private static string writeBitmapFile(int width, int height)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bmp");
            int size = width * height * 4;
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(new[] { (byte)'B', (byte)'M' });
                // Writes a minimal 32-bit BMP. The 14-byte file header and 40-byte info header put
                // the pixels at offset 54. Planes 1 and 32 bits per pixel share one int,
                // compression is none, and the pixels are all zero. At 4 bytes per pixel, every
                // row stays aligned with no padding.
                foreach (int value in new[] { 54 + size, 0, 54, 40, width, height, 1 | 32 << 16, 0, size, 0, 0, 0, 0 })
                {
                    writer.Write(value);
                }
                writer.Write(new byte[size]);
            }
            return path;
        }

        private static Drawable picture(string path)
        {
            ImageView control = new ImageView { Width = 100, Height = 100 };
            Application.MainPage.AddChild(control);
            control.ImagePath = path;
            return ((Android.Widget.ImageView)control.AndroidView).Drawable;
        }

        [Fact]
        public void APictureFileIsSampledToTheControlAndCached()
        {
            Application.Init(new Activity());
            string path = writeBitmapFile(400, 200);
            BitmapDrawable drawable = (BitmapDrawable)picture(path);
            // The 400 by 200 file comes back halved to 200 by 100, a sample of 2. A sample of 4
            // would give 100 by 50, shorter than the 100-pixel control.
            Assert.Equal((200, 100), (drawable.Bitmap.Width, drawable.Bitmap.Height));
            // A second control with the same path gets the very same drawable object, so the
            // picture is reused by path.
            Assert.Same(drawable, picture(path));
        }

        [Fact]
        public void AMissingOrBrokenFileShowsNoPicture()
        {
            Application.Init(new Activity());
            string broken = Path.GetTempFileName();
            File.WriteAllText(broken, "not a picture");
            Assert.Null(picture(broken));
            // A path that does not exist makes FileInputStream throw, and the test expects no
            // picture rather than an exception.
            Assert.Null(picture(broken + ".missing"));
        }
    }
}
