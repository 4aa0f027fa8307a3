/*
 * Holds whether the ICE connection is currently receiving data, as reported by the observer's
 * receiving-change callback.
 */
using System;

namespace ZenriDex.Droid.Lib.WebRTC.PeerConnection {
    public class IceConnectionReceivingChangeEventArgs : EventArgs {
        public bool Receiving { get; }

        public IceConnectionReceivingChangeEventArgs(bool receiving) {
            Receiving = receiving;
        }
    }
}
