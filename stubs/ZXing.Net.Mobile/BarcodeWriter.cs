// A stand-in for the package ZXing.Net.Mobile, written for this project: ZXing.Net's barcode writer
// whose picture is an Android bitmap (stubs/Android), drawn from ZXing.Net's own pixel rendering.
using System;
using Android.Graphics;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing.Mobile
{
    public class BarcodeWriter : BarcodeWriter<Bitmap>
    {
        public BarcodeWriter()
        {
            Renderer = new BitmapRenderer();
        }
    }

    public class BitmapRenderer : IBarcodeRenderer<Bitmap>
    {
        public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content)
        {
            return Render(matrix, format, content, new EncodingOptions());
        }

        public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            // PixelData holds 4 bytes a pixel in B, G, R, A order: read little-endian, each is one
            // ARGB colour.
            var Data = new PixelDataRenderer().Render(matrix, format, content, options);
            var Colors = new int[Data.Width * Data.Height];
            for (int i = 0; i < Colors.Length; i++)
            {
                Colors[i] = BitConverter.ToInt32(Data.Pixels, i * 4);
            }
            return Bitmap.CreateBitmap(Colors, Data.Width, Data.Height);
        }
    }
}
