/*
 * Carries a locally gathered ICE candidate; the bridge forwards its mid, line index and SDP to
 * signalling.
 */
using System;
using Org.Webrtc;

namespace ZenriDex.Droid.Lib.WebRTC.PeerConnection {
    public class IceCandidateEventArgs : EventArgs {
        public IceCandidateEventArgs(IceCandidate iceCandidate) {
            IceCandidate = iceCandidate;
        }

        public IceCandidate IceCandidate { get; }
    }
}
