/*
 * Reports the new ICE connection state; the bridge treats Failed and Disconnected as errors and
 * only logs any other value.
 */
using System;
using Org.Webrtc;

namespace ZenriDex.Droid.Lib.WebRTC.PeerConnection {
    public class IceConnectionChangeEventArgs : EventArgs {
        public Org.Webrtc.PeerConnection.IceConnectionState IceConnectionState { get; }

        public IceConnectionChangeEventArgs(Org.Webrtc.PeerConnection.IceConnectionState iceConnectionState) {
            IceConnectionState = iceConnectionState;
        }
    }
}
