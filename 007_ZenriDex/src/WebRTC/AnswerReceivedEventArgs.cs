/*
 * Carries one SDP answer string as read-only data for event subscribers.
 */
using System;

namespace ZenriDex.WebRTC
{
    public class AnswerReceivedEventArgs : EventArgs
    {
        public string Sdp { get; }

        public AnswerReceivedEventArgs(string sdp)
        {
            this.Sdp = sdp;
        }
    }
}
