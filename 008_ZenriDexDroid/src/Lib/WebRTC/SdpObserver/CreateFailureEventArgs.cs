/*
 * Holds the failure message from a session description create callback for its event handlers.
 */
using System;

namespace ZenriDex.Droid.Lib.WebRTC.SdpObserver
{
    public class CreateFailureEventArgs : EventArgs
    {
        public CreateFailureEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }
}
