/*
 * Backs the popup that answers a door lock's remote unlock request: it counts down the time the
 * request has left (attribute 0003 of the lock's incap) and sends the answer, open or not, as
 * command 01 of the lock's cluster. A sent answer closes the popup; the lock's report then clears
 * the request on the device page.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    /// <summary>
    /// View model of the remote unlock popup. The request's end time is fixed once in the
    /// constructor, and each timer tick works out the remaining time from it instead of counting
    /// down. Because of this, late ticks do not make the shown time drift.
    /// </summary>
    public class RemoteUnlockPopupPageViewModel : ViewModelBase
    {
        private readonly string deviceId;
        private readonly string endpointId;
        private readonly string clusterId;
        private readonly IDeviceService _deviceService;
        /// <summary>
        /// End of the request window. It is compared with DateTime.UtcNow on each tick.
        /// </summary>
        private readonly DateTime _endTime;
        /// <summary>
        /// Set true on activation. It becomes false on deactivation or when the countdown reaches
        /// zero. The timer callback returns this flag, and a false return stops Device.StartTimer.
        /// </summary>
        private bool _continueTimer;
        private string _remainingTime;
        private string _deviceName;

        public RemoteUnlockPopupPageViewModel(string deviceId, string endpointId, string clusterId, Incap incap)
        {
            this.deviceId = deviceId;
            this.endpointId = endpointId;
            this.clusterId = clusterId;
            _deviceService = DependencyService.Get<IDeviceService>();

            UnlockCommand = new Command(() => SendAnswer(true));
            RejectCommand = new Command(() => SendAnswer(false));
            // Closing this way sends no answer to the lock.
            CloseCommand = new Command(() => PopupHelper.ClosePopup<RemoteUnlockPopupPage>());

            // DeviceName stays null when the service does not know the device.
            DeviceName = _deviceService.GetDevice(deviceId)?.name;
            // Only the end time and the remaining time of the tuple are used. The text is set here
            // so the popup shows a value before the first tick, one second later.
            var (_, endTime, remainingTime) = Helper.Helper.EvaluateDoorUnlockRemainingTime(incap);
            _endTime = endTime;
            RemainingTime = Helper.Helper.GetTimeIntervalInShortString(remainingTime);
        }

        public ICommand UnlockCommand { get; }

        public ICommand RejectCommand { get; }

        public ICommand CloseCommand { get; }

        public string DeviceName
        {
            get => _deviceName;
            set => SetProperty(ref _deviceName, value);
        }

        public string RemainingTime
        {
            get => _remainingTime;
            set => SetProperty(ref _remainingTime, value);
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);

            _continueTimer = true;
            // Device.StartTimer calls the callback every second on the UI thread until it returns
            // false.
            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                var remaining = _endTime - DateTime.UtcNow;
                // Less than one second left counts as expired. For example, 0.6 s remaining shows
                // zero and stops the timer.
                if (remaining < TimeSpan.FromSeconds(1))
                {
                    remaining = TimeSpan.Zero;
                    _continueTimer = false;
                }
                RemainingTime = Helper.Helper.GetTimeIntervalInShortString(remaining);
                return _continueTimer;
            });
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            // Clearing the flag stops the timer at its next tick.
            _continueTimer = false;
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }

        private async void SendAnswer(bool open)
        {
            try
            {
                DisplayIndicator(Helper.Helper.GetLocalizedString(StringResources.indicator_message));
                // Command 01 carries a RemoteUnlockValueData body: open is true for unlock and
                // false for reject.
                var result = await _deviceService.SendActionCommand(deviceId, endpointId, clusterId, "01",
                    new RemoteUnlockValueData { open = open });
                HideIndicator();
                // On a failed answer the popup stays open, so the user can answer again while time
                // remains.
                if (!string.Equals(result?.status, "ok"))
                {
                    ShowToast(Helper.Helper.GetLocalizedString("tuya_door_lock_remote_unlock_error_message"), ToastLength.Short,
                        Helper.Helper.GetLocalizedString(StringResources.toast_button_ok));
                    return;
                }
                // Only a successful answer closes the popup.
                await PopupHelper.ClosePopup<RemoteUnlockPopupPage>();
            }
            catch (Exception)
            {
                HideIndicator();
                ShowToast(Helper.Helper.GetLocalizedString("tuya_door_lock_remote_unlock_error_message"), ToastLength.Short,
                    Helper.Helper.GetLocalizedString(StringResources.toast_button_ok));
            }
        }
    }

    /// <summary>
    /// Request body of the remote unlock answer: whether the lock opens.
    /// </summary>
    public class RemoteUnlockValueData
    {
        public bool open { get; set; }
    }
}
