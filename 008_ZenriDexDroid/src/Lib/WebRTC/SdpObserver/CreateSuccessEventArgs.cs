/*
 * Carries the description produced by a successful create call; its Type lets handlers tell an
 * offer from an answer.
 */
using System;
using Org.Webrtc;

namespace ZenriDex.Droid.Lib.WebRTC.SdpObserver
{
    public class CreateSuccessEventArgs : EventArgs
    {
        public CreateSuccessEventArgs(SessionDescription sessionDescription)
        {
            SessionDescription = sessionDescription;
        }

        public SessionDescription SessionDescription { get; }
    }
}
