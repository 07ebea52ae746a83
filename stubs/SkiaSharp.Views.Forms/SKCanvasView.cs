// A stand-in for the package SkiaSharp.Views.Forms, written for this project: the Forms view that
// paints with SkiaSharp. When it is invalidated or sized, and has a size, it paints at once on a
// real SkiaSharp surface of its size (one pixel a unit).
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKCanvasView : View
    {
        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        public void InvalidateSurface()
        {
            int PixelWidth = (int)Math.Ceiling(this.Width);
            int PixelHeight = (int)Math.Ceiling(this.Height);
            if (PixelWidth <= 0 || PixelHeight <= 0)
                return;

            var Info = new SKImageInfo(PixelWidth, PixelHeight);
            using (var Surface = SKSurface.Create(Info))
            {
                this.OnPaintSurface(new SKPaintSurfaceEventArgs(Surface, Info));
            }
        }

        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            this.PaintSurface?.Invoke(this, e);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            this.InvalidateSurface();
        }
    }
}
