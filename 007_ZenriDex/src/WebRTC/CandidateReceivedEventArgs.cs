/*
 * Carries one ICE candidate as read-only event data: its SDP text, media id and media line index.
 */
using System;

namespace ZenriDex.WebRTC
{
    public class CandidateReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// The arguments come in the order mid, index, sdp, which differs from the property order
        /// below.
        /// </summary>
        public CandidateReceivedEventArgs(string sdpMid, int sdpMLineIndex, string sdp)
        {
            this.SdpMid = sdpMid;
            this.SdpMLineIndex = sdpMLineIndex;
            this.Sdp = sdp;
        }

        public string Sdp { get; }
        public string SdpMid { get; }
        public int SdpMLineIndex { get; }
    }
}
