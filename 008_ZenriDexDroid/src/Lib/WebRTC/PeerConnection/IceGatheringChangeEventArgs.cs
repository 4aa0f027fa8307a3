/*
 * Reports the new ICE gathering state from the peer connection observer; the bridge logs the
 * change without reading the state.
 */
using System;
using Org.Webrtc;

namespace ZenriDex.Droid.Lib.WebRTC.PeerConnection {
    public class IceGatheringChangeEventArgs : EventArgs {
        public Org.Webrtc.PeerConnection.IceGatheringState IceGatheringState { get; }
        public IceGatheringChangeEventArgs(Org.Webrtc.PeerConnection.IceGatheringState iceGatheringState) {
            IceGatheringState = iceGatheringState;
        }
    }
}
