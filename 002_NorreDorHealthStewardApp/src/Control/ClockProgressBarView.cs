/*
 * Draws a clock-style ring with SkiaSharp that marks a time span on a 12-hour face. Each bindable
 * property change invalidates the surface, and OnPaintSurface centres a square and calls
 * DrawProgressCircle. That method paints a full light-gray ring through the fixed-angle DrawCircle
 * overload, then a rainbow arc through the time-based overload. The time-based overload places the
 * arc at the start hour's position and sweeps 30° per elapsed hour. The hour-to-angle table is
 * built in the constructor and is read on every repaint.
 */
using System;
using System.Collections.Generic;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    public class ClockProgressBarView : SKCanvasView
    {
        private const float StartAngle = -90f;
        private const float SweepAngle = 360f;

        /// <summary>
        /// Maps each hour 0–23 to a Skia angle of -90 + 30 × hour. Hour 0 gives -90° (twelve
        /// o'clock) and hour 3 gives 0° (three o'clock). Hour 12 gives 270°, the same position as
        /// hour 0, so afternoon hours land where the matching morning hours do.
        /// </summary>
        private Dictionary<int, float> _TimeAngles = null;
        public ClockProgressBarView()
        {
            _TimeAngles = new Dictionary<int, float>();
            // i walks the hour keys while Li carries the matching angle, rising 30° per hour; hour
            // 23 ends at 600°, which points to eleven o'clock.
            for (int i = 0, Li = -90; i < 24; i++, Li += 30 )
            {
                _TimeAngles.Add(i, Li);
            }
        }
        /// <summary>
        /// StrokeWidth sets both the line thickness and the inset of the arc's bounds, so a thicker
        /// stroke also draws a smaller ring.
        /// </summary>
        public static readonly BindableProperty StrokeWidthProperty =
            BindableProperty.Create(
                 propertyName: nameof(StrokeWidth),
                 returnType: typeof(float),
                 declaringType: typeof(ClockProgressBarView),
                 defaultValue: 10f,
                 defaultBindingMode: BindingMode.TwoWay,
                 propertyChanged: OnPropertyChanged);
        public float StrokeWidth
        {
            get => (float)GetValue(StrokeWidthProperty);
            set => SetValue(StrokeWidthProperty, value);
        }

        /// <summary>
        /// DateTime.Now in a static BindableProperty default is read once, when the type is
        /// initialised, not per instance. Both time defaults are therefore nearly equal, so an
        /// unset view draws an almost empty arc.
        /// </summary>
        public static readonly BindableProperty StartDateTimeProperty =
                BindableProperty.Create(
                     propertyName: nameof(StartDateTime),
                     returnType: typeof(DateTime),
                     declaringType: typeof(ClockProgressBarView),
                     defaultValue: DateTime.Now,
                     defaultBindingMode: BindingMode.TwoWay,
                     propertyChanged: OnPropertyChanged);
        public DateTime StartDateTime
        {
            get => (DateTime)GetValue(StartDateTimeProperty);
            set => SetValue(StartDateTimeProperty, value);
        }
        public static readonly BindableProperty EndDateTimeProperty =
                BindableProperty.Create(
                     propertyName: nameof(EndDateTime),
                     returnType: typeof(DateTime),
                     declaringType: typeof(ClockProgressBarView),
                     defaultValue: DateTime.Now,
                     defaultBindingMode: BindingMode.TwoWay,
                     propertyChanged: OnPropertyChanged);
        public DateTime EndDateTime
        {
            get => (DateTime)GetValue(EndDateTimeProperty);
            set => SetValue(EndDateTimeProperty, value);
        }
        public static readonly BindableProperty ProgressStartColorProperty =
            BindableProperty.Create(
                propertyName: nameof(ProgressStartColor),
                returnType: typeof(Color),
                declaringType: typeof(ClockProgressBarView),
                defaultValue: Color.FromHex("#A2E156"),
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
               declaringType: typeof(ClockProgressBarView),
               defaultValue: Color.FromHex("#A2E156"),
               defaultBindingMode: BindingMode.TwoWay,
               propertyChanged: OnPropertyChanged);
        public Color ProgressEndColor
        {
            get => (Color)GetValue(ProgressEndColorProperty);
            set => SetValue(ProgressEndColorProperty, value);
        }
        protected override void OnPaintSurface(SkiaSharp.Views.Forms.SKPaintSurfaceEventArgs e)
        {
            var imageInfo = e.Info;
            var canvas = e.Surface.Canvas;

            // min is the side of the centred square; every arc is sized from it.
            var min = Math.Min(imageInfo.Width, imageInfo.Height);
            var max = Math.Max(imageInfo.Width, imageInfo.Height);
            // Places a square of side min centred in the surface; on a 300×200 surface it starts at
            // x = 50.
            canvas.Translate((imageInfo.Width - min) / 2, (imageInfo.Height - min) / 2);
            // The canvas is cleared on each repaint so the old arc does not remain under the new
            // one.
            canvas.Clear();
            // Save and Restore confine the rotation about the square's centre to this paint; the
            // rotation is 0°, so the hour angles from the table apply as they are.
            canvas.Save();
            canvas.RotateDegrees(0, min / 2, min / 2);
            DrawProgressCircle(imageInfo, canvas);
            canvas.Restore();
        }
        /// <summary>
        /// Shared change callback for every property, including both DateTimes; InvalidateSurface
        /// triggers a fresh OnPaintSurface.
        /// </summary>
        private static void OnPropertyChanged(BindableObject BySender, object ByOldValue, object ByNewValue)
        {
            if (!(BySender is ClockProgressBarView Lbl))
                    return;

            Lbl.InvalidateSurface();
        }
        private void DrawProgressCircle(SkiaSharp.SKImageInfo ByImageInfo, SkiaSharp.SKCanvas ByCanvas)
        {
            int Lmin = Math.Min(ByImageInfo.Width, ByImageInfo.Height);

            // A single gray colour at position 0 makes the background track a solid light gray.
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
            // The full 360° track is drawn first through the fixed-angle overload, so the time arc
            // drawn next lies on top of it.
            DrawCircle(ByImageInfo, ByCanvas, LvBackgroundPaint, SweepAngle);

            var LvColors = new List<SkiaSharp.SKColor>();
            // Eight hues at i × 360 / 7 run from red round to red again, so the gradient has no
            // seam where it wraps.
            for (int i = 0; i < 8; i++)
            {
                var Lvcolor = SkiaSharp.SKColor.FromHsl(i * SweepAngle / 7, 100, 50);
                LvColors.Add(Lvcolor);
            }

            LvShader = SkiaSharp.SKShader.CreateSweepGradient(
                    new SkiaSharp.SKPoint(ByImageInfo.Rect.MidX, ByImageInfo.Rect.MidY),
                    LvColors.ToArray(),
                    null);

            // The time arc is 2 wider than the track so it covers the gray edges.
            LvBackgroundPaint = new SkiaSharp.SKPaint
            {
                Shader = LvShader,
                StrokeWidth = StrokeWidth + 2,
                IsStroke = true,
                IsAntialias = true,
                StrokeCap = SkiaSharp.SKStrokeCap.Round
            };
            // The three-argument overload takes its start and sweep from StartDateTime and
            // EndDateTime rather than a fixed angle.
            DrawCircle(ByImageInfo, ByCanvas, LvBackgroundPaint);
        }

        private void DrawCircle(
            SkiaSharp.SKImageInfo ByImageInfo, SkiaSharp.SKCanvas ByCanvas,
            SkiaSharp.SKPaint ByPaint)
        {
            var Lmin = Math.Min(ByImageInfo.Width, ByImageInfo.Height);
            // Only the Hour of StartDateTime is used; its minutes are ignored. For 14:45, hour 14
            // maps to 330°, the two o'clock position.
            float LvStartAngle = _TimeAngles[StartDateTime.Hour];
            // The sweep counts every hour of the span, minutes included. From 14:45 to 17:15 is
            // 2.5 hours, giving 2.5 × 30 = 75°. An EndDateTime before StartDateTime gives a
            // negative sweep.
            var LvTimeSpan = EndDateTime - StartDateTime;
            float LvSweepAngle = Convert.ToSingle(LvTimeSpan.TotalHours * 30);
            using (var LvPath = new SkiaSharp.SKPath())
            {
                // The bounds are inset by StrokeWidth on every side, as in the other overload, so
                // both rings share one radius.
                var LvRect = new SkiaSharp.SKRect(
                        StrokeWidth,
                        StrokeWidth,
                        Lmin - StrokeWidth,
                        Lmin - StrokeWidth);
                LvPath.AddArc(LvRect, LvStartAngle, LvSweepAngle);
                ByCanvas.DrawPath(LvPath, ByPaint);
            }
        }

        /// <summary>
        /// Draws ByAngle degrees from the fixed twelve o'clock StartAngle; DrawProgressCircle uses
        /// it only for the full 360° background track.
        /// </summary>
        private void DrawCircle(
            SkiaSharp.SKImageInfo ByImageInfo, SkiaSharp.SKCanvas ByCanvas,
            SkiaSharp.SKPaint ByPaint, float ByAngle)
        {
            var LvMin = Math.Min(ByImageInfo.Width, ByImageInfo.Height);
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
