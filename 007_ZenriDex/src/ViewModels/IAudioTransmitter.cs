/*
 * Talk-back audio to a camera (AudioTransmitterBase and its subclasses, NullAudioTransmitter):
 * start, stop or cancel a transmission, and the microphone permission it needs.
 */
using System;
using System.Threading.Tasks;

namespace ZenriDex.ViewModels
{
    public interface IAudioTransmitter
    {
        event EventHandler<EventArgs> ActiveChanged;

        bool IsActive { get; }

        AudioTransmissionMethod Method { get; }

        Task CancelAsync();

        Task<bool> EnsurePermissionsAsync();

        Task<bool> HasPermissionsDeniedAsync();

        Task StartAsync();

        Task StopAsync();
    }
}
