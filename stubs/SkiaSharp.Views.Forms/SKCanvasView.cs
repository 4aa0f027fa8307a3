// Stand-in for the SkiaSharp.Views.Forms library (not served here): a Xamarin.Forms view drawn with
// SkiaSharp. InvalidateSurface draws into an offscreen SKSurface of the view's size (one pixel per
// unit) through OnPaintSurface; a platform (or a test) reports touches through SendTouch.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }

        public SKSurface Surface { get; }
        public SKImageInfo Info { get; }
    }

    public enum SKTouchAction
    {
        Entered,
        Pressed,
        Moved,
        Released,
        Cancelled,
        Exited
    }

    public class SKTouchEventArgs : EventArgs
    {
        public SKTouchEventArgs(SKTouchAction actionType, SKPoint location)
        {
            ActionType = actionType;
            Location = location;
        }

        public SKTouchAction ActionType { get; }

        /// <summary>In canvas pixels.</summary>
        public SKPoint Location { get; }
    }

    public class SKCanvasView : View
    {
        public static readonly BindableProperty EnableTouchEventsProperty =
            BindableProperty.Create(nameof(EnableTouchEvents), typeof(bool), typeof(SKCanvasView), false);

        public bool EnableTouchEvents
        {
            get => (bool)GetValue(EnableTouchEventsProperty);
            set => SetValue(EnableTouchEventsProperty, value);
        }

        /// <summary>Pixel size of the last drawn surface.</summary>
        public SKSize CanvasSize { get; private set; }

        /// <summary>Redraws now, unless the view has no size yet.</summary>
        public void InvalidateSurface()
        {
            var info = new SKImageInfo((int)Width, (int)Height);
            if (info.Width <= 0 || info.Height <= 0)
                return;
            CanvasSize = new SKSize(info.Width, info.Height);
            using (var surface = SKSurface.Create(info))
                OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
        }

        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
        }

        public void SendTouch(SKTouchEventArgs e)
        {
            if (EnableTouchEvents)
                OnTouch(e);
        }

        protected virtual void OnTouch(SKTouchEventArgs e)
        {
        }
    }

    public static class Extensions
    {
        public static SKColor ToSKColor(this Color color)
            => new SKColor((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
    }
}
