/*
 * Turns WebRTC's SDP observer callbacks into four C# events, one for each create or set outcome.
 * One instance can serve a create call and the set call that follows it, as the bridge does for
 * its offer. Each callback raises only its own event and does nothing when no handler is attached.
 */
using System;
using Java.Lang;
using Org.Webrtc;

namespace ZenriDex.Droid.Lib.WebRTC.SdpObserver
{
    public class SdpObserver : Java.Lang.Object, ISdpObserver
    {
        public event EventHandler<CreateFailureEventArgs> CreateFailure;
        public event EventHandler<CreateSuccessEventArgs> CreateSuccess;
        public event EventHandler<SetFailureEventArgs> SetFailure;
        public event EventHandler<EventArgs> SetSuccess;

        public void OnCreateFailure(string message)
        {
            CreateFailure?.Invoke(this, new CreateFailureEventArgs(message));
        }

        public void OnCreateSuccess(SessionDescription sessionDescription)
        {
            CreateSuccess?.Invoke(this, new CreateSuccessEventArgs(sessionDescription));
        }

        public void OnSetFailure(string message)
        {
            SetFailure?.Invoke(this, new SetFailureEventArgs(message));
        }

        public void OnSetSuccess()
        {
            SetSuccess?.Invoke(this, EventArgs.Empty);
        }
    }
}
