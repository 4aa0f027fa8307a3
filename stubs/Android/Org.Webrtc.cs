// Stands in for the Org.Webrtc Android binding (GoogleWebRTC; can't be had here). There is no WebRTC
// engine: factories hand out inert objects, no codec is supported, and a peer connection never
// connects or calls its observers back.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Org.Webrtc
{
	[Register ("org/webrtc/PeerConnectionFactory", DoNotGenerateAcw = true)]
	public class PeerConnectionFactory : Java.Lang.Object
	{
		public static void Initialize (InitializationOptions options) { }
		public static Builder InvokeBuilder () => new Builder ();

		public MediaStream CreateLocalMediaStream (string label) => new MediaStream ();
		public AudioSource CreateAudioSource (MediaConstraints constraints) => new AudioSource ();
		public AudioTrack CreateAudioTrack (string id, AudioSource source) => new AudioTrack ();
		/// <summary>
		/// Ice servers and the observer are ignored, and each call gives a new inert connection
		/// whatever is passed.
		/// </summary>
		public PeerConnection CreatePeerConnection (IList<PeerConnection.IceServer> iceServers, PeerConnection.IObserver observer) => new PeerConnection ();

		public class InitializationOptions : Java.Lang.Object
		{
			public static Builder InvokeBuilder (Context applicationContext) => new Builder ();

			public class Builder : Java.Lang.Object
			{
				/// <summary>
				/// Both settings are dropped, and the options built carry neither.
				/// </summary>
				public Builder SetEnableInternalTracer (bool enableInternalTracer) => this;
				public Builder SetFieldTrials (string fieldTrials) => this;
				public InitializationOptions CreateInitializationOptions () => new InitializationOptions ();
			}
		}

		public class Builder : Java.Lang.Object
		{
			public Builder SetVideoDecoderFactory (IVideoDecoderFactory decoderFactory) => this;
			public Builder SetVideoEncoderFactory (IVideoEncoderFactory encoderFactory) => this;
			public PeerConnectionFactory CreatePeerConnectionFactory () => new PeerConnectionFactory ();
		}
	}

	[Register ("org/webrtc/PeerConnection", DoNotGenerateAcw = true)]
	public class PeerConnection : Java.Lang.Object
	{
		/// <summary>
		/// Only New and Closed exist here, and only Close moves the state, whereas a WebRTC
		/// connection also passes through connecting, connected, disconnected and failed.
		/// </summary>
		PeerConnectionState state = PeerConnectionState.New;

		public PeerConnectionState ConnectionState () => state;
		public void Close () => state = PeerConnectionState.Closed;
		/// <summary>
		/// AddStream, AddIceCandidate and RemoveIceCandidates report success without recording
		/// anything, so the connection holds no streams or candidates.
		/// </summary>
		public bool AddStream (MediaStream stream) => true;
		public void CreateOffer (ISdpObserver observer, MediaConstraints constraints) { }
		public void SetLocalDescription (ISdpObserver observer, SessionDescription sdp) { }
		public void SetRemoteDescription (ISdpObserver observer, SessionDescription sdp) { }
		public bool AddIceCandidate (IceCandidate candidate) => true;
		public bool RemoveIceCandidates (IceCandidate [] candidates) => true;

		public sealed class PeerConnectionState : Java.Lang.Enum
		{
			PeerConnectionState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
			public static PeerConnectionState New { get; } = new PeerConnectionState ();
			public static PeerConnectionState Closed { get; } = new PeerConnectionState ();
		}

		public sealed class SignalingState : Java.Lang.Enum
		{
			SignalingState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
			public static SignalingState Closed { get; } = new SignalingState ();
		}

		public sealed class IceConnectionState : Java.Lang.Enum
		{
			IceConnectionState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
			public static IceConnectionState Failed { get; } = new IceConnectionState ();
			public static IceConnectionState Disconnected { get; } = new IceConnectionState ();
		}

		public sealed class IceGatheringState : Java.Lang.Enum
		{
			IceGatheringState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
		}

		public class IceServer : Java.Lang.Object
		{
			IceServer (string uri) { Uri = uri; }
			public string Uri { get; }
			public string Username { get; private set; }
			public string Password { get; private set; }
			public static Builder InvokeBuilder (string uri) => new Builder (new IceServer (uri));

			public class Builder : Java.Lang.Object
			{
				readonly IceServer server;
				internal Builder (IceServer server) { this.server = server; }
				public Builder SetUsername (string username) { server.Username = username; return this; }
				public Builder SetPassword (string password) { server.Password = password; return this; }
				public IceServer CreateIceServer () => server;
			}
		}

		// The callbacks a connection reports through; their names follow the events the app raises from them.
		[Register ("org/webrtc/PeerConnection$Observer", "", "Org.Webrtc.PeerConnection/IObserverInvoker")]
		public interface IObserver : IJavaObject, IJavaPeerable
		{
			void OnSignalingChange (SignalingState newState);
			void OnIceConnectionChange (IceConnectionState newState);
			void OnIceConnectionReceivingChange (bool receiving);
			void OnIceGatheringChange (IceGatheringState newState);
			void OnIceCandidate (IceCandidate candidate);
			void OnIceCandidatesRemoved (IceCandidate [] candidates);
			void OnAddStream (MediaStream stream);
			void OnRemoveStream (MediaStream stream);
			void OnDataChannel (DataChannel dataChannel);
			void OnRenegotiationNeeded ();
			void OnAddTrack (RtpReceiver receiver, MediaStream [] mediaStreams);
		}
	}

	[Register ("org/webrtc/MediaConstraints", DoNotGenerateAcw = true)]
	public class MediaConstraints : Java.Lang.Object
	{
		public IList<KeyValuePair> Mandatory { get; set; } = new List<KeyValuePair> ();

		public class KeyValuePair : Java.Lang.Object
		{
			public KeyValuePair (string key, string value)
			{
				Key = key;
				Value = value;
			}
			public string Key { get; }
			public string Value { get; }
		}
	}

	[Register ("org/webrtc/MediaStream", DoNotGenerateAcw = true)]
	public class MediaStream : Java.Lang.Object
	{
		public IList<AudioTrack> AudioTracks { get; } = new List<AudioTrack> ();
		public IList<VideoTrack> VideoTracks { get; } = new List<VideoTrack> ();
		public bool AddTrack (AudioTrack track) { AudioTracks.Add (track); return true; }
		public bool RemoveTrack (AudioTrack track) => AudioTracks.Remove (track);
	}

	[Register ("org/webrtc/MediaStreamTrack", DoNotGenerateAcw = true)]
	public class MediaStreamTrack : Java.Lang.Object
	{
		public bool Enabled { get; private set; } = true;
		public bool SetEnabled (bool enable) { Enabled = enable; return true; }
	}

	[Register ("org/webrtc/AudioTrack", DoNotGenerateAcw = true)]
	public class AudioTrack : MediaStreamTrack { }

	[Register ("org/webrtc/VideoTrack", DoNotGenerateAcw = true)]
	public class VideoTrack : MediaStreamTrack
	{
		/// <summary>
		/// The sink is not kept, so no frames ever reach it.
		/// </summary>
		public void AddSink (IVideoSink sink) { }
	}

	[Register ("org/webrtc/AudioSource", DoNotGenerateAcw = true)]
	public class AudioSource : Java.Lang.Object { }

	[Register ("org/webrtc/RtpReceiver", DoNotGenerateAcw = true)]
	public class RtpReceiver : Java.Lang.Object { }

	[Register ("org/webrtc/DataChannel", DoNotGenerateAcw = true)]
	public class DataChannel : Java.Lang.Object { }

	[Register ("org/webrtc/SessionDescription", DoNotGenerateAcw = true)]
	public class SessionDescription : Java.Lang.Object
	{
		public SessionDescription (TypeEnum type, string description)
		{
			Type = type;
			Description = description;
		}
		public TypeEnum Type { get; }
		public string Description { get; }

		public sealed class TypeEnum : Java.Lang.Enum
		{
			TypeEnum () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
			/// <summary>
			/// Only offer and answer exist here, while WebRTC's session description type also has a
			/// provisional answer.
			/// </summary>
			public static TypeEnum Offer { get; } = new TypeEnum ();
			public static TypeEnum Answer { get; } = new TypeEnum ();
		}
	}

	[Register ("org/webrtc/IceCandidate", DoNotGenerateAcw = true)]
	public class IceCandidate : Java.Lang.Object
	{
		public IceCandidate (string sdpMid, int sdpMLineIndex, string sdp)
		{
			SdpMid = sdpMid;
			SdpMLineIndex = sdpMLineIndex;
			Sdp = sdp;
		}
		public string SdpMid { get; }
		public int SdpMLineIndex { get; }
		public string Sdp { get; }
	}

	[Register ("org/webrtc/SdpObserver", "", "Org.Webrtc.ISdpObserverInvoker")]
	public interface ISdpObserver : IJavaObject, IJavaPeerable
	{
		void OnCreateSuccess (SessionDescription sessionDescription);
		void OnCreateFailure (string message);
		void OnSetSuccess ();
		void OnSetFailure (string message);
	}

	[Register ("org/webrtc/VideoCodecInfo", DoNotGenerateAcw = true)]
	public class VideoCodecInfo : Java.Lang.Object
	{
		public string Name { get; set; }
	}

	[Register ("org/webrtc/VideoEncoder", "", "Org.Webrtc.IVideoEncoderInvoker")]
	public interface IVideoEncoder : IJavaObject, IJavaPeerable { }

	[Register ("org/webrtc/VideoEncoderFactory", "", "Org.Webrtc.IVideoEncoderFactoryInvoker")]
	public interface IVideoEncoderFactory : IJavaObject, IJavaPeerable
	{
		IVideoEncoder CreateEncoder (VideoCodecInfo p0);
		VideoCodecInfo [] GetSupportedCodecs ();
	}

	[Register ("org/webrtc/VideoDecoderFactory", "", "Org.Webrtc.IVideoDecoderFactoryInvoker")]
	public interface IVideoDecoderFactory : IJavaObject, IJavaPeerable { }

	[Register ("org/webrtc/DefaultVideoDecoderFactory", DoNotGenerateAcw = true)]
	public class DefaultVideoDecoderFactory : Java.Lang.Object, IVideoDecoderFactory
	{
		public DefaultVideoDecoderFactory (IEglBaseContext eglContext) { }
		public VideoCodecInfo [] GetSupportedCodecs () => new VideoCodecInfo [0];
	}

	[Register ("org/webrtc/EglBase", "", "Org.Webrtc.IEglBaseInvoker")]
	public interface IEglBase : IJavaObject, IJavaPeerable
	{
		IEglBaseContext EglBaseContext { get; }
		void Release ();
	}

	[Register ("org/webrtc/EglBase$Context", "", "Org.Webrtc.IEglBaseContextInvoker")]
	public interface IEglBaseContext : IJavaObject, IJavaPeerable { }

	public static class EglBase
	{
		/// <summary>
		/// The object serves as its own context and Release does nothing, because no EGL context is
		/// made.
		/// </summary>
		public static IEglBase Create () => new Egl ();

		sealed class Egl : Java.Lang.Object, IEglBase, IEglBaseContext
		{
			public IEglBaseContext EglBaseContext => this;
			public void Release () { }
		}
	}

	[Register ("org/webrtc/VideoSink", "", "Org.Webrtc.IVideoSinkInvoker")]
	public interface IVideoSink : IJavaObject, IJavaPeerable { }

	public static class RendererCommon
	{
		[Register ("org/webrtc/RendererCommon$RendererEvents", "", "Org.Webrtc.RendererCommon/IRendererEventsInvoker")]
		public interface IRendererEvents : IJavaObject, IJavaPeerable { }
	}

	[Register ("org/webrtc/SurfaceViewRenderer", DoNotGenerateAcw = true)]
	public class SurfaceViewRenderer : Android.Views.SurfaceView, IVideoSink
	{
		public SurfaceViewRenderer (Context context) : base (context) { }
		/// <summary>
		/// Init, SetEnableHardwareScaler and Release do nothing, so the renderer never draws.
		/// </summary>
		public void Init (IEglBaseContext sharedContext, RendererCommon.IRendererEvents rendererEvents) { }
		public void SetEnableHardwareScaler (bool enabled) { }
		public void Release () { }
	}
}

namespace Org.Webrtc.Voiceengine
{
	[Register ("org/webrtc/voiceengine/WebRtcAudioRecord", DoNotGenerateAcw = true)]
	public class WebRtcAudioRecord : Java.Lang.Object
	{
		/// <summary>
		/// The callback is not kept, so no recording error is ever reported.
		/// </summary>
		public static void SetErrorCallback (IWebRtcAudioRecordErrorCallback errorCallback) { }

		public sealed class AudioRecordStartErrorCode : Java.Lang.Enum
		{
			AudioRecordStartErrorCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
		}

		[Register ("org/webrtc/voiceengine/WebRtcAudioRecord$WebRtcAudioRecordErrorCallback", "", "Org.Webrtc.Voiceengine.WebRtcAudioRecord/IWebRtcAudioRecordErrorCallbackInvoker")]
		public interface IWebRtcAudioRecordErrorCallback : IJavaObject, IJavaPeerable
		{
			void OnWebRtcAudioRecordError (string p0);
			void OnWebRtcAudioRecordInitError (string p0);
			void OnWebRtcAudioRecordStartError (AudioRecordStartErrorCode p0, string p1);
		}
	}
}
