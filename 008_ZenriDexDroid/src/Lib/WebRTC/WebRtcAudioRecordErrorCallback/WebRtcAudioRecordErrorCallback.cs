/*
 * Turns WebRTC's Java audio-record error callback into C# events. Each native callback raises its
 * matching event with the message, and the start-error event also carries the error code. The
 * class derives from Java.Lang.Object so that the library can hold it as a Java interface
 * implementation.
 */
using System;
using Java.Lang;
using Org.Webrtc.Voiceengine;

namespace ZenriDex.Droid.Lib.WebRTC.WebRtcAudioRecordErrorCallback {
    public class WebRtcAudioRecordErrorCallback : Java.Lang.Object, WebRtcAudioRecord.IWebRtcAudioRecordErrorCallback {
        public event EventHandler<WebRtcAudioRecordErrorEventArgs> WebRtcAudioRecordError;
        public event EventHandler<WebRtcAudioRecordInitErrorEventArgs> WebRtcAudioRecordInitError;
        public event EventHandler<WebRtcAudioRecordStartErrorEventArgs> WebRtcAudioRecordStartError;

        public void OnWebRtcAudioRecordError(string p0) {
            WebRtcAudioRecordError?.Invoke(this, new WebRtcAudioRecordErrorEventArgs(p0));
        }

        public void OnWebRtcAudioRecordInitError(string p0) {
            WebRtcAudioRecordInitError?.Invoke(this, new WebRtcAudioRecordInitErrorEventArgs(p0));
        }

        public void OnWebRtcAudioRecordStartError(WebRtcAudioRecord.AudioRecordStartErrorCode p0, string p1) {
            WebRtcAudioRecordStartError?.Invoke(this, new WebRtcAudioRecordStartErrorEventArgs(p0, p1));
        }
    }
}
