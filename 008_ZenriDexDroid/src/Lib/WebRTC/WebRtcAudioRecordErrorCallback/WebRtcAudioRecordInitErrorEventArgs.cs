/*
 * Carries the message from an audio-record initialization error callback to its event subscribers.
 */
using System;

namespace ZenriDex.Droid.Lib.WebRTC.WebRtcAudioRecordErrorCallback {
    public class WebRtcAudioRecordInitErrorEventArgs : EventArgs {
        public WebRtcAudioRecordInitErrorEventArgs(string error) {
            Error = error;
        }

        public string Error { get; }
    }
}
