/*
 * Carries the message from a general audio-record error callback to its event handlers.
 */
using System;

namespace ZenriDex.Droid.Lib.WebRTC.WebRtcAudioRecordErrorCallback {
    public class WebRtcAudioRecordErrorEventArgs : EventArgs {
        public WebRtcAudioRecordErrorEventArgs(string error) {
            Error = error;
        }

        public string Error { get; }
    }
}
