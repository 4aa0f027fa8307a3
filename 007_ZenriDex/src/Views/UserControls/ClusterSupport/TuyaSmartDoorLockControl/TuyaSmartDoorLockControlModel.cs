/*
 * Backs a door-lock control by reading the lock's attributes from an Incap to decide which
 * password features show and whether a remote unlock is pending. Its commands fetch a dynamic
 * password, open the offline or guest password pages, or show the remote-unlock popup. The
 * constructor and UpdateControl both go through Initialize. Initialize may start a one-second
 * timer that rewrites RemainingTime from the stored _endTime until the time passes or a later
 * update stops it.
 */
using ZenriDex.ViewModels.Devices.Tuya;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using static ZenriDex.Helper.Constants;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views.Devices.Tuya;

namespace ZenriDex.Views.UserControls.ClusterSupport.TuyaSmartDoorLockControl
{
    public class TuyaSmartDoorLockControlModel : ControlModelBase
    {
        #region Properties

        /// <summary>
        /// Plain property with no change notification; it is set from the action-command response
        /// and read when the copy dialog is confirmed.
        /// </summary>
        public string DynamicPassword { get; set; }

        public ICommand CreateCommand { get; }

        public ICommand GuestsPasswordCommand { get; }

        public ICommand OneTimeCodeCommand { get; }

        public ICommand TimeLimitedCodeCommand { get; }

        public ICommand RemoteUnlockCommand { get; }

        private bool _isOfflinePasswordsSupported;
        public bool IsOfflinePasswordsSupported
        {
            get => _isOfflinePasswordsSupported;
            set => SetProperty(ref _isOfflinePasswordsSupported, value);
        }

        /// <summary>
        /// Defaults to true so the dynamic password shows before any attribute has been read.
        /// </summary>
        private bool _isDynamicPasswordVisible = true;

        public bool IsDynamicPasswordVisible
        {
            get => _isDynamicPasswordVisible;
            set => SetProperty(ref _isDynamicPasswordVisible, value);
        }

        private bool _hasRemoteUnlockRequested;
        public bool HasRemoteUnlockRequested
        {
            get => _hasRemoteUnlockRequested;
            set => SetProperty(ref _hasRemoteUnlockRequested, value);
        }

        private string _remainingTime;
        public string RemainingTime
        {
            get => _remainingTime;
            set => SetProperty(ref _remainingTime, value);
        }

		#endregion

		#region Private

		/// <summary>
		/// Deadline of the pending remote unlock; each timer tick compares it against the current
		/// time in UTC.
		/// </summary>
		private DateTime? _endTime;

        private string deviceId, endpointId;
        private Incap incap;
        private readonly IDeviceService deviceService;
        private readonly ILogger _logger;
        #endregion

        /// <summary>
        /// The base receives the fixed cluster id FF9B, which later reaches the service call and
        /// the pages through clusterId.
        /// </summary>
        public TuyaSmartDoorLockControlModel(IDeviceService deviceService, string deviceId, string gatewayId, string endpoint, Incap incap) : base("FF9B", endpoint, deviceId, gatewayId)
        {
            this.deviceService = deviceService;
            this.deviceId = deviceId;
            this.endpointId = endpoint;
            this.incap = incap;

            GuestsPasswordCommand = new Command(OnGuestsPasswordClicked);
            CreateCommand = new Command(OnCreateCommandClicked);
            OneTimeCodeCommand = new Command(OnNavigateToOneTimeCode);
            TimeLimitedCodeCommand = new Command(OnNavigateToTimeLimitedCode);
            RemoteUnlockCommand = new Command(OnRemoteUnlock);

            _logger = DependencyService.Get<ILogManager>().GetLog();
            // Runs last so the commands and the logger already exist when attributes are first
            // applied.
            Initialize(incap);
        }

        public override void UpdateControl(Incap incap)
        {
            base.UpdateControl(incap);
            this.incap = incap;

            // Re-applies attributes on every update, so the visibility flags and the countdown
            // follow the latest device state.
            Initialize(incap);
        }

        private void OnRemoteUnlock(object obj)
        {
            // When a remote-unlock popup is already shown, all popups are closed first so a new
            // one does not stack on top of it.
            if (PopupHelper.IsPopupTypeOpen<RemoteUnlockPopupPage>())
            {
                PopupHelper.CloseAllPopups();
            }

            PopupHelper.ShowPopup(new RemoteUnlockPopupPage(deviceId, endpointId, clusterId, incap));
        }

        public void Initialize(Incap incap)
        {
            // A null incap leaves every property unchanged.
            if (incap != null)
            {
                // A missing 0001 falls back to 3: 3 & 2 = 2 shows the dynamic password, while 3 &
                // 4 = 0 hides offline passwords. A value of 6 would enable both.
                int attribute0001 = Helper.Helper.TryGetAttribute<int?>(incap, "0001") ?? 3;
                IsDynamicPasswordVisible = Convert.ToBoolean(attribute0001 & 2);
                IsOfflinePasswordsSupported = Convert.ToBoolean(attribute0001 & 4);

                bool? remoteUnlockRequested = Helper.Helper.TryGetAttribute<bool?>(incap, "0002");
                if (remoteUnlockRequested != null)
                {
                    // The remaining time is evaluated even when the request flag is false; the
                    // countdown starts only when the flag is true and the evaluation succeeds.
                    var (isSuccess, endTime, remainingTime) = Helper.Helper.EvaluateDoorUnlockRemainingTime(incap);

                    if (remoteUnlockRequested.Value && isSuccess)
                    {
                        _endTime = endTime;
                        // Shows the remaining time at once, because the first timer tick arrives
                        // one second later.
                        RemainingTime = Helper.Helper.GetTimeIntervalInShortString(remainingTime);
                        HasRemoteUnlockRequested = true;
                        StartTimer();
                    }
                    else
                    {
                        HasRemoteUnlockRequested = false;
                        StopTimer();
                    }
                }
                else
                {
                    HasRemoteUnlockRequested = false;
                }
            }
        }

        /// <summary>
        /// Keeps a second Device timer from starting when Initialize runs again during a countdown;
        /// the running callback returns this flag to decide whether to repeat.
        /// </summary>
        private bool _continueTimer = false;
        private int _timerGeneration;
        private void StartTimer()
        {
            if (!_continueTimer)
            {
                _continueTimer = true;
                int generation = _timerGeneration;

                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    if (_endTime == null || generation != _timerGeneration)
                    {
                        // A cleared deadline ends the callback without touching RemainingTime.
                        return false;
                    }

                    // Example: an end time 90 seconds ahead gives 90 seconds remaining on this
                    // tick.
                    TimeSpan remaining = _endTime.Value.ToUniversalTime() - DateTime.UtcNow;

                    // Anything under one second is clamped to zero and StopTimer clears the flag,
                    // so this tick writes the zero text and then returns false, ending the timer.
                    if (remaining < TimeSpan.FromSeconds(1))
                    {
                        remaining = TimeSpan.FromSeconds(0);
                        StopTimer();
                    }

                    RemainingTime = Helper.Helper.GetTimeIntervalInShortString(remaining);

                    return _continueTimer;
                });
            }
        }

        private void StopTimer()
        {
            // Does not cancel the Device timer directly; the next tick reads the flag and returns
            // false.
            _continueTimer = false;
            _timerGeneration++;
        }

        private void OnNavigateToTimeLimitedCode(object obj)
        {
            // Both offline pages share OfflinePasswordsPage and differ only in the password type
            // and the localized title.
            Helper.Helper.NavigatePage(new OfflinePasswordsPage(deviceId, endpointId, clusterId, OfflinePasswordType.TimeLimited)
            {
                Title = Helper.Helper.GetLocalizedString("tuya_door_lock_time_limite_passwords_title")
            });
        }

        private void OnNavigateToOneTimeCode(object obj)
        {
            Helper.Helper.NavigatePage(new OfflinePasswordsPage(deviceId, endpointId, clusterId, OfflinePasswordType.OneTime)
            {
                Title = Helper.Helper.GetLocalizedString("tuya_door_lock_one_time_passwords_title")
            });
        }

        private void OnCreateCommandClicked(object obj)
        {
            SendActionCommandResponse response = null;

            try
            {
                // The request runs on a background task that is not awaited, so the dialog below
                // opens while the fetch is still in flight.
                DynamicPassword = null;
                Task.Run(async () =>
                {
                    try
                    {
                    // Action 05 is sent on this control's cluster; a null response or null data
                    // leaves DynamicPassword as it was.
                    response = await deviceService.SendActionCommand(deviceId, endpointId, clusterId, "05");

                    if (response != null && response.data != null)
                    {
                        DynamicPassword = JObject.Parse(response.data).Value<string>("dynamic_password");

                        // Publishes the password under DYNAMIC_ALERT_TEXT so subscribers receive
                        // the new value.
                        MessagingCenter.Send<object, string>(this, Messages.DYNAMIC_ALERT_TEXT, DynamicPassword);
                    }
                    }
                    catch (Exception exception)
                    {
                        _logger.Error($"{nameof(TuyaSmartDoorLockControlModel)} {nameof(OnCreateCommandClicked)}{exception.Message}", LogsToWrite.ViewmodeLogs, nameof(OnCreateCommandClicked));
                    }
                });

                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (await Helper.Helper.ShowConfirmDialog("tuya_door_lock_dynamic_password_alert_title", "indicator_message", "tuya_door_lock_dynamic_password_copy_button", "cancel", false, false))
                    {
                        // Copies only if a password has arrived by the time the user confirms;
                        // otherwise confirming does nothing.
                        if (!string.IsNullOrEmpty(DynamicPassword))
                        {
                            await Clipboard.SetTextAsync(DynamicPassword);
                            Helper.Helper.ShowToast("tuya_door_lock_dynamic_password_copy_message");
                        }
                    }
                });
            }
            catch (Exception exception)
            {
                _logger.Error($"{nameof(TuyaSmartDoorLockControlModel)} {nameof(OnCreateCommandClicked)}{exception.Message}", LogsToWrite.ViewmodeLogs, nameof(OnCreateCommandClicked));
            }
        }

        private void OnGuestsPasswordClicked(object obj)
        {
            // The guest password list page is keyed by the same device, endpoint and cluster as
            // this control.
            Helper.Helper.NavigatePage(new GuestsPasswordListPage(deviceId, endpointId, clusterId));
        }
    }
}
