/*
 * A view that hands its play, stop and fill commands to a bound view model and passes on a WebRTC
 * bridge's outcomes as Playing, Stopped and EncounteredError events. The constructor builds the
 * commands, and bindings push them outward. The bridge is set through a bindable property and does
 * the streaming work, and the view listens to whichever bridge is current for error reports. Media
 * size, control size, aspect ratio and scale are two-way bindable values, and of these the class
 * itself writes only the aspect ratio.
 */
using static ZenriDex.Helper.Constants.DevicesGroup;
using ZenriDex.WebRTC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class WebRTCVideoView : View
    {
        public int MediaWidth
        {
            get { return (int)GetValue(MediaWidthProperty); }
            set { SetValue(MediaWidthProperty, value); }
        }

        public int MediaHeight
        {
            get { return (int)GetValue(MediaHeightProperty); }
            set { SetValue(MediaHeightProperty, value); }
        }

        public int ControlWidth
        {
            get { return (int)GetValue(ControlWidthProperty); }
            set { SetValue(ControlWidthProperty, value); }
        }

        public int ControlHeight
        {
            get { return (int)GetValue(ControlHeightProperty); }
            set { SetValue(ControlHeightProperty, value); }
        }

        /// <summary>
        /// Starts as AspectFill through the property's default value, so the fill command changes
        /// it only after something else has set another mode.
        /// </summary>
        public CameraCluster.AspectRatio AspectRatio
        {
            get { return (CameraCluster.AspectRatio)GetValue(AspectRatioProperty); }
            set { SetValue(AspectRatioProperty, value); }
        }


        /// <summary>
        /// OneWayToSource means the command built in the constructor flows out to the bound source,
        /// so the view model holds and executes it rather than supplying one.
        /// </summary>
        public static BindableProperty PlayCommandProperty = BindableProperty.Create(nameof(PlayCommand), typeof(ICommand), typeof(CustomVideoView), null, BindingMode.OneWayToSource);
        /// <summary>
        /// Raised when starting ends faulted or cancelled, and whenever the current bridge reports
        /// an error; it carries no detail about the cause.
        /// </summary>
        public event EventHandler<EventArgs> EncounteredError;
        public event EventHandler<EventArgs> Playing;
        public event EventHandler<EventArgs> Stopped;

        /// <summary>
        /// Gets or sets the play button command property.
        /// </summary>
        /// <value>The play command property.</value>
        public ICommand PlayCommand
        {
            get { return (ICommand)GetValue(PlayCommandProperty); }
            set { SetValue(PlayCommandProperty, value); }
        }

        public static BindableProperty StopCommandProperty = BindableProperty.Create(nameof(StopCommand), typeof(ICommand), typeof(CustomVideoView), null, BindingMode.OneWayToSource);

        /// <summary>
        /// Gets or sets the stop command property.
        /// </summary>
        /// <value>The stop command property.</value>
        public ICommand StopCommand
        {
            get { return (ICommand)GetValue(StopCommandProperty); }
            set { SetValue(StopCommandProperty, value); }
        }

        public static BindableProperty WebRtcBridgeProperty = BindableProperty.Create(
            nameof(WebRtcBridge),
            typeof(IWebRTCBridge),
            typeof(WebRTCVideoView),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, value, newValue) =>
            {
                // Detaching from the replaced bridge stops it from raising errors on this view
                // once swapped out; either value may be null, and then that step is skipped.
                if (value is IWebRTCBridge bridgeVal)
                {
                    bridgeVal.Error -= ((WebRTCVideoView)bindable).WebRtcBridgeOnError;
                }
                if (newValue is IWebRTCBridge newBridgeVal)
                {
                    newBridgeVal.Error += ((WebRTCVideoView)bindable).WebRtcBridgeOnError;
                }
            });

        /// <summary>
        /// Gets or sets the webrtc bridge that's connected to the signaling service
        /// </summary>
        public IWebRTCBridge WebRtcBridge
        {
            get { return (IWebRTCBridge)GetValue(WebRtcBridgeProperty); }
            set { SetValue(WebRtcBridgeProperty, value); }
        }

        public static BindableProperty ToFullscreenCommandProperty = BindableProperty.Create(
            nameof(ToFullscreenCommand),
            typeof(ICommand),
            typeof(WebRTCVideoView),
            defaultBindingMode: BindingMode.OneWayToSource);

        /// <summary>
        /// Devices : Switches the media to fill the control
        /// </summary>
        public ICommand ToFullscreenCommand
        {
            get { return (ICommand)GetValue(ToFullscreenCommandProperty); }
            set { SetValue(ToFullscreenCommandProperty, value); }
        }

        public static BindableProperty MediaPlayerScaleProperty = BindableProperty.Create(
           nameof(MediaPlayerScale),
           typeof(float),
           typeof(WebRTCVideoView),
           defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Devices : Scale for media resize
        /// </summary>
        public float MediaPlayerScale
        {
            get { return (float)GetValue(MediaPlayerScaleProperty); }
            set { SetValue(MediaPlayerScaleProperty, value); }
        }

        public WebRTCVideoView()
        {
            // Expects a tuple of signaling service and ICE servers as the command parameter, and
            // WebRtcBridge must be set before execution because it is used without a null check.
            PlayCommand = new Command<(ISignalingService signalingService, IEnumerable<IceServer> iceServers)>(async parameters =>
            {
                // Passes this view to the bridge before the start call, so the bridge already
                // holds the view while starting.
                WebRtcBridge.SetView(this);
                var (signalingService, iceServers) = parameters;

                // The start task is not awaited; the continuation picks the event from the task's
                // final status, and its handlers run on the continuation's scheduler rather than
                // being dispatched to the main thread here.
                WebRtcBridge.StartWebRTCAsync(signalingService, iceServers).ContinueWith(task =>
                {
                    // Only RanToCompletion counts as success; a Faulted or Canceled task both end
                    // in EncounteredError.
                    if (task.Status == TaskStatus.RanToCompletion)
                    {
                        Playing?.Invoke(this, EventArgs.Empty);
                    }
                    else
                    {
                        EncounteredError?.Invoke(this, EventArgs.Empty);
                    }
                });
            });
            StopCommand = new Command(() =>
            {
                // Stopped is raised once the stop task ends, whatever its status, so a failed stop
                // is still reported as stopped.
                WebRtcBridge.StopWebRTCAsync().ContinueWith(task =>
                {
                    Stopped?.Invoke(this, EventArgs.Empty);
                });
            });

            // Switches to fill mode by setting the two-way AspectRatio, which pushes the change
            // back to any bound source.
            ToFullscreenCommand = new Command(() =>
            {
                AspectRatio = CameraCluster.AspectRatio.AspectFill;
            });
        }

        
        /// <summary>
        /// Forwards the bridge's Error event but drops the ErrorEventArgs, so subscribers learn
        /// only that an error happened.
        /// </summary>
        private void WebRtcBridgeOnError(object sender, ErrorEventArgs e)
        {
            EncounteredError?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// When defining it here we can access it from the XAML definition
        /// </summary>
        public static readonly BindableProperty MediaWidthProperty = BindableProperty.Create(
           nameof(MediaWidth),
           typeof(int),
           typeof(WebRTCVideoView),
           defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Like the other size properties, it binds two-way with no default given, so the bound
        /// source and the view can each update it.
        /// </summary>
        public static readonly BindableProperty MediaHeightProperty = BindableProperty.Create(
          nameof(MediaHeight),
          typeof(int),
          typeof(WebRTCVideoView),
          defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty ControlWidthProperty = BindableProperty.Create(
          nameof(ControlWidth),
          typeof(int),
          typeof(WebRTCVideoView),
          defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty ControlHeightProperty = BindableProperty.Create(
          nameof(ControlHeight),
          typeof(int),
          typeof(WebRTCVideoView),
          defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty AspectRatioProperty = BindableProperty.Create(
          nameof(AspectRatio),
          typeof(CameraCluster.AspectRatio),
          typeof(WebRTCVideoView),
          defaultValue: CameraCluster.AspectRatio.AspectFill,
          defaultBindingMode: BindingMode.TwoWay);
    }
}
