/*
 * Pairs the receiver of a newly added remote track with the media streams it belongs to;
 * MediaStream holds the whole array.
 */
using System;
using Org.Webrtc;

namespace ZenriDex.Droid.Lib.WebRTC.PeerConnection {
    public class AddTrackEventArgs : EventArgs {
        public RtpReceiver RtpReceiver { get; }
        public MediaStream[] MediaStream { get; }
        public AddTrackEventArgs(RtpReceiver rtpReceiver, MediaStream[] mediaStreams) {
            RtpReceiver = rtpReceiver;
            MediaStream = mediaStreams;
        }
    }
}
