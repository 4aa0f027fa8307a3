/*
 * Holds the failure message from a session description set callback for its event handlers.
 */
using System;

namespace ZenriDex.Droid.Lib.WebRTC.SdpObserver
{
    public class SetFailureEventArgs : EventArgs
    {
        public SetFailureEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }
}
