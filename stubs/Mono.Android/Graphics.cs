// A stand-in for Android's API (Mono.Android), which cannot be had here: colours, drawables, and bitmaps that are
// really decoded from their files (through StbImageSharp) to the size Android gives them.
using System;
using Java.IO;
using StbImageSharp;

namespace Android.Graphics
{
    public struct Color
    {
        private readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public static Color Argb(int alpha, int red, int green, int blue) => new Color(alpha << 24 | red << 16 | green << 8 | blue);

        public int ToArgb() => argb;
    }

    /// <summary>
    /// Holds no fields in this stub, unlike Android's Rect.
    /// </summary>
    public class Rect
    {
    }

    /// <summary>
    /// Keeps only width and height, no pixels, unlike Android's Bitmap.
    /// </summary>
    public class Bitmap
    {
        internal Bitmap(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// Reads the image at the descriptor's place and leaves that place as it was: only its bounds when
        /// InJustDecodeBounds, else a bitmap sampled down by InSampleSize as Android takes it (a power of two).
        /// A file that is not an image gives null, and -1 for its bounds.
        /// </summary>
        public static Bitmap DecodeFileDescriptor(FileDescriptor fd, Rect outPadding, Options opts)
        {
            // outPadding is never read in this stub, while Android fills it when one is given.
            long position = fd.Stream.Position;
            try
            {
                opts.OutWidth = opts.OutHeight = -1;
                if (opts.InJustDecodeBounds)
                {
                    ImageInfo? info = ImageInfo.FromStream(fd.Stream);
                    opts.OutWidth = info?.Width ?? -1;
                    opts.OutHeight = info?.Height ?? -1;
                    return null;
                }
                ImageResult image = ImageResult.FromStream(fd.Stream, ColorComponents.RedGreenBlueAlpha);
                int sampleSize = 1;
                while (sampleSize * 2 <= opts.InSampleSize)
                {
                    sampleSize *= 2;
                }
                opts.OutWidth = Math.Max(1, image.Width / sampleSize);
                opts.OutHeight = Math.Max(1, image.Height / sampleSize);
                return new Bitmap(opts.OutWidth, opts.OutHeight);
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                fd.Stream.Position = position;
            }
        }

        public class Options
        {
            public bool InJustDecodeBounds { get; set; }

            public int OutWidth { get; set; }

            public int OutHeight { get; set; }

            public int InSampleSize { get; set; }
        }
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable
    {
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }

    public class GradientDrawable : Drawable
    {
        public float CornerRadius { get; private set; }

        public int StrokeWidth { get; private set; }

        public Color StrokeColor { get; private set; }

        public Color Color { get; private set; }

        public void SetCornerRadius(float radius)
        {
            CornerRadius = radius;
        }

        public void SetStroke(int width, Color color)
        {
            StrokeWidth = width;
            StrokeColor = color;
        }

        public void SetColor(int argb)
        {
            Color = new Color(argb);
        }
    }
}
