/*
 * Turns WebRTC's peer connection observer callbacks into C# events, one for each callback; each
 * raises only its own event and does nothing when no handler is attached.
 */
using System;
using Org.Webrtc;

namespace ZenriDex.Droid.Lib.WebRTC.PeerConnection
{
    /// <summary>
    /// Derives from Java.Lang.Object so Xamarin.Android can generate a Java wrapper for it and hand
    /// it to WebRTC as a Java PeerConnection.Observer; each On* method below is the interface
    /// method WebRTC calls.
    /// </summary>
    public class Observer : Java.Lang.Object, Org.Webrtc.PeerConnection.IObserver
    {
        /// <summary>
        /// Handlers run synchronously on the thread that calls the matching On* method; raising the
        /// event does not switch threads, so a handler that touches UI has to move to the main
        /// thread itself.
        /// </summary>
        public event EventHandler<SignalingChangeEventArgs> SignalingChange;
        public event EventHandler<IceConnectionChangeEventArgs> IceConnectionChange;
        public event EventHandler<IceConnectionReceivingChangeEventArgs> IceConnectionReceivingChange;
        public event EventHandler<IceGatheringChangeEventArgs> IceGatheringChange;
        public event EventHandler<IceCandidateEventArgs> IceCandidate;
        public event EventHandler<IceCandidateRemovedEventArgs> IceCandidateRemoved;
        public event EventHandler<PeerConnectionObserver.AddStreamEventArgs> AddStream;
        /// <summary>
        /// Reuses AddStreamEventArgs, so a handler tells a removal from an addition only by which
        /// event it is attached to.
        /// </summary>
        public event EventHandler<PeerConnectionObserver.AddStreamEventArgs> RemoveStream;
        public event EventHandler<DataChannelEventArgs> DataChannel;
        public event EventHandler<EventArgs> RenegotiationNeeded;
        public event EventHandler<AddTrackEventArgs> AddTrack;

        /// <summary>
        /// The ?. reads the delegate once, so a handler detaching between the null check and the
        /// call cannot cause a call on null.
        /// </summary>
        public void OnSignalingChange(Org.Webrtc.PeerConnection.SignalingState newState) => SignalingChange?.Invoke(this, new SignalingChangeEventArgs(newState));
        public void OnIceConnectionChange(Org.Webrtc.PeerConnection.IceConnectionState newState) => IceConnectionChange?.Invoke(this, new IceConnectionChangeEventArgs(newState));
        public void OnIceConnectionReceivingChange(bool receiving) => IceConnectionReceivingChange?.Invoke(this, new IceConnectionReceivingChangeEventArgs(receiving));
        public void OnIceGatheringChange(Org.Webrtc.PeerConnection.IceGatheringState newState) => IceGatheringChange?.Invoke(this, new IceGatheringChangeEventArgs(newState));
        public void OnIceCandidate(IceCandidate candidate) => IceCandidate?.Invoke(this, new IceCandidateEventArgs(candidate));
        public void OnIceCandidatesRemoved(IceCandidate[] candidates) => IceCandidateRemoved?.Invoke(this, new IceCandidateRemovedEventArgs(candidates));
        public void OnAddStream(MediaStream stream) => AddStream?.Invoke(this, new PeerConnectionObserver.AddStreamEventArgs(stream));
        public void OnRemoveStream(MediaStream stream) => RemoveStream?.Invoke(this, new PeerConnectionObserver.AddStreamEventArgs(stream));
        public void OnDataChannel(Org.Webrtc.DataChannel dataChannel) => DataChannel?.Invoke(this, new DataChannelEventArgs(dataChannel));
        /// <summary>
        /// Renegotiation carries no data, so the shared EventArgs.Empty instance is passed instead
        /// of allocating one per call.
        /// </summary>
        public void OnRenegotiationNeeded() => RenegotiationNeeded?.Invoke(this, EventArgs.Empty);
        /// <summary>
        /// The receiver and the streams array travel together in one args object.
        /// </summary>
        public void OnAddTrack(RtpReceiver receiver, MediaStream[] mediaStreams) => AddTrack?.Invoke(this, new AddTrackEventArgs(receiver, mediaStreams));
    }

    /// <summary>
    /// Read-only carrier for the new signaling state, fixed at construction.
    /// </summary>
    public class SignalingChangeEventArgs : EventArgs
    {
        public SignalingChangeEventArgs(Org.Webrtc.PeerConnection.SignalingState signalingState)
        {
            SignalingState = signalingState;
        }

        public Org.Webrtc.PeerConnection.SignalingState SignalingState { get; }
    }

    /// <summary>
    /// Static holder that exists only to nest AddStreamEventArgs, which both AddStream and
    /// RemoveStream use.
    /// </summary>
    public static class PeerConnectionObserver
    {
        /// <summary>Carries a remote media stream that was added or removed.</summary>
        public class AddStreamEventArgs : EventArgs
        {
            public AddStreamEventArgs(MediaStream mediaStream)
            {
                MediaStream = mediaStream;
            }

            public MediaStream MediaStream { get; }
        }
    }
}
