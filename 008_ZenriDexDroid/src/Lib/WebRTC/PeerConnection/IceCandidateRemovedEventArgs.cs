/*
 * Carries the array of ICE candidates that the connection reports as removed; the bridge passes
 * the array back to the connection to remove them.
 */
using System;
using Org.Webrtc;

namespace ZenriDex.Droid.Lib.WebRTC.PeerConnection {
    public class IceCandidateRemovedEventArgs : EventArgs {
        public IceCandidate[] IceCandidates { get; }
        public IceCandidateRemovedEventArgs(IceCandidate[] iceCandidates) {
            IceCandidates = iceCandidates;
        }
    }
}
