/*
 * Carries one SDP offer string as read-only data for event subscribers.
 */
using System;

namespace ZenriDex.WebRTC
{
    public class OfferReceivedEventArgs : EventArgs
    {
        public string Sdp { get; }

        public OfferReceivedEventArgs(string sdp)
        {
            this.Sdp = sdp;
        }
    }
}
