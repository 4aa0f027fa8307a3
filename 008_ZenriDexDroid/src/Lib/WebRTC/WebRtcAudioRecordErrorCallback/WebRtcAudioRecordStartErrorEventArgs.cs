/*
 * Carries both the library's start-error code and the message from an audio-record start failure,
 * so that handlers such as the logger can report both.
 */
using System;
using Org.Webrtc.Voiceengine;

namespace ZenriDex.Droid.Lib.WebRTC.WebRtcAudioRecordErrorCallback {
    public class WebRtcAudioRecordStartErrorEventArgs : EventArgs {
        public WebRtcAudioRecordStartErrorEventArgs(WebRtcAudioRecord.AudioRecordStartErrorCode errorCode,
            string error) {
            ErrorCode = errorCode;
            Error = error;
        }

        public string Error { get; }
        public WebRtcAudioRecord.AudioRecordStartErrorCode ErrorCode { get; }
    }
}
