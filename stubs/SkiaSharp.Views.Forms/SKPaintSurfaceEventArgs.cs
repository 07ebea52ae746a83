// A stand-in for the package SkiaSharp.Views.Forms, written for this project: what a paint hands
// on, the surface to paint on and its size.
using System;

namespace SkiaSharp.Views.Forms
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface BySurface, SKImageInfo ByInfo)
        {
            this.Surface = BySurface;
            this.Info = ByInfo;
        }

        public SKSurface Surface { get; }

        public SKImageInfo Info { get; }
    }
}
