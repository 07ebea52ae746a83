/*
 * Draws a circular progress ring with SkiaSharp. A change to any of the four bindable properties
 * marks the surface invalid, and the repaint in OnPaintSurface centres a square drawing area.
 * DrawProgressCircle then paints a full light-gray ring and lays a rainbow sweep-gradient arc over
 * it. That arc starts at the top and runs clockwise for Progress times 360 degrees. Both rings go
 * through DrawCircle, which insets the arc bounds by StrokeWidth so the stroke stays inside the
 * square.
 */
using System;
using System.Collections.Generic;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    public class CircleProgressBarView : SKCanvasView
    {
        /// <summary>
        /// Skia puts 0° at three o'clock, with angles growing clockwise, so -90° makes every arc
        /// begin at twelve o'clock.
        /// </summary>
        private const float StartAngle = -90f;
        private const float SweepAngle = 360f;

        /// <summary>
        /// StrokeWidth sets the line thickness and also the inset of the arc's bounding rectangle
        /// in DrawCircle, so a thicker stroke also shrinks the ring.
        /// </summary>
        public static readonly BindableProperty StrokeWidthProperty =
            BindableProperty.Create(
                 propertyName: nameof(StrokeWidth),
                 returnType: typeof(float),
                 declaringType: typeof(CircleProgressBarView),
                 defaultValue: 10f,
                 defaultBindingMode: BindingMode.TwoWay,
                 propertyChanged: OnPropertyChanged);
        public float StrokeWidth
        {
            get => (float)GetValue(StrokeWidthProperty);
            set => SetValue(StrokeWidthProperty, value);
        }

        /// <summary>
        /// Progress is a fraction of a full turn and is not clamped here; 0.5 becomes a 180° arc
        /// from twelve to six o'clock.
        /// </summary>
        public static readonly BindableProperty ProgressProperty =
            BindableProperty.Create(
                propertyName: nameof(Progress),
                returnType: typeof(float),
                declaringType: typeof(CircleProgressBarView),
                defaultValue: 0.0f,
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: OnPropertyChanged);
        public float Progress
        {
            get => (float)GetValue(ProgressProperty);
            set => SetValue(ProgressProperty, value);
        }

        public static readonly BindableProperty ProgressStartColorProperty =
            BindableProperty.Create(
                propertyName: nameof(ProgressStartColor),
                returnType: typeof(Color),
                declaringType: typeof(CircleProgressBarView),
                defaultValue: Color.Blue,
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: OnPropertyChanged);
        public Color ProgressStartColor
        {
            get => (Color)GetValue(ProgressStartColorProperty);
            set => SetValue(ProgressStartColorProperty, value);
        }
        public static readonly BindableProperty ProgressEndColorProperty =
           BindableProperty.Create(
               propertyName: nameof(ProgressEndColor),
               returnType: typeof(Color),
               declaringType: typeof(CircleProgressBarView),
               defaultValue: Color.Red,
               defaultBindingMode: BindingMode.TwoWay,
               propertyChanged: OnPropertyChanged);
        public Color ProgressEndColor
        {
            get => (Color)GetValue(ProgressEndColorProperty);
            set => SetValue(ProgressEndColorProperty, value);
        }

        /// <summary>
        /// Both colours are set to the same green, replacing the Blue and Red defaults declared on
        /// the properties.
        /// </summary>
        public CircleProgressBarView()
        {
            ProgressStartColor = Color.FromHex("#A2E156");
            ProgressEndColor = Color.FromHex("#A2E156");
        }
        protected override void OnPaintSurface(SkiaSharp.Views.Forms.SKPaintSurfaceEventArgs e)
        {
            var imageInfo = e.Info;
            var canvas = e.Surface.Canvas;

            // min is the side of the square the ring is drawn in; every later size is taken from
            // it.
            var min = Math.Min(imageInfo.Width, imageInfo.Height);
            var max = Math.Max(imageInfo.Width, imageInfo.Height);
            // Places a square of side min centred in the surface; on a 300×200 surface it starts at
            // x = 50.
            canvas.Translate((imageInfo.Width - min) / 2, (imageInfo.Height - min) / 2);
            // Clear runs once per repaint, so the previous frame's ring is wiped before the new
            // one is drawn.
            canvas.Clear();
            // Save and Restore keep the rotation about the square's centre (min / 2, min / 2) from
            // leaking past this paint; changing the 0 would turn the point where the arcs start.
            canvas.Save();
            canvas.RotateDegrees(0, min / 2, min / 2);
            DrawProgressCircle(imageInfo, canvas);
            canvas.Restore();
        }

        /// <summary>
        /// Shared change callback for all four properties; InvalidateSurface makes the view call
        /// OnPaintSurface again, so any new value is redrawn.
        /// </summary>
        private static void OnPropertyChanged(BindableObject BySender, object ByOldValue, object ByNewValue)
        {
            if (!(BySender is CircleProgressBarView Lbl))
                return;

            Lbl.InvalidateSurface();
        }

        private void DrawProgressCircle(SkiaSharp.SKImageInfo ByImageInfo, SkiaSharp.SKCanvas ByCanvas)
        {
            // With Progress 0.3 this gives 360 × 0.3 = 108° of coloured arc.
            var LvAngle = SweepAngle * Progress;
            int Lmin = Math.Min(ByImageInfo.Width, ByImageInfo.Height);

            // A gradient with a single colour at position 0 paints the background ring as plain
            // light gray.
            var LvShader = SkiaSharp.SKShader.CreateSweepGradient(
                   new SkiaSharp.SKPoint(Lmin / 2, Lmin / 2),
                   new SkiaSharp.SKColor[]
                        { Color.LightGray.ToSKColor() }
                       , new float[1]);

            var LvBackgroundPaint = new SkiaSharp.SKPaint
            {
                Shader = LvShader,
                StrokeWidth = StrokeWidth,
                IsStroke = true,
                IsAntialias = true,
                StrokeCap = SkiaSharp.SKStrokeCap.Round
            };
            // The full 360° track is drawn first so that the coloured arc drawn afterwards sits on
            // top of it.
            DrawCircle(ByImageInfo, ByCanvas, LvBackgroundPaint, SweepAngle);

            var LvColors = new List<SkiaSharp.SKColor>();
            // Eight hues at i × 360 / 7, which is 0°, about 51.4°, and so on up to 360°; the first
            // and last are both red, so the gradient closes its loop without a seam.
            for (int i = 0; i < 8; i++)
            {
                LvColors.Add(SkiaSharp.SKColor.FromHsl(i * SweepAngle / 7, 100, 50));
            }

            // Passing null positions spreads the eight colours evenly around the sweep.
            LvShader = SkiaSharp.SKShader.CreateSweepGradient(
                    new SkiaSharp.SKPoint(ByImageInfo.Rect.MidX, ByImageInfo.Rect.MidY),
                    LvColors.ToArray(),
                    null);

            // The coloured stroke is 2 wider than the track so it fully covers the gray edges
            // beneath it.
            LvBackgroundPaint = new SkiaSharp.SKPaint
            {
                Shader = LvShader,
                StrokeWidth = StrokeWidth + 2,
                IsStroke = true,
                IsAntialias = true,
                StrokeCap = SkiaSharp.SKStrokeCap.Round
            };
            DrawCircle(ByImageInfo, ByCanvas, LvBackgroundPaint, LvAngle);
        }

        /// <summary>
        /// Draws an arc of ByAngle degrees from StartAngle with the given paint. For min 200 and
        /// StrokeWidth 10, the bounds run from 10 to 190, giving a 180-pixel circle. Because the
        /// stroke is centred on the path, half its width extends outward toward the square's edge.
        /// </summary>
        private void DrawCircle(
            SkiaSharp.SKImageInfo ByImageInfo, SkiaSharp.SKCanvas ByCanvas,
            SkiaSharp.SKPaint ByPaint, float ByAngle)
        {
            var LvMin = Math.Min(ByImageInfo.Width, ByImageInfo.Height);
            // The path is disposed after each draw; a new one is built on every call.
            using (var LvPath = new SkiaSharp.SKPath())
            {
                var LvRect = new SkiaSharp.SKRect(
                        StrokeWidth,
                        StrokeWidth,
                        LvMin - StrokeWidth,
                        LvMin - StrokeWidth);
                LvPath.AddArc(LvRect, StartAngle, ByAngle);
                ByCanvas.DrawPath(LvPath, ByPaint);
            }
        }

    }
}
