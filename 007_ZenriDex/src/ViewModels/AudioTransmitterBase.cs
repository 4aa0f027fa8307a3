using Xamarin.Essentials;
using ZenriDex.Helper;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.ViewModels
{
    /// <summary>
    /// Abstract base implementation of the <see cref="IAudioTransmitter"/> that supports the user to record audio.
    /// </summary>
    public abstract class AudioTransmitterBase : IAudioTransmitter
    {
        /// <summary>
        /// Field that holds the current state of the pressed record button.
        /// Values can be: 0 is idle, 1 is running, 2 is stopping.
        /// </summary>
        protected int state = TransmissionState.Inactive;

        public abstract event EventHandler<EventArgs> ActiveChanged;

        /// <summary>
        /// Gets a <see cref="bool"/> value indicating whether this instance is in running state or not.
        /// </summary>
        public bool IsActive => state != TransmissionState.Inactive;

        /// <summary>
        /// Gets the transmission method that is used by the implementation.
        /// </summary>
        public abstract AudioTransmissionMethod Method { get; }

        public async Task CancelAsync()
        {
            if (Interlocked.CompareExchange(ref state, 2, 1) == 1)
            {
                await HandleCancelAsync();
            }
        }

        public async Task<bool> EnsurePermissionsAsync()
        {
            var permissions = new Permissions.Microphone();
            var body = string.Format(Helper.Helper.GetLocalizedString(
                    $"microphone_{(Device.RuntimePlatform == Device.iOS ? "ios" : "android")}_msg"), App.AppName);
            return await Helper.Helper.RequestPermissionsAsync(permissions, "microphone_dialog_title", body,
                "microphone_dialog_open_settings", "microphone_dialog_cancel", defaultValue: false);
        }

        /// <summary>
        /// Check if permisions is denied.
        /// </summary>
        /// <returns></returns>
        public async Task<bool> HasPermissionsDeniedAsync()
        {
            return await Permissions.CheckStatusAsync<Permissions.Microphone>() != PermissionStatus.Granted;
        }

        public async Task StartAsync()
        {
            
            if (Interlocked.CompareExchange(ref state, 1, TransmissionState.Inactive) == TransmissionState.Inactive)
            {
                var granted = await EnsurePermissionsAsync();
                if (!granted || Volatile.Read(ref state) != 1)
                {
                    state = TransmissionState.Inactive;
                    return;
                }
                await HandleStartAsync();
            }
        }

        public async Task StopAsync()
        {
            if (Interlocked.CompareExchange(ref state, 2, 1) == 1)
            {
                await HandleStopAsync();
            }
        }

        /// <summary>
        /// Async method to handle the cancel state of transmitter.
        /// </summary>
        /// <returns>Task object.</returns>
        public abstract Task HandleCancelAsync();

        /// <summary>
        /// Async method to start the transmitter.
        /// </summary>
        /// <returns>Task object.</returns>
        public abstract Task HandleStartAsync();

        /// <summary>
        /// Async method to stop the transmitter.
        /// </summary>
        /// <returns>Task object.</returns>
        public abstract Task HandleStopAsync();
    }
}
