// A stand-in for the package SkiaSharp.Views.Forms, written for this project: the conversion of a
// Forms colour to a SkiaSharp colour.
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public static class Extensions
    {
        public static SKColor ToSKColor(this Color ByColor)
        {
            return new SKColor(
                (byte)(ByColor.R * 255), (byte)(ByColor.G * 255), (byte)(ByColor.B * 255), (byte)(ByColor.A * 255));
        }
    }
}
