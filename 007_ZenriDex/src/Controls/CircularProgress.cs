/*
 * Draws a ring gauge with SkiaSharp: a full background track, a coloured arc running clockwise
 * from the top in proportion to Progress over MaxProgress, and centred text. The change callback
 * of every bindable property calls ForceRedraw, which queues InvalidateSurface on the main thread.
 * The canvas then raises OnPaintSurface, which calls DrawGauge to repaint the whole gauge from the
 * current property values. Exceptions during rendering are caught and logged rather than passed to
 * the paint event.
 */
using ZenriDex.PlatformInterfaces;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class CircularProgress : SKCanvasView
    {
        /// <summary>
        /// Skia measures angles clockwise from the positive x axis, so -90 starts both arcs at
        /// twelve o'clock.
        /// </summary>
        private const float START_ANGLE = -90;
        /// <summary>
        /// A full circle; the sweep of the filled arc is this value scaled by Progress/MaxProgress.
        /// </summary>
        private const float COMPLETE_SWEEP_ANGLE = 360;
        private const float refHeight = 1080;
        private const float refWidth = 632;
        private float deviceHeight = 1, deviceWidth = 1;

        public static BindableProperty MaxProgressProperty = BindableProperty.Create("MaxProgress", typeof(int), typeof(CircularProgress), 0, BindingMode.OneWay, propertyChanged: MaxProgressChanged);
        public int MaxProgress
        {
            get
            {
                if (MaxProgressProperty == null)
                    return 100;
                return (int)GetValue(MaxProgressProperty);
            }
            set
            {
                SetValue(MaxProgressProperty, value);
            }



        }
        static void MaxProgressChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ctrl = (CircularProgress)bindable;
            ctrl.ForceRedraw();
        }

        /// <summary>
        /// The value is not clamped to the range 0 to MaxProgress here, so getSweepAngle receives
        /// it as set.
        /// </summary>
        public static BindableProperty ProgressProperty = BindableProperty.Create("Progress", typeof(int), typeof(CircularProgress), 0, BindingMode.OneWay, propertyChanged: ProgressChanged);
        public int Progress
        {
            get
            {
                return (int)GetValue(ProgressProperty);
            }
            set
            {
                SetValue(ProgressProperty, value);
            }
        }
        static void ProgressChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ctrl = (CircularProgress)bindable;
            ctrl.ForceRedraw();
        }

        /// <summary>
        /// When not null, this replaces the Progress number as the centre text.
        /// </summary>
        public static BindableProperty DisplayTextProperty = BindableProperty.Create("DisplayText", typeof(string), typeof(CircularProgress), null, BindingMode.OneWay, propertyChanged: DisplayTextChanged);
        public string DisplayText
        {
            get
            {
                return (string)GetValue(DisplayTextProperty);
            }
            set
            {
                SetValue(DisplayTextProperty, value);
            }

        }
        static void DisplayTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ctrl = (CircularProgress)bindable;
            ctrl.ForceRedraw();
        }

        /// <summary>
        /// Appends a percent sign to whichever text is shown; it does not convert Progress into a
        /// percentage of MaxProgress.
        /// </summary>
        public static BindableProperty UsePercentProperty = BindableProperty.Create("UsePercent", typeof(bool), typeof(CircularProgress), false, BindingMode.OneWay, propertyChanged: UsePercentChanged);
        public bool UsePercent
        {
            get
            {
                return (bool)GetValue(UsePercentProperty);
            }
            set
            {
                SetValue(UsePercentProperty, value);
            }
        }
        static void UsePercentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ctrl = (CircularProgress)bindable;
            ctrl.ForceRedraw();
        }

        /// <summary>
        /// Stroke width in canvas pixels, 25 by default; it also decides how far the arc is inset
        /// from the canvas edges.
        /// </summary>
        public static BindableProperty GaugeWidthProperty = BindableProperty.Create("GaugeWidth", typeof(int), typeof(CircularProgress), 25, BindingMode.OneWay, propertyChanged: GaugeWidthChange);
        public int GaugeWidth
        {
            get
            {
                return (int)GetValue(GaugeWidthProperty);
            }
            set
            {
                SetValue(GaugeWidthProperty, value);
            }
        }
        static void GaugeWidthChange(BindableObject bindable, object oldValue, object newValue)
        {
            var ctrl = (CircularProgress)bindable;
            ctrl.ForceRedraw();
        }

        public static BindableProperty EmptyGaugeColorProperty = BindableProperty.Create("EmptyGaugeColor", typeof(Color), typeof(CircularProgress), Color.LightGray, BindingMode.OneWay, propertyChanged: EmptyGaugeColorChanged);
        public Color EmptyGaugeColor
        {
            get
            {
                return (Color)GetValue(EmptyGaugeColorProperty);
            }
            set
            {
                SetValue(EmptyGaugeColorProperty, value);
            }
        }
        static void EmptyGaugeColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ctrl = (CircularProgress)bindable;
            ctrl.ForceRedraw();
        }

        public static BindableProperty FilledGaugeColorProperty = BindableProperty.Create("FilledGaugeColor", typeof(Color), typeof(CircularProgress), Color.Green, BindingMode.OneWay, propertyChanged: FilledGaugeColorChanged);
        public Color FilledGaugeColor
        {
            get
            {
                return (Color)GetValue(FilledGaugeColorProperty);
            }
            set
            {
                SetValue(FilledGaugeColorProperty, value);
            }
        }
        static void FilledGaugeColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ctrl = (CircularProgress)bindable;
            ctrl.ForceRedraw();
        }

        private void ForceRedraw()
        {
            // Property changes can arrive from any thread, so invalidation is sent to the main
            // thread; the actual repaint happens later, in OnPaintSurface, not during this call.
            Device.BeginInvokeOnMainThread(() => InvalidateSurface());
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs skPaintSurfaceEventArgs)
        {
            base.OnPaintSurface(skPaintSurfaceEventArgs);
            DrawGauge(skPaintSurfaceEventArgs);
        }

        public void DrawGauge(SKPaintSurfaceEventArgs skPaintSurfaceEventArgs)
        {
            try
            {
                var info = skPaintSurfaceEventArgs.Info;

                var surface = skPaintSurfaceEventArgs.Surface;
                var canvas = surface.Canvas;


                // Clears the previous frame so its longer arc or old text does not remain when
                // progress goes down.
                canvas.Clear();

                // Integer division of the surface size from Info; the text is centred horizontally
                // on centerX.
                int centerX = info.Width / 2;
                float centerY = info.Height / 2;

                // Insets by half the stroke width because a stroke is centred on its path; with
                // GaugeWidth 25 this is (int)12.5 = 12, so the outer edge of the stroke lands
                // about at the canvas edge.
                int locationX = (int)(GaugeWidth / 2.0);
                int locationY = (int)(GaugeWidth / 2.0);

                // The right and bottom edges subtract the same half-width from CanvasSize; for
                // example, a 300x300 canvas with width 25 gives bounds from 12 to 288 on both
                // axes.
                int sizeX = (int)CanvasSize.Width - (int)(GaugeWidth / 2.0);
                int sizeY = (int)CanvasSize.Height - (int)(GaugeWidth / 2.0);

                // Round caps give the filled arc rounded ends at both the start and the current
                // progress point.
                SKPaint emptyGaugePaint = new SKPaint
                {
                    Style = SKPaintStyle.Stroke,
                    Color = EmptyGaugeColor.ToSKColor(),
                    StrokeWidth = GaugeWidth,
                    StrokeCap = SKStrokeCap.Round
                };

                SKPaint filledGaugePaint = new SKPaint
                {
                    Style = SKPaintStyle.Stroke,
                    Color = FilledGaugeColor.ToSKColor(),
                    StrokeWidth = GaugeWidth,
                    StrokeCap = SKStrokeCap.Round
                };

                SKRect rectangleBounds = new SKRect(
                    left: locationX,
                    top: locationY,
                    right: sizeX,
                    bottom: sizeY);

                SKPath completePath = new SKPath();
                completePath.AddArc(
                    oval: rectangleBounds,
                    startAngle: START_ANGLE,
                    sweepAngle: COMPLETE_SWEEP_ANGLE);

                // The track is drawn first so the filled arc paints over it.
                canvas.DrawPath(completePath, emptyGaugePaint);

                // Uses the same bounds and start angle as the track, so the filled arc lies
                // exactly on top of it.
                SKPath pathToFill = new SKPath();
                pathToFill.AddArc(
                    oval: rectangleBounds,
                    startAngle: START_ANGLE,
                    sweepAngle: getSweepAngle());

                canvas.DrawPath(pathToFill, filledGaugePaint);
                pathToFill.Dispose();
                completePath.Dispose();
                filledGaugePaint.Dispose();
                emptyGaugePaint.Dispose();


                using (SKPaint scoreTextPaint = new SKPaint())
                {
                    scoreTextPaint.Style = SKPaintStyle.Fill;
                    scoreTextPaint.IsAntialias = true;
                    scoreTextPaint.Color = FilledGaugeColor.ToSKColor();
                    scoreTextPaint.TextAlign = SKTextAlign.Center;
                    // Text size is a sixth of the canvas height, for example 50 on a 300-pixel
                    // canvas.
                    scoreTextPaint.TextSize = (int)(CanvasSize.Height / 6f);
                    scoreTextPaint.Typeface = SKTypeface.FromFamilyName("SemiBold", SKFontStyleWeight.SemiBold, SKFontStyleWidth.Normal, SKFontStyleSlant.Upright);

                    // Four cases: DisplayText or Progress as the string, each with or without a
                    // trailing "%"; for example, Progress 42 with UsePercent set shows "42%".
                    if (UsePercent)
                    {
                        // The baseline sits below centerY by a twentieth of the height, 15 px on a
                        // 300-pixel canvas, so that the glyph bodies sit near the vertical centre.
                        if (DisplayText != null)
                            canvas.DrawText(DisplayText + "%", centerX, centerY + (int)(CanvasSize.Height / 20f), scoreTextPaint);
                        else
                            canvas.DrawText(Progress.ToString() + "%", centerX, centerY + (int)(CanvasSize.Height / 20f), scoreTextPaint);
                    }
                    else
                    {
                        if (DisplayText != null)
                            canvas.DrawText(DisplayText, centerX, centerY + (int)(CanvasSize.Height / 20f), scoreTextPaint);
                        else
                            canvas.DrawText(Progress.ToString(), centerX, centerY + (int)(CanvasSize.Height / 20f), scoreTextPaint);
                    }
                }
            }
            catch (Exception ex)
            {
                // The warning goes to the native logs, and the surface keeps whatever was drawn
                // before the failure.
                DependencyService.Get<ILogManager>().GetLog().Warn("An error occurred while trying to render Circular Progress Bar. " + ex.ToString(), LogsToWrite.NativeLogs);
            }
        }

        private int getSweepAngle()
        {
            // Multiplies before dividing, in float, then truncates to whole degrees: Progress 30
            // of MaxProgress 80 gives 30*360/80 = 135.
            if (MaxProgress == 0)
                return 0;
            return (int)(Progress * COMPLETE_SWEEP_ANGLE / MaxProgress);
        }
    }
}
