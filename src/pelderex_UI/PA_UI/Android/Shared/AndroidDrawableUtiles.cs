/*
 * Decodes an image file into an Android bitmap scaled down toward a requested size. It packages
 * the result as a Drawable together with the decoded bitmap's pixel height and width.
 * GetAndroidDrawableUtiles does the work through readBitmapFromFileDescriptor and returns null
 * when decoding yields nothing.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Java.IO;
using System;

namespace Shared
{
    /// <summary>
    /// Holds a decoded drawable together with the pixel size of the bitmap behind it.
    /// </summary>
    internal class AndroidDrawableUtiles
    {
        public AndroidDrawableUtiles(Drawable bitmapDrawable, int height, int width)
        {
            Drawable = bitmapDrawable;
            Height = height;
            Width = width;
        }
        public Drawable Drawable;
        public int Height;
        public int Width;
        /// <summary>
        /// Decodes the same file descriptor twice: a bounds-only pass fills OutWidth and OutHeight,
        /// then the real decode uses the chosen InSampleSize. Any exception makes the method return
        /// null.
        /// </summary>
        private static Bitmap readBitmapFromFileDescriptor(string filePath, int width, int height)
        {
            try
            {
                FileInputStream stream = new FileInputStream(filePath);
                BitmapFactory.Options options = new BitmapFactory.Options
                {
                    InJustDecodeBounds = true
                };
                BitmapFactory.DecodeFileDescriptor(stream.FD, null, options);
                float imageWidth = options.OutWidth;
                float imageHeight = options.OutHeight;
                int sampleSize = 1;
                // The sample size stays 1 unless either side exceeds the request; it is then taken
                // from the shorter side. For example, a 4000x3000 image requested at 400x300 is
                // wider than tall, so round(3000 / 300) gives 10.
                if (imageHeight > height || imageWidth > width)
                {
                    if (imageWidth > imageHeight)
                    {
                        sampleSize = (int)Math.Round(imageHeight / height);
                    }
                    else
                    {
                        sampleSize = (int)Math.Round(imageWidth / width);
                    }
                }
                options.InJustDecodeBounds = false;
                options.InSampleSize = sampleSize;
                return BitmapFactory.DecodeFileDescriptor(stream.FD, null, options);
            }
            catch (Exception)
            {
            }
            return null;
        }

        public static AndroidDrawableUtiles GetAndroidDrawableUtiles(string filePath, int width, int height)
        {
            Bitmap androidBitmap = AndroidDrawableUtiles.readBitmapFromFileDescriptor(filePath, width, height);
            if (androidBitmap == null)
            {
                return null;
            }
            // Height and Width come from the sampled bitmap, so they can differ from the requested
            // size.
            return new AndroidDrawableUtiles(new BitmapDrawable(androidBitmap), androidBitmap.Height, androidBitmap.Width);

        }
        /// <summary>
        /// Picks the smaller of the rounded width and height ratios, so 1000x600 against 200x200
        /// gives min(5, 3) = 3. The result is 1 when neither side exceeds the request.
        /// </summary>
        private static int getFitInSampleSize(int reqWidth, int reqHeight, BitmapFactory.Options options)
        {

            int inSampleSize = 1;

            if (options.OutWidth > reqWidth || options.OutHeight > reqHeight)
            {
                int widthRatio = (int)Math.Round((double)options.OutWidth / reqWidth);
                int heightRatio = (int)Math.Round((double)options.OutHeight / reqHeight);
                inSampleSize = Math.Min(widthRatio, heightRatio);
            }

            return inSampleSize;
        }
    }
}
