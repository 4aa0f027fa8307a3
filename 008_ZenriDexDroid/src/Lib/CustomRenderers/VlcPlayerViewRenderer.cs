/*
 * Renders a VlcPlayerView as the SurfaceView of a libVLC media player. The player plays the address a
 * "Play" message carries (CameraPage, PlayVideoPage, the camera's continue button) and stops on "Stop".
 * libVLC raises the player's Playing and Stopped events on its own threads; they go out as "Playing"
 * and "Stopped" messages on the main thread, where CameraPageViewModel runs its countdown.
 */
using System;
using Android.Content;
using Android.Views;
using LibVLCSharp.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZenriDex.Controls;
using ZenriDex.Droid.Lib.CustomRenderers;

[assembly: ExportRenderer(typeof(VlcPlayerView), typeof(VlcPlayerViewRenderer))]
namespace ZenriDex.Droid.Lib.CustomRenderers
{
    public class VlcPlayerViewRenderer : ViewRenderer<VlcPlayerView, SurfaceView>
    {
        private LibVLC libVLC;
        private LibVLCSharp.Shared.MediaPlayer mediaPlayer;

        public VlcPlayerViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<VlcPlayerView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
            {
                LibVLCSharp.Shared.Core.Initialize();
                libVLC = new LibVLC();
                mediaPlayer = new LibVLCSharp.Shared.MediaPlayer(libVLC);
                mediaPlayer.Playing += (s, args) => Device.BeginInvokeOnMainThread(() => MessagingCenter.Send<object>(this, "Playing"));
                mediaPlayer.Stopped += (s, args) => Device.BeginInvokeOnMainThread(() => MessagingCenter.Send<object>(this, "Stopped"));
                SetNativeControl(new SurfaceView(Context));

                MessagingCenter.Subscribe<object, string>(this, "Play", (sender, url) =>
                {
                    using (var media = new Media(libVLC, new Uri(url)))
                    {
                        mediaPlayer.Play(media);
                    }
                });
                MessagingCenter.Subscribe<object>(this, "Stop", sender => mediaPlayer.Stop());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mediaPlayer != null)
            {
                MessagingCenter.Unsubscribe<object, string>(this, "Play");
                MessagingCenter.Unsubscribe<object>(this, "Stop");
                mediaPlayer.Dispose();
                libVLC.Dispose();
                mediaPlayer = null;
            }
            base.Dispose(disposing);
        }
    }
}
