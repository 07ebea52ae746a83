/*
 * Draws a translucent black shade over the whole view except a centred window, then a white border
 * around that window. Both bindable properties invalidate the surface on change, so a new value
 * repaints at once.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A shade over the camera picture with a clear card-shaped window in its middle, where the
    /// card to read is held.
    /// </summary>
    public class OverlayView : SKCanvasView
    {
        public static readonly BindableProperty ShowOverlayProperty = BindableProperty.Create(
            nameof(ShowOverlay), typeof(bool), typeof(OverlayView), false,
            propertyChanged: (sender, oldValue, newValue) => ((OverlayView)sender).InvalidateSurface());

        public static readonly BindableProperty OverlayOpacityProperty = BindableProperty.Create(
            nameof(OverlayOpacity), typeof(double), typeof(OverlayView), 0.5,
            propertyChanged: (sender, oldValue, newValue) => ((OverlayView)sender).InvalidateSurface());

        public bool ShowOverlay
        {
            get { return (bool)GetValue(ShowOverlayProperty); }
            set { SetValue(ShowOverlayProperty, value); }
        }

        public double OverlayOpacity
        {
            get { return (double)GetValue(OverlayOpacityProperty); }
            set { SetValue(OverlayOpacityProperty, value); }
        }

        public OverlayView()
        {
            // Touches pass through the overlay to the views beneath it.
            this.InputTransparent = true;
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            var Canvas = e.Surface.Canvas;
            // Clearing to transparent first means that with ShowOverlay false the view draws
            // nothing and everything below shows through.
            Canvas.Clear(SKColors.Transparent);
            if (ShowOverlay)
            {
                // The window has an ID card's proportions (85.6 × 54) and 80% of the width.
                float Width = e.Info.Width * 0.8f;
                // Sizes are in surface pixels: on a 1000-pixel-wide surface the window is 800 wide
                // and 800 × 54 / 85.6 ≈ 504.7 high, placed 100 from the left and centred
                // vertically.
                float Height = Width * 54f / 85.6f;
                var Window = SKRect.Create((e.Info.Width - Width) / 2, (e.Info.Height - Height) / 2, Width, Height);
                // OverlayOpacity 0.5 gives alpha (byte)(127.5) = 127.
                using (var Shade = new SKPaint { Color = SKColors.Black.WithAlpha((byte)(OverlayOpacity * 255)) })
                using (var Border = new SKPaint { Color = SKColors.White, Style = SKPaintStyle.Stroke, StrokeWidth = 2 })
                {
                    // Save and Restore bracket the clip so that the border drawn afterwards isn't
                    // clipped; without Restore, the border on the window's edge would be cut away.
                    Canvas.Save();
                    // A Difference clip removes the window from the drawable area, so the
                    // full-size rectangle below fills only the part around it.
                    Canvas.ClipRect(Window, SKClipOperation.Difference);
                    Canvas.DrawRect(SKRect.Create(e.Info.Width, e.Info.Height), Shade);
                    Canvas.Restore();
                    // The 2-pixel stroke is centred on the window's edge.
                    Canvas.DrawRect(Window, Border);
                }
            }
            base.OnPaintSurface(e);
        }
    }
}
