// A stand-in for the Android API, written for this project: a bitmap held in a SkiaSharp bitmap,
// which Compress encodes to a real image file.
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
    public class Bitmap
    {
        public enum CompressFormat
        {
            Png
        }

        private SKBitmap _Bitmap;

        private Bitmap(SKBitmap ByBitmap)
        {
            _Bitmap = ByBitmap;
        }

        /// <summary>
        /// A bitmap of the given ARGB colours, row by row (Android's ARGB_8888 configuration).
        /// </summary>
        public static Bitmap CreateBitmap(int[] ByColors, int ByWidth, int ByHeight)
        {
            var Result = new SKBitmap(ByWidth, ByHeight, SKColorType.Bgra8888, SKAlphaType.Premul);
            var Pixels = new SKColor[ByColors.Length];
            for (int i = 0; i < ByColors.Length; i++)
            {
                Pixels[i] = new SKColor((uint)ByColors[i]);
            }
            Result.Pixels = Pixels;
            return new Bitmap(Result);
        }

        public bool Compress(CompressFormat ByFormat, int ByQuality, Stream ByStream)
        {
            return _Bitmap.Encode(ByStream, SKEncodedImageFormat.Png, ByQuality);
        }
    }
}
