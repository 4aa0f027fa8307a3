/*
 * View model of the pop-up that replaces a failed Z-Wave node. Opening it sends the replace
 * request for the device (IDeviceService.ReplaceDeviceAsync); the message shows the gateway's
 * answer, and cancel closes the pop-up.
 */
using System;
using System.Windows.Input;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using ZenriDex.Data.Device;

namespace ZenriDex.ViewModels.Devices
{
    /// <summary>
    /// View model of the Z-Wave replace pop-up. The replace request is sent each time the page
    /// becomes active, not from a button; the only command closes the pop-up.
    /// </summary>
    public class ZwaveReplaceDevicePageViewModel : ViewModelBase
    {
        private readonly string deviceId;
        private readonly IDeviceService deviceService;

        public ZwaveReplaceDevicePageViewModel(string deviceId)
        {
            this.deviceId = deviceId;
            deviceService = DependencyService.Get<IDeviceService>();
            CancelLabelClickedCommand = new Command(ClosePopUp);
        }

        public ICommand CancelLabelClickedCommand { get; }

        private string replaceDeviceMessage;
        public string ReplaceDeviceMessage
        {
            get => replaceDeviceMessage;
            set => SetProperty(ref replaceDeviceMessage, value);
        }

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // The confirm text is shown while the request is pending, and then the outcome message
            // replaces it.
            ReplaceDeviceMessage = Helper.Helper.GetLocalizedString("z_wave_replace_device_confirm");
            try
            {
                var response = await deviceService.ReplaceDeviceAsync(deviceId);
                // Only status "ok" shows the success message. A null response or any other status
                // shows the error message.
                ReplaceDeviceMessage = Helper.Helper.GetLocalizedString(string.Equals(response?.status, "ok")
                    ? "z_wave_device_replace_status_ok_message" : "z_wave_device_replace_error_message");
            }
            catch (TimeoutException)
            {
                // A timeout gets its own message. This clause comes before the general Exception
                // clause, because C# does not allow a general catch ahead of a more specific one.
                ReplaceDeviceMessage = Helper.Helper.GetLocalizedString("z_wave_device_replace_timeout_message");
            }
            catch (Exception e)
            {
                // Any other failure is logged with its message and shown as the general error.
                Helper.Helper.Error($"Replacing the device failed: {e.Message}", PlatformInterfaces.LogsToWrite.ViewmodeLogs);
                ReplaceDeviceMessage = Helper.Helper.GetLocalizedString("z_wave_device_replace_error_message");
            }
        }

        private void ClosePopUp()
        {
            // PopAllPopupAsync from Rg.Plugins.Popup removes all open popups, not only this one.
            // It runs on the main thread.
            Device.BeginInvokeOnMainThread(async () => await Application.Current.MainPage.Navigation.PopAllPopupAsync());
        }
    }
}
