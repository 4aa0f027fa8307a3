// Stand-in for the Plugin.AudioRecorder library (not served here). This process has no microphone:
// a recording is silence, written as a 16-bit mono WAV file of the recorded length at
// PreferredSampleRate. AudioInputReceived gives the file path when a recording ends.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Plugin.AudioRecorder
{
    public class AudioRecorderService
    {
        DateTime startedAt;
        string filePath;

        /// <summary>
        /// StopRecordingOnSilence is never read here, so a recording runs until StopRecording or
        /// the timeout. The plugin instead ends a recording after a stretch of silence.
        /// </summary>
        public bool StopRecordingOnSilence { get; set; } = true;
        public bool StopRecordingAfterTimeout { get; set; } = true;
        public TimeSpan TotalAudioTimeout { get; set; } = TimeSpan.FromSeconds(30);
        public int PreferredSampleRate { get; set; } = 44100;

        public bool IsRecording { get; private set; }

        public event EventHandler<string> AudioInputReceived;

        public Task StartRecording()
        {
            filePath = null;
            startedAt = DateTime.UtcNow;
            IsRecording = true;
            if (StopRecordingAfterTimeout)
            {
                var started = startedAt;
                _ = Task.Delay(TotalAudioTimeout).ContinueWith(_ =>
                {
                    if (IsRecording && startedAt == started)
                        StopRecording();
                });
            }
            return Task.CompletedTask;
        }

        /// <summary>Ends the recording; with continueProcessing the file is written and AudioInputReceived raised.</summary>
        public Task StopRecording(bool continueProcessing = true)
        {
            if (!IsRecording)
                return Task.CompletedTask;
            IsRecording = false;
            if (continueProcessing)
            {
                var duration = DateTime.UtcNow - startedAt;
                if (StopRecordingAfterTimeout && duration > TotalAudioTimeout)
                    duration = TotalAudioTimeout;
                filePath = WriteSilence(duration);
                AudioInputReceived?.Invoke(this, filePath);
            }
            return Task.CompletedTask;
        }

        public string GetAudioFilePath() => filePath;

        string WriteSilence(TimeSpan duration)
        {
            var dataLength = (int)(duration.TotalSeconds * PreferredSampleRate) * 2;
            var path = Path.Combine(Path.GetTempPath(), "ARS_recording.wav");
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(new[] { 'R', 'I', 'F', 'F' });
                writer.Write(36 + dataLength);
                writer.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
                writer.Write(16);
                writer.Write((short)1); // PCM
                writer.Write((short)1); // mono
                writer.Write(PreferredSampleRate);
                writer.Write(PreferredSampleRate * 2);
                writer.Write((short)2);
                writer.Write((short)16);
                writer.Write(new[] { 'd', 'a', 't', 'a' });
                writer.Write(dataLength);
                writer.Write(new byte[dataLength]);
            }
            return path;
        }
    }
}
