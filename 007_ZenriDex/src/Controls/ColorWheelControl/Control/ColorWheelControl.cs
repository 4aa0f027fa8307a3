/*
 * A colour wheel: hue runs round the circle and saturation grows from white at the centre to the
 * full colour at the rim. Touching the wheel sets CurrentColor to the colour under the finger;
 * letting go also sets SelectedColor. Both are two-way bindable.
 */
using System;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace ZenriDex.Controls.ColorWheelControl.Control
{
    public class ColorWheelControl : SKCanvasView
    {
        public static readonly BindableProperty SelectedColorProperty =
            BindableProperty.Create(nameof(SelectedColor), typeof(Color), typeof(ColorWheelControl), Color.Default, BindingMode.TwoWay);

        public static readonly BindableProperty CurrentColorProperty =
            BindableProperty.Create(nameof(CurrentColor), typeof(Color), typeof(ColorWheelControl), Color.Default, BindingMode.TwoWay);

        /// <summary>
        /// Touch events must be enabled, or OnTouch is never called and neither colour changes.
        /// </summary>
        public ColorWheelControl()
        {
            EnableTouchEvents = true;
        }

        public Color SelectedColor
        {
            get => (Color)GetValue(SelectedColorProperty);
            set => SetValue(SelectedColorProperty, value);
        }

        public Color CurrentColor
        {
            get => (Color)GetValue(CurrentColorProperty);
            set => SetValue(CurrentColorProperty, value);
        }

        /// <summary>
        /// Redraws after every size change, because the wheel's centre and radius come from the
        /// current surface size.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            InvalidateSurface();
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            var canvas = e.Surface.Canvas;
            canvas.Clear();
            // The wheel fills the smaller side: a 300 by 200 pixel surface gives centre (150, 100)
            // and radius 100.
            var center = new SKPoint(e.Info.Width / 2f, e.Info.Height / 2f);
            float radius = Math.Min(e.Info.Width, e.Info.Height) / 2f;
            // Seven stops at 0, 60 … 300, and 360 % 360 = 0, so the last stop is red again and the
            // sweep closes without a seam. Saturation and value use SkiaSharp's 0–100 scale.
            var hues = new SKColor[7];
            for (int i = 0; i < hues.Length; i++)
            {
                hues[i] = SKColor.FromHsv(i * 60 % 360, 100, 100);
            }
            using (var paint = new SKPaint { IsAntialias = true })
            {
                paint.Shader = SKShader.CreateSweepGradient(center, hues, null);
                canvas.DrawCircle(center, radius, paint);
                // The second pass lays white at the centre, fading to transparent at the rim, over
                // the hue circle.
                paint.Shader = SKShader.CreateRadialGradient(center, radius,
                    new[] { SKColors.White, SKColors.White.WithAlpha(0) }, null, SKShaderTileMode.Clamp);
                canvas.DrawCircle(center, radius, paint);
            }
        }

        protected override void OnTouch(SKTouchEventArgs e)
        {
            var size = CanvasSize;
            float dx = e.Location.X - size.Width / 2f;
            float dy = e.Location.Y - size.Height / 2f;
            float radius = Math.Min(size.Width, size.Height) / 2f;
            // Before layout the canvas size can be zero, and touches are ignored then.
            if (radius <= 0)
            {
                return;
            }
            // Atan2 gives −180…180 degrees around the centre, and adding 360 then taking the
            // remainder maps it to 0…360. For example, a touch straight below the centre (dy > 0,
            // since y grows downward) gives 90.
            double hue = (Math.Atan2(dy, dx) * 180 / Math.PI + 360) % 360;
            double saturation = Math.Min(1, Math.Sqrt(dx * dx + dy * dy) / radius);
            // Lightness runs from 1 (white) at the centre to 0.5 (the pure hue) at or beyond the
            // rim; a touch halfway out gives 0.75.
            var color = Color.FromHsla(hue / 360, 1, 1 - saturation / 2);
            // Pressed and Moved only preview the colour, and Released commits it. Any other
            // action, such as a cancelled touch, changes neither property.
            if (e.ActionType == SKTouchAction.Pressed || e.ActionType == SKTouchAction.Moved)
            {
                CurrentColor = color;
            }
            else if (e.ActionType == SKTouchAction.Released)
            {
                CurrentColor = color;
                SelectedColor = color;
            }
        }
    }
}
