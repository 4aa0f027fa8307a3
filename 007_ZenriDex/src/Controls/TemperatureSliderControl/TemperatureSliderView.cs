/*
 * Draws a horizontal colour-temperature gradient on a SkiaSharp canvas and reports events to the
 * TemperatureSliderControl that hosts it. Each paint raises TemperatureSliderInit before drawing,
 * and each touch raises TemperatureSliderTapped with the touch location. GetPixelSKPoint converts
 * layout coordinates into canvas pixels, which the host needs in order to map marker positions to
 * values.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace ZenriDex.Controls.TemperatureSliderControl
{
    public class TemperatureSliderView : SKCanvasView
    {
        public delegate void TemperatureSliderInitEventHandler();
        public delegate void TemperatureSliderTappedEventHandler(object sender, TemperatureSliderTappedEventArgs temperatureSliderTappedEventArgs);

        public event TemperatureSliderTappedEventHandler TemperatureSliderTapped;
        public event TemperatureSliderInitEventHandler TemperatureSliderInit;

        /// <summary>
        /// The six stops run from warm orange on the left to blue on the right, and they are spread
        /// evenly across the bar.
        /// </summary>
        SKColor[] ColorTemperatureList =
            new SKColor[] {
            Color.FromHex("#ff9329").ToSKColor(),
            Color.FromHex("#ffd6aa").ToSKColor(),
            Color.FromHex("#fff1e0").ToSKColor(),
            Color.FromHex("#ffffff").ToSKColor(),
            Color.FromHex("#c9e2ff").ToSKColor(),
            Color.FromHex("#409cff").ToSKColor() };

        private readonly SKPaint rectanglePalette = new SKPaint
        {
            Style = SKPaintStyle.Fill,
            IsAntialias = true
        };

        public TemperatureSliderView()
        {
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            SKImageInfo info = e.Info;
            SKCanvas canvas = e.Surface.Canvas;

            canvas.Clear();

            // This fires on every redraw, not only the first, so the host re-places its marker
            // each time the view is painted at its current size.
            TemperatureSliderInit?.Invoke();

            // Passing null positions spaces the colours evenly from pixel 0 to info.Width, and
            // Clamp repeats the edge colours past the ends.
            rectanglePalette.Shader = SKShader.CreateLinearGradient(
                                                new SKPoint(0, 0),
                                                new SKPoint(info.Width, 0),
                                                ColorTemperatureList,
                                                null,
                                                SKShaderTileMode.Clamp
                                            );

            canvas.DrawRect(0, 0, info.Width, info.Height, rectanglePalette);
        }

        protected override void OnTouch(SKTouchEventArgs e)
        {
            // Every touch action raises the event, since the action type is never checked, and
            // only TapPoint is filled in.
            base.OnTouch(e);

            TemperatureSliderTappedEventArgs temperatureSliderTapped = new TemperatureSliderTappedEventArgs();
            temperatureSliderTapped.TapPoint = e.Location;
            TemperatureSliderTapped?.Invoke(this, temperatureSliderTapped);
        }

        public SKPoint GetPixelSKPoint(Point point)
        {
            SKPoint scaledPoint;

            // Scales each axis by canvas pixels over layout units, so a canvas 600 wide, a Width
            // of 300 and an X of 100 give 200.
            scaledPoint = new SKPoint((float)(CanvasSize.Width * point.X / Width),
            (float)(CanvasSize.Height * point.Y / Height));

            return scaledPoint;
        }
    }

    /// <summary>
    /// OnTouch sets only TapPoint, so Point and ControlSize keep their default values.
    /// </summary>
    public class TemperatureSliderTappedEventArgs
    {
        public Point Point { get; set; }
        public SKPoint TapPoint { get; set; }
        public SKSize ControlSize { get; set; }
    }
}
