/*
 * Passes a data channel opened by the remote peer to the peer connection observer's event
 * handlers.
 */
using System;
using Org.Webrtc;

namespace ZenriDex.Droid.Lib.WebRTC.PeerConnection {
    public class DataChannelEventArgs : EventArgs {
        public DataChannel DataChannel { get; }

        public DataChannelEventArgs(DataChannel dataChannel) {
            DataChannel = dataChannel;
        }
    }
}
