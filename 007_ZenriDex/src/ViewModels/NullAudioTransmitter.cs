/*
 * Implements the audio transmitter contract with fixed answers, so callers can run with no audio
 * at all. It is never active, uses no transmission method, reports permissions as denied and
 * completes every operation at once.
 */
using System.Threading.Tasks;

namespace ZenriDex.ViewModels
{
    public class NullAudioTransmitter : IAudioTransmitter
    {
        /// <summary>
        /// This event is never raised, because IsActive cannot change.
        /// </summary>
        public event System.EventHandler<System.EventArgs> ActiveChanged;
        public bool IsActive { get { return false; } }
        public AudioTransmissionMethod Method { get { return AudioTransmissionMethod.None; } }

        public Task CancelAsync()
        {
            // no-op
            return Task.CompletedTask;
        }

        public Task<bool> EnsurePermissionsAsync()
        {
            return Task.FromResult(false);
        }

        public Task<bool> HasPermissionsDeniedAsync()
        {
            return Task.FromResult(true);
        }

        public Task StartAsync()
        {
            // no-op
            return Task.CompletedTask;
        }

        public Task StopAsync()
        {
            // no-op
            return Task.CompletedTask;
        }
    }
}
