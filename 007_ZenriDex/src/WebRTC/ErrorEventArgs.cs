/*
 * Wraps one exception as read-only data passed to error event handlers.
 */
using System;

namespace ZenriDex.WebRTC
{
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(Exception error)
        {
            this.Error = error;
        }

        public Exception Error { get; }
    }
}
