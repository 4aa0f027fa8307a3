/*
 * Renders a WebRTCVideoView as a WebRTC SurfaceViewRenderer; WebRtcBridge sinks the remote video
 * track into it and gets the renderer's events.
 */
using Android.Content;
using Org.Webrtc;
using Xamarin.Forms.Platform.Android;
using ZenriDex.Controls;

namespace ZenriDex.Droid.Lib.CustomRenderers
{
    public class WebRTCVideoViewRenderer : ViewRenderer<WebRTCVideoView, SurfaceViewRenderer>, RendererCommon.IRendererEvents
    {
        public WebRTCVideoViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebRTCVideoView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
            {
                SetNativeControl(new SurfaceViewRenderer(Context));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Control?.Release();
            }
            base.Dispose(disposing);
        }
    }
}
