/*
 * Runs one WebRTC session from the phone side. SetView initializes the library and stores the
 * Forms view. StartWebRTCAsync with a signalling service and server list binds the view's native
 * renderer, builds the factory and peer connection, adds a muted microphone track and sends an
 * offer. It then waits until the remote answer is applied. Signalling events feed the answer and
 * remote candidates into the peer connection, and local candidates go back out through the
 * signalling service. Connection problems from the observers and from signalling are raised
 * through Error. The audio-transmitter overrides only switch the microphone track on or off, and
 * they rebuild the whole session when no track exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Java.Lang;
using Org.Webrtc;
using Org.Webrtc.Voiceengine;
using ZenriDex.Controls;
using ZenriDex.Droid.Lib.CustomRenderers;
using ZenriDex.Droid.Lib.WebRTC.PeerConnection;
using ZenriDex.Droid.Lib.WebRTC.SdpObserver;
using ZenriDex.Droid.Lib.WebRTC.WebRtcAudioRecordErrorCallback;
using ZenriDex.PlatformInterfaces;
using ZenriDex.ViewModels;
using ZenriDex.WebRTC;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Android.App.Application;
using AudioManager = Android.Media.AudioManager;
using AudioSource = Org.Webrtc.AudioSource;
using AudioTrack = Org.Webrtc.AudioTrack;
using ErrorEventArgs = ZenriDex.WebRTC.ErrorEventArgs;

namespace ZenriDex.Droid.Lib.WebRTC
{
    /// <summary>
    /// Audio transmitter whose talk-back audio is the session's microphone track. ActiveChanged is
    /// raised after every start, stop or cancel, so listeners can re-read the state.
    /// </summary>
    public class WebRtcBridge : AudioTransmitterBase, IWebRTCBridge, IAudioTransmitter
    {
        /// <summary>
        /// Each call to OnAnswerReceived or OnCandidateReceived builds a new delegate, so these
        /// fields keep the exact instances that HookSignaling subscribed, and UnhookSignaling can
        /// remove those same instances.
        /// </summary>
        private EventHandler<AnswerReceivedEventArgs> answerReceivedHandler;
        private EventHandler<CandidateReceivedEventArgs> candidateReceivedHandler;

        public WebRtcBridge()
        {
            // The logger comes from DependencyService and has to be set before Log or
            // OnDisconnectReceived runs.
            Logger = DependencyService.Get<ILogManager>().GetLog();
        }
        
        public override event EventHandler<EventArgs> ActiveChanged;

        public event EventHandler<ErrorEventArgs> Error;
        /// <summary>
        /// These are internal completion signals for StartWebRTCAsync, whose wait ends on whichever
        /// of the two is raised first; success is raised once the remote answer has been set.
        /// </summary>
        protected event EventHandler<ErrorEventArgs> ConnectionError;
        protected event EventHandler<EventArgs> ConnectionSuccess;

        public override AudioTransmissionMethod Method => AudioTransmissionMethod.WebRtc;

        /// <summary>
        /// Shared GL context for the video renderer and the decoder factory. It is created in
        /// StartWebRTCAsync and released and cleared in StopWebRTCAsync.
        /// </summary>
        protected IEglBase EglBase { get; set; }

        /// <summary>
        /// Kept after the first start so that RestartWebRTCAsync can start again without being
        /// given the servers.
        /// </summary>
        protected IEnumerable<IceServer> IceServers { get; set; }

        protected bool IsInitialized { get; set; }

        protected ILogger Logger { get; set; }

        protected MediaStream MicrophoneMediaStream { get; set; }

        /// <summary>
        /// Created disabled in AddAudioStream and set to null by StopWebRTCAsync; HandleStartAsync
        /// takes a null track as the cue to rebuild the session.
        /// </summary>
        protected AudioTrack MicrophoneTrack { get; set; }

        protected Org.Webrtc.PeerConnection PeerConnection { get; set; }

        protected PeerConnectionFactory PeerConnectionFactory { get; set; }

        protected ISignalingService SignalingService { get; set; }

        protected SurfaceViewRenderer SurfaceViewRenderer { get; set; }

        protected WebRTCVideoView WebRTCVideoView { get; set; }

        private VideoTrack VideoTrack { get; set; }

        /// <summary>
        /// Same effect as HandleStopAsync: the track stays attached but is disabled, so the
        /// connection remains up while no microphone audio is sent.
        /// </summary>
        public override Task HandleCancelAsync()
        {
            MicrophoneTrack?.SetEnabled(false);

            state = AudioTransmitterState.Off;
            ActiveChanged?.Invoke(this, EventArgs.Empty);

            return Task.CompletedTask;
        }

        /// <summary>
        /// When a track already exists, enabling it is enough. Otherwise the whole session is
        /// stopped and started again, which creates a new disabled track, and that new track is
        /// then enabled.
        /// </summary>
        public override async Task HandleStartAsync()
        {
            if (MicrophoneTrack != null)
            {
                MicrophoneTrack.SetEnabled(true);
            }
            else
            {
                await RestartWebRTCAsync();
                MicrophoneTrack?.SetEnabled(true);
            }

            ActiveChanged?.Invoke(this, EventArgs.Empty);
        }

        public override Task HandleStopAsync()
        {
            MicrophoneTrack?.SetEnabled(false);

            state = AudioTransmitterState.Off;
            ActiveChanged?.Invoke(this, EventArgs.Empty);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Stop must finish before start, because start replaces the renderer binding, the
        /// signalling hooks and the peer connection that stop tears down.
        /// </summary>
        public async Task RestartWebRTCAsync()
        {
            await StopWebRTCAsync();
            await StartWebRTCAsync();
        }

        /// <summary>
        /// Must run before StartWebRTCAsync, which looks up the native renderer of the view stored
        /// here. The library is initialized with the application context, with internal tracing and
        /// the H264 high-profile field trial turned on.
        /// </summary>
        public void SetView(WebRTCVideoView view)
        {
            WebRTCVideoView = view;
            PeerConnectionFactory.Initialize(PeerConnectionFactory.InitializationOptions
                                                              .InvokeBuilder(Application.Context)
                                                              .SetEnableInternalTracer(true)
                                                              .SetFieldTrials("WebRTC-H264HighProfile/Enabled/")
                                                              .CreateInitializationOptions());
        }

        public async Task StartWebRTCAsync(ISignalingService signalingService, IEnumerable<IceServer> iceServers)
        {
            SignalingService = signalingService;
            IceServers = iceServers;
            await StartWebRTCAsync();
        }

        /// <summary>
        /// Teardown order: drop the factory reference, close the connection unless it is already
        /// closed, remove and dispose the microphone stream and track, dispose the connection and
        /// factory, release the GL context and renderer, stop signalling, and then unhook its events.
        /// </summary>
        public async Task StopWebRTCAsync()
        {
            var peerConnectionFactory = PeerConnectionFactory;
            PeerConnectionFactory = null;

            var peerConnection = PeerConnection;
            if (PeerConnection != null && PeerConnection.ConnectionState() != Org.Webrtc.PeerConnection.PeerConnectionState.Closed)
            {
                PeerConnection?.Close();
            }
            PeerConnection = null;

            // The track is taken out of the stream before the stream and the track are disposed.
            if (MicrophoneMediaStream != null)
            {
                peerConnection?.RemoveStream(MicrophoneMediaStream);
            }
            MicrophoneMediaStream?.RemoveTrack(MicrophoneTrack);
            MicrophoneMediaStream?.Dispose();
            MicrophoneMediaStream = null;

            MicrophoneTrack?.Dispose();
            MicrophoneTrack = null;

            peerConnection?.Dispose();
            peerConnectionFactory?.Dispose();

            EglBase?.Release();
            EglBase = null;

            SurfaceViewRenderer.Release();

            await SignalingService.StopAsync();
            UnhookSignaling();
        }

        /// <summary>
        /// Initializes the library with the same options as SetView, then asks a default decoder
        /// factory, built on a new GL context, for its codecs. For example, a list of VP8, VP9 and
        /// H264 gives true, and VP8 with VP9 alone gives false.
        /// </summary>
        public bool SupportsH264()
        {
            PeerConnectionFactory.Initialize(PeerConnectionFactory.InitializationOptions
                                                              .InvokeBuilder(Application.Context)
                                                              .SetEnableInternalTracer(true)
                                                              .SetFieldTrials("WebRTC-H264HighProfile/Enabled/")
                                                              .CreateInitializationOptions());

            var eglBase = Org.Webrtc.EglBase.Create();
            try
            {
                using (var decoderFactory = new DefaultVideoDecoderFactory(eglBase.EglBaseContext))
                {
                    return decoderFactory.GetSupportedCodecs().Any(x => x.Name == "H264");
                }
            }
            finally
            {
                eglBase.Release();
            }
        }

        /// <summary>
        /// Needs PeerConnectionFactory and PeerConnection to be set. The track is created disabled,
        /// so the offer includes audio but nothing is transmitted until HandleStartAsync enables
        /// it.
        /// </summary>
        protected void AddAudioStream()
        {
            MicrophoneMediaStream = PeerConnectionFactory.CreateLocalMediaStream("ARDAMS");
            AudioSource audioSource = PeerConnectionFactory.CreateAudioSource(new MediaConstraints());
            MicrophoneTrack = PeerConnectionFactory.CreateAudioTrack("ARDAMSa0", audioSource);
            MicrophoneTrack.SetEnabled(false);
            MicrophoneMediaStream.AddTrack(MicrophoneTrack);
            PeerConnection.AddStream(MicrophoneMediaStream);
        }

        /// <summary>
        /// One SdpObserver serves both the offer creation and the following SetLocalDescription
        /// call. Any create or set failure is raised as Error.
        /// </summary>
        protected void CreateAndSendOffer()
        {
            var sdpObserver = new SdpObserver.SdpObserver();

            sdpObserver.CreateSuccess += (sender, args) =>
            {
                Log("========================= CreateSuccess");
                Log(args.SessionDescription.Description);
                // Only an offer is applied locally and sent; a created description of any other
                // type is just logged.
                if (args.SessionDescription.Type == SessionDescription.TypeEnum.Offer)
                {
                    PeerConnection.SetLocalDescription(sdpObserver, args.SessionDescription);
                    // The send task is not awaited, so the handler returns as soon as the send has
                    // been started.
                    SignalingService.SendOfferAsync(args.SessionDescription.Description)
                                    .ContinueWith(t => ConnectionError?.Invoke(this, new ErrorEventArgs(t.Exception.GetBaseException())),
                                                  TaskContinuationOptions.OnlyOnFaulted);
                }
            };

            sdpObserver.CreateFailure += (sender, args) =>
            {
                Log("========================= CreateFailure");
                Error?.Invoke(this, new ErrorEventArgs(new InvalidOperationException(args.Message)));
                ConnectionError?.Invoke(this, new ErrorEventArgs(new InvalidOperationException(args.Message)));
            };

            sdpObserver.SetSuccess += (sender, args) => { Log("========================= SetSuccess"); };

            sdpObserver.SetFailure += (sender, args) =>
            {
                Log("========================= SetFailure");
                Error?.Invoke(this, new ErrorEventArgs(new InvalidOperationException(args.Message)));
            };

            // The offer asks to receive both video and audio from the remote side, whether or not
            // a local audio track was added.
            PeerConnection.CreateOffer(sdpObserver,
                                       new MediaConstraints
                                       {
                                           Mandatory =
                                           {
                                               new MediaConstraints.KeyValuePair("OfferToReceiveVideo", "true"),
                                               new MediaConstraints.KeyValuePair("OfferToReceiveAudio", "true")
                                           }
                                       });
        }

        /// <summary>
        /// Needs EglBase to be set first. The encoder factory is a FakeVideoEncoderFactory built
        /// from the decoder factory's list of supported codecs.
        /// </summary>
        protected PeerConnectionFactory CreatePeerConnectionFactory()
        {
            var decoderFactory = new DefaultVideoDecoderFactory(EglBase.EglBaseContext);

            var factoryBuilder = PeerConnectionFactory.InvokeBuilder().SetVideoDecoderFactory(decoderFactory)
                                                      .SetVideoEncoderFactory(new FakeVideoEncoderFactory(decoderFactory.GetSupportedCodecs()));
            
            return factoryBuilder.CreatePeerConnectionFactory();
        }

        protected void Log(string text)
        {
            Logger.Info(text, LogsToWrite.Info);
        }

        protected async Task StartWebRTCAsync()
        {
            // The Forms view must already have a WebRTCVideoViewRenderer, and its native control
            // becomes the video sink.
            SurfaceViewRenderer = ((WebRTCVideoViewRenderer)Platform.GetRenderer(WebRTCVideoView)).Control;

            EglBase = Org.Webrtc.EglBase.Create();
            var eglBaseContext = EglBase.EglBaseContext;

            SurfaceViewRenderer.SetEnableHardwareScaler(true);

            SurfaceViewRenderer.Init(eglBaseContext, (WebRTCVideoViewRenderer)Platform.GetRenderer(WebRTCVideoView));

            // The signalling handlers are hooked before the service starts, so no answer or
            // candidate that arrives early is missed.
            HookSignaling();

            await SignalingService.StartAsync();

            // The completion handlers are attached before the offer is sent, so an answer that
            // comes back quickly still completes this wait.
            var taskCompletionSource = new TaskCompletionSource<bool>();

            // TrySet is used so that later success or error signals, after the task has already
            // finished, are ignored rather than throwing.
            EventHandler<EventArgs> onConnectionSuccess = (sender, args) => { taskCompletionSource.TrySetResult(true); };
            ConnectionSuccess += onConnectionSuccess;

            EventHandler<ErrorEventArgs> onConnectionError = (sender, args) => { taskCompletionSource.TrySetException(args.Error); };
            ConnectionError += onConnectionError;

            // The factory must exist before CreatePeerConnection, which reads the
            // PeerConnectionFactory property.
            PeerConnectionFactory = CreatePeerConnectionFactory();
            PeerConnection = CreatePeerConnection(IceServers);

            InitializeWebRtcAudioRecordErrorLogging();

            // The permission check comes from the base class. When it reports a denial, no audio
            // stream is added, so the offer carries no local audio.
            var permissionDenied = await HasPermissionsDeniedAsync();

            if (!permissionDenied)
            {
                AddAudioStream();
            }

            CreateAndSendOffer();

            // Completes when the remote answer has been set, and faults with the exception carried
            // by ConnectionError.
            try
            {
                await taskCompletionSource.Task;
            }
            finally
            {
                ConnectionSuccess -= onConnectionSuccess;
                ConnectionError -= onConnectionError;
            }
        }

        /// <summary>
        /// Returns an empty handler, so offers that arrive from the remote side are not acted on.
        /// </summary>
        private static EventHandler<OfferReceivedEventArgs> OnOfferReceived()
        {
            return (sender, args) =>
            {
            };
        }

        /// <summary>
        /// The observer's callbacks decide what is only logged and what becomes Error, and local
        /// candidates are forwarded to signalling.
        /// </summary>
        private Org.Webrtc.PeerConnection CreatePeerConnection(IEnumerable<IceServer> iceServers)
        {
            var observer = new Observer();

            observer.SignalingChange += (sender, args) =>
            {
                Log("========================= SignalingChange");
                // Only the Closed signalling state is reported as an error.
                if (args.SignalingState == Org.Webrtc.PeerConnection.SignalingState.Closed)
                {
                    Error?.Invoke(this,
                        new ErrorEventArgs(new InvalidOperationException(
                            $"SignalingChange: {args.SignalingState}")));
                }
            };

            observer.IceConnectionReceivingChange += (sender, args) =>
            {
                Log("========================= IceConnectionReceivingChange");
            };

            observer.IceConnectionChange += (sender, args) =>
            {
                Log("IceConnectionChange");
                // Failed and Disconnected are raised as Error; every other ICE state is only
                // logged.
                if (args.IceConnectionState == Org.Webrtc.PeerConnection.IceConnectionState.Failed ||
                    args.IceConnectionState == Org.Webrtc.PeerConnection.IceConnectionState.Disconnected)
                {
                    Error?.Invoke(this,
                        new ErrorEventArgs(new InvalidOperationException(
                            $"IceConnectionChange: {args.IceConnectionState}")));
                }
            };

            observer.IceCandidateRemoved += (sender, args) =>
            {
                Log("========================= IceCandidateRemoved");
                // Candidates that the connection reports as removed are passed back to it for
                // removal.
                PeerConnection.RemoveIceCandidates(args.IceCandidates);
            };

            observer.IceGatheringChange += (sender, args) => { Log("========================= IceGatheringChange"); };

            observer.AddTrack += (sender, args) =>
            {
                Log("========================= AddTrack");
            };

            observer.RemoveStream += (sender, args) =>
            {
                Log("========================= RemoveStream");
                // Disposes the remote video track that OnAddStream captured.
                VideoTrack?.Dispose();
                VideoTrack = null;
            };

            observer.DataChannel += (sender, args) => { Log("========================= DataChannel"); };

            observer.RenegotiationNeeded +=
                (sender, args) => { Log("========================= RenegotiationNeeded"); };

            observer.IceCandidate += (sender, args) =>
            {
                Log("SendCandidate");
                Log(
                    $"sdpMid: {args.IceCandidate.SdpMid}, sdpMLineIndex: {args.IceCandidate.SdpMLineIndex}, sdp: {args.IceCandidate.Sdp}");

                // Each local candidate is sent to the remote side as soon as it is gathered; the
                // send is not awaited.
                SignalingService.SendCandidateAsync(args.IceCandidate.SdpMid,
                                                    args.IceCandidate.SdpMLineIndex,
                                                    args.IceCandidate.Sdp);
            };

            observer.AddStream += OnAddStream;

            // A server with a Username gets both username and password. For example, a TURN entry
            // with user "a" carries the credentials, while a STUN entry with a null Username gets
            // only its URI.
            return PeerConnectionFactory.CreatePeerConnection(iceServers.Select(iceServer =>
                                                                                    iceServer.Username != null
                                                                                        ? Org.Webrtc.PeerConnection
                                                                                              .IceServer
                                                                                              .InvokeBuilder(iceServer
                                                                                                  .Uri)
                                                                                              .SetUsername(
                                                                                                  iceServer.Username)
                                                                                              .SetPassword(
                                                                                                  iceServer.Password)
                                                                                              .CreateIceServer()
                                                                                        : Org.Webrtc.PeerConnection
                                                                                            .IceServer
                                                                                            .InvokeBuilder(iceServer
                                                                                                .Uri).CreateIceServer())
                                                                        .ToList(), observer);
        }

        private void HookSignaling()
        {
            // The assignment inside the subscription both stores the delegate and subscribes it.
            SignalingService.AnswerReceived += answerReceivedHandler = OnAnswerReceived();
            SignalingService.OfferReceived += OnOfferReceived();
            SignalingService.CandidateReceived += candidateReceivedHandler = OnCandidateReceived();
            SignalingService.Disconnect += OnDisconnectReceived;
        }

        /// <summary>
        /// Audio-record errors are only logged. The callback is registered through the static
        /// WebRtcAudioRecord.SetErrorCallback.
        /// </summary>
        private void InitializeWebRtcAudioRecordErrorLogging()
        {
            var webRtcAudioRecordErrorCallback = new WebRtcAudioRecordErrorCallback.WebRtcAudioRecordErrorCallback();
            webRtcAudioRecordErrorCallback.WebRtcAudioRecordInitError += (sender, args) =>
                Log("WebRtcAudioRecordInitError: " + args.Error);
            webRtcAudioRecordErrorCallback.WebRtcAudioRecordStartError += (sender, args) =>
                Log($"WebRtcAudioRecordStartError:  {args.ErrorCode}, {args.Error}");
            webRtcAudioRecordErrorCallback.WebRtcAudioRecordError += (sender, args) =>
                Log("WebRtcAudioRecordError: " + args.Error);

            WebRtcAudioRecord.SetErrorCallback(webRtcAudioRecordErrorCallback);
        }

        /// <summary>
        /// Applies the signalled SDP as the remote answer. Success raises ConnectionSuccess, which
        /// ends the wait in StartWebRTCAsync; failure goes to Error and ConnectionError.
        /// </summary>
        private EventHandler<AnswerReceivedEventArgs> OnAnswerReceived()
        {
            return (sender, args) =>
            {
                Log("========================= AnswerReceived");
                Log(args.Sdp);

                var sdpObserver = new SdpObserver.SdpObserver();

                sdpObserver.SetSuccess += (innerSender, innerArgs) =>
                {
                    Log("========================= SetRemoteDescription SetSuccess");
                    ConnectionSuccess?.Invoke(this, EventArgs.Empty);
                };

                sdpObserver.SetFailure += (innerSender, innerArgs) =>
                {
                    Log("========================= SetRemoteDescription SetFailure");
                    Error?.Invoke(this, new ErrorEventArgs(new InvalidOperationException(innerArgs.Message)));
                    ConnectionError?.Invoke(this, new ErrorEventArgs(new InvalidOperationException(innerArgs.Message)));
                };

                PeerConnection.SetRemoteDescription(sdpObserver, new SessionDescription(SessionDescription.TypeEnum.Answer, args.Sdp));
            };
        }

        /// <summary>
        /// Adds each remote candidate to the current PeerConnection, which must be non-null when
        /// the event arrives.
        /// </summary>
        private EventHandler<CandidateReceivedEventArgs> OnCandidateReceived()
        {
            return (sender, args) =>
            {
                Log("CandidateReceived");
                Log(
                    $"sdpMid: {args.SdpMid}, sdpMLineIndex: {args.SdpMLineIndex}, sdp: {args.Sdp}");
                PeerConnection.AddIceCandidate(new IceCandidate(args.SdpMid, args.SdpMLineIndex, args.Sdp));
            };
        }

        /// <summary>
        /// A disconnect from signalling is raised to subscribers as an InvalidOperationException.
        /// </summary>
        private void OnDisconnectReceived(object sender, EventArgs e)
        {
            Logger.Debug("======================== DisconnectReceived========================", LogsToWrite.Info);

            Error?.Invoke(this, new ErrorEventArgs(new InvalidOperationException("DisconnectReceived")));
            ConnectionError?.Invoke(this, new ErrorEventArgs(new InvalidOperationException("DisconnectReceived")));
        }

        private void UnhookSignaling()
        {
            // These are the same delegate instances stored by HookSignaling, so each subscription
            // made there is removed.
            SignalingService.AnswerReceived -= answerReceivedHandler;
            SignalingService.OfferReceived -= OnOfferReceived();
            SignalingService.CandidateReceived -= candidateReceivedHandler;
            SignalingService.Disconnect -= OnDisconnectReceived;
        }

        /// <summary>
        /// Takes the first video track of the remote stream, or null when there is none.
        /// </summary>
        private void OnAddStream(object sender, PeerConnectionObserver.AddStreamEventArgs args)
        {
            VideoTrack = args.MediaStream?.VideoTracks?.OfType<VideoTrack>().FirstOrDefault();

            // The sink is attached and the speakerphone turned on in a main-thread callback. The
            // speakerphone makes the remote audio play through the loudspeaker.
            Device.BeginInvokeOnMainThread(() =>
            {
                VideoTrack?.AddSink(SurfaceViewRenderer);

                if (SurfaceViewRenderer.Context.GetSystemService(Context.AudioService) is AudioManager audioManager)
                {
                    audioManager.SpeakerphoneOn = true;
                }
            });
        }

        /// <summary>
        /// Does the same work as OnAddStream, but directly on the caller's thread, and disposes the
        /// AudioManager wrapper afterwards.
        /// </summary>
        private void AttachVideoSink()
        {
            VideoTrack?.AddSink(SurfaceViewRenderer);

            var audioManager = SurfaceViewRenderer.Context.GetSystemService(Context.AudioService) as AudioManager;
            if (audioManager != null)
            {
                audioManager.SpeakerphoneOn = true;
            }

            audioManager.Dispose();
        }
    }
}
