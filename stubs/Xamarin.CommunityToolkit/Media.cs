// Stand-in for the Xamarin.CommunityToolkit library (not served here): media sources and the media
// element view (a platform renderer would play the media; here Play/Pause set CurrentState).
using System;
using Xamarin.CommunityToolkit.Core;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Core
{
    [TypeConverter(typeof(MediaSourceConverter))]
    public abstract class MediaSource : Element
    {
    }

    public sealed class UriMediaSource : MediaSource
    {
        public Uri Uri { get; set; }
    }

    public sealed class FileMediaSource : MediaSource
    {
        public string File { get; set; }
    }

    /// <summary>An absolute non-file URI gives a UriMediaSource, anything else a FileMediaSource.</summary>
    public sealed class MediaSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            if (value == null)
                return null;
            return Uri.TryCreate(value, UriKind.Absolute, out var uri) && uri.Scheme != "file"
                ? new UriMediaSource { Uri = uri }
                : (MediaSource)new FileMediaSource { File = value };
        }
    }
}

namespace Xamarin.CommunityToolkit.UI.Views
{
    public enum MediaElementState
    {
        Closed,
        Playing,
        Paused,
        Stopped
    }

    public class MediaElement : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(MediaSource), typeof(MediaElement));
        public static readonly BindableProperty AutoPlayProperty = BindableProperty.Create(nameof(AutoPlay), typeof(bool), typeof(MediaElement), true);
        public static readonly BindableProperty IsLoopingProperty = BindableProperty.Create(nameof(IsLooping), typeof(bool), typeof(MediaElement), false);
        public static readonly BindableProperty VolumeProperty = BindableProperty.Create(nameof(Volume), typeof(double), typeof(MediaElement), 1.0);
        public static readonly BindableProperty AspectProperty = BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(MediaElement), Aspect.AspectFit);
        public static readonly BindableProperty ShowsPlaybackControlsProperty = BindableProperty.Create(nameof(ShowsPlaybackControls), typeof(bool), typeof(MediaElement), false);

        public MediaSource Source
        {
            get => (MediaSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public bool AutoPlay
        {
            get => (bool)GetValue(AutoPlayProperty);
            set => SetValue(AutoPlayProperty, value);
        }

        public bool IsLooping
        {
            get => (bool)GetValue(IsLoopingProperty);
            set => SetValue(IsLoopingProperty, value);
        }

        public double Volume
        {
            get => (double)GetValue(VolumeProperty);
            set => SetValue(VolumeProperty, value);
        }

        public Aspect Aspect
        {
            get => (Aspect)GetValue(AspectProperty);
            set => SetValue(AspectProperty, value);
        }

        public bool ShowsPlaybackControls
        {
            get => (bool)GetValue(ShowsPlaybackControlsProperty);
            set => SetValue(ShowsPlaybackControlsProperty, value);
        }

        public MediaElementState CurrentState { get; private set; }

        /// <summary>
        /// Play and Pause only set CurrentState here. In the toolkit they go to the platform
        /// player, and its reports change the state.
        /// </summary>
        public void Play() => SetState(MediaElementState.Playing);

        public void Pause() => SetState(MediaElementState.Paused);

        void SetState(MediaElementState state)
        {
            CurrentState = state;
            OnPropertyChanged(nameof(CurrentState));
        }
    }
}
