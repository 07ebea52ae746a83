/*
 * Collects finger strokes as SkiaSharp paths and paints them both on screen and into a PNG. Events
 * from a TouchEffect build one path per touch id in _InProgressPaths. On release the path moves to
 * _CompletedPaths, and on cancel it is dropped; every event asks for a repaint. Draw is shared by
 * OnPaintSurface and Save, so both paint white, then finished strokes, then unfinished ones.
 */
using System;
using System.Collections.Generic;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A canvas to sign on with a finger: the touches (TouchEffect) draw black strokes on white.
    /// Save gives the drawing as a PNG of a fixed size, so a cleared canvas always saves the same
    /// bytes, whatever size the view has.
    /// </summary>
    public class FingerPaintCanvas : SKCanvasView
    {
        /// <summary>
        /// Save renders into a surface of this size, not the view's; points keep their coordinates,
        /// so anything beyond 600 by 300 from the top-left corner lies outside the saved image.
        /// </summary>
        private const int SaveWidth = 600;
        private const int SaveHeight = 300;

        /// <summary>
        /// Strokes still under a finger, keyed by touch id, so several fingers can each draw their
        /// own path at once.
        /// </summary>
        private readonly Dictionary<long, SKPath> _InProgressPaths = new Dictionary<long, SKPath>();
        private readonly List<SKPath> _CompletedPaths = new List<SKPath>();
        /// <summary>
        /// One paint is shared by every stroke, both on screen and in Save.
        /// </summary>
        private readonly SKPaint _Paint = new SKPaint
        {
            Style = SKPaintStyle.Stroke,
            Color = SKColors.Black,
            StrokeWidth = 4,
            StrokeCap = SKStrokeCap.Round,
            StrokeJoin = SKStrokeJoin.Round,
            IsAntialias = true
        };

        /// <summary>
        /// Raised after each paint of the canvas.
        /// </summary>
        public event EventHandler OnCanvasViewPaintSurfaced;

        public FingerPaintCanvas()
        {
            var Touch = new TouchEffect { Capture = true };
            // Strokes come only from this effect's TouchAction events.
            Touch.TouchAction += OnTouchAction;
            this.Effects.Add(Touch);
        }

        /// <summary>
        /// Removes every stroke.
        /// </summary>
        public void Clear()
        {
            // Clearing both collections also drops a stroke still being drawn; its later Moved and
            // Released events find no id and are ignored.
            _InProgressPaths.Clear();
            _CompletedPaths.Clear();
            this.InvalidateSurface();
        }

        /// <summary>
        /// The strokes drawn so far, as PNG bytes.
        /// </summary>
        public byte[] Save()
        {
            // A raster surface of its own, separate from the view's surface.
            using (var Surface = SKSurface.Create(new SKImageInfo(SaveWidth, SaveHeight)))
            {
                // Draw paints the white background first, so the PNG has no transparent pixels.
                Draw(Surface.Canvas);
                using (var Image = Surface.Snapshot())
                using (var Data = Image.Encode(SKEncodedImageFormat.Png, 100))
                {
                    return Data.ToArray();
                }
            }
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            Draw(e.Surface.Canvas);
            // The base call raises PaintSurface for other listeners after the strokes are drawn,
            // and OnCanvasViewPaintSurfaced comes after that.
            base.OnPaintSurface(e);
            OnCanvasViewPaintSurfaced?.Invoke(this, EventArgs.Empty);
        }

        private void Draw(SKCanvas ByCanvas)
        {
            ByCanvas.Clear(SKColors.White);
            foreach (var LoopPath in _CompletedPaths)
                ByCanvas.DrawPath(LoopPath, _Paint);
            // Unfinished strokes are drawn last, so they lie on top of finished ones.
            foreach (var LoopPath in _InProgressPaths.Values)
                ByCanvas.DrawPath(LoopPath, _Paint);
        }

        private void OnTouchAction(object sender, TouchActionEventArgs e)
        {
            var Point = new SKPoint((float)e.Location.X, (float)e.Location.Y);
            switch (e.Type)
            {
                case TouchActionType.Pressed:
                    var Path = new SKPath();
                    Path.MoveTo(Point);
                    // A Pressed for an id already in progress replaces that path with the new one.
                    _InProgressPaths[e.Id] = Path;
                    break;
                case TouchActionType.Moved:
                    // A Moved with no Pressed before it, for example after Clear, is ignored.
                    if (_InProgressPaths.ContainsKey(e.Id))
                        _InProgressPaths[e.Id].LineTo(Point);
                    break;
                case TouchActionType.Released:
                    if (_InProgressPaths.ContainsKey(e.Id))
                    {
                        _CompletedPaths.Add(_InProgressPaths[e.Id]);
                        // The finished path is removed from the in-progress map only after it has
                        // been copied into the finished list.
                        _InProgressPaths.Remove(e.Id);
                    }
                    break;
                case TouchActionType.Cancelled:
                    // A cancelled touch leaves nothing on the canvas; Remove of a missing id does
                    // nothing.
                    _InProgressPaths.Remove(e.Id);
                    break;
            }
            // Every touch event, even an ignored one, asks for a repaint, which runs
            // OnPaintSurface.
            this.InvalidateSurface();
        }
    }
}
