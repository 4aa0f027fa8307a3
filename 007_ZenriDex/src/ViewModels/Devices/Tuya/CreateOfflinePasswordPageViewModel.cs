/*
 * Lets the user choose a validity window for an offline lock passcode, has the device service
 * generate the passcode, then optionally renames it. The constructor stores the device, endpoint,
 * passcode type and optional overlap time and binds the commands. Each time the page becomes
 * active, PopulateUI seeds hour-aligned defaults and a masked placeholder. Date pickers set only
 * the day and time pickers set only the hour, and generation merges the two, checks their order
 * and sends UTC times. The returned id and name are kept so that saving sends a rename only when
 * the name has changed, then returns to the device details page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.Models.Responses;
using ZenriDex.Views;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    public class CreateOfflinePasswordPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Both are filled from the generation response: OnSavePasswordClicked uses _passwordId as
        /// the id to rename and compares Name with _previousName to decide whether a rename is sent
        /// at all.
        /// </summary>
        private string _passwordId;
        private string _previousName;
        private string deviceId;
        private string endpointId;
        /// <summary>
        /// Decides the default window length in PopulateUI, the info and button texts, the success
        /// toast and the type value sent to the device.
        /// </summary>
        private OfflinePasswordType _passwordType;
        private IDeviceService _deviceService;
        /// <summary>
        /// When given, the defaults start from this moment (converted to local time) instead of
        /// now, and it is passed to both calendar pickers.
        /// </summary>
        private DateTime? _overlapDateTime;
        private bool _isPasswordGenerated;
        private string deviceName;
        private DateTime validFrom;
        private DateTime validTo;
        private TimeSpan validFromTime;
        private TimeSpan validToTime;
        private string validFromTimeText;
        private string validToTimeText;
        private string _passcode;
        private bool _isValid;
        private string _passwordInfoText;
        private string _addPasswordText;

        public bool IsOneTimePassword => _passwordType == OfflinePasswordType.OneTime;

        public CreateOfflinePasswordPageViewModel(string deviceId,
            string endpointId,
            OfflinePasswordType passwordType,
            DateTime? overlapDateTime = null)
        {
            this.deviceId = deviceId;
            this.endpointId = endpointId;
            this._passwordType = passwordType;
            this._overlapDateTime = overlapDateTime;
            this._deviceService = DependencyService.Get<IDeviceService>();

            ValidFromDateCommand = new Command(OnValidFromDateClicked);
            ValidFromTimeCommand = new Command(OnValidFromTimeClicked);
            ValidToDateCommand = new Command(OnValidToDateClicked);
            ValidToTimeCommand = new Command(OnValidToTimeClicked);
            CopyPasswordCommand = new Command(OnCopyPasswordClicked);
            OnSavePasswordCommand = new Command(OnSavePasswordClicked);
            OnGeneratePasswordCommand = new Command(OnGeneratePasswordClicked);
        }

        /// <summary>
        /// PopulateUI runs on every activation, so coming back to the page overwrites the shown
        /// dates, times and passcode with fresh defaults.
        /// </summary>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);

            PopulateUI();
        }

        private string _name = string.Empty;

        private void OnCopyPasswordClicked(object obj)
        {
            // Only an all-digit passcode is copied, so the asterisk placeholder shown before
            // generation is never put on the clipboard.
            if (Passcode.All(char.IsDigit))
            {
                // The clipboard write and the toast are marshalled to the main thread.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Clipboard.SetTextAsync(Passcode);
                    Helper.Helper.ShowToast(StringResources.tuya_door_lock_offline_passwords_copied);
                });
            }
        }

        private async void OnValidToTimeClicked(object obj)
        {
            var title =
                Helper.Helper.GetLocalizedString(StringResources.tuya_door_lock_offline_passwords_expiration_time);
            // The picker follows the system's 12- or 24-hour setting.
            var timeType = Helper.Helper.IsSystemIn12HourFormat() ? TimeInputType.Time12Hours : TimeInputType.Time24Hours;
            var result =
                await BottomSheetControl.DisplayBottomSheet(new TimePickerPresenter(title, ValidToTime, timeType));
            // Any result that is not a TimeSpan leaves the time unchanged.
            if (result is TimeSpan time)
            {
                ValidToTime = time;
            }
        }

        private async void OnValidToDateClicked(object obj)
        {
            var result = await BottomSheetControl.DisplayBottomSheet(new CalendarPresenter(
                Helper.Helper
                    .GetLocalizedString(StringResources.tuya_door_lock_offline_passwords_expiration_time), ValidTo,
                _overlapDateTime));
            if (result is DateTime date)
            {
                // Only the day is kept here; the hour is taken from ValidToTime when the passcode
                // is generated.
                ValidTo = date.Date;
            }
        }

        private async void OnValidFromTimeClicked(object obj)
        {
            var title =
                Helper.Helper.GetLocalizedString(StringResources.tuya_door_lock_offline_passwords_effective_time);
            var timeType = Helper.Helper.IsSystemIn12HourFormat() ? TimeInputType.Time12Hours : TimeInputType.Time24Hours;
            var result =
                await BottomSheetControl.DisplayBottomSheet(new TimePickerPresenter(title, ValidFromTime, timeType));
            if (result is TimeSpan time)
            {
                ValidFromTime = time;
            }
        }

        private async void OnValidFromDateClicked(object obj)
        {
            var result = await BottomSheetControl.DisplayBottomSheet(new CalendarPresenter(
                Helper.Helper
                    .GetLocalizedString(StringResources.tuya_door_lock_offline_passwords_effective_time), ValidFrom,
                _overlapDateTime));
            if (result is DateTime date)
            {
                ValidFrom = date.Date;
            }
        }

        public bool IsPasswordGenerated
        {
            get => _isPasswordGenerated;
            set => SetProperty(ref _isPasswordGenerated, value);
        }

        public string DeviceName
        {
            get => deviceName;
            set => SetProperty(ref deviceName, value);
        }

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public DateTime ValidFrom
        {
            get => validFrom;
            set =>
                SetProperty(ref validFrom, value);
        }

        public DateTime ValidTo
        {
            get => validTo;
            set => SetProperty(ref validTo, value);
        }

        public TimeSpan ValidFromTime
        {
            get => validFromTime;
            set
            {
                // Minutes and seconds are dropped, so only whole hours are stored, e.g. 14:37:20
                // becomes 14:00:20 and then 14:00:00.
                var fromTimeValue = default(DateTime).Add(value);
                fromTimeValue = fromTimeValue.AddMinutes(-fromTimeValue.Minute);
                fromTimeValue = fromTimeValue.AddSeconds(-fromTimeValue.Second);

                // The display text uses the app's short time format and is set before the stored
                // value changes.
                ValidFromTimeText = fromTimeValue.ToString(Helper.Helper.ToShortTimeFormat());
                SetProperty(ref validFromTime, fromTimeValue.TimeOfDay);
            }
        }

        public TimeSpan ValidToTime
        {
            get => validToTime;
            set
            {
                // Same hour truncation as ValidFromTime, e.g. 18:05:40 is stored as 18:00:00.
                var toTimeValue = default(DateTime).Add(value);
                toTimeValue = toTimeValue.AddMinutes(-toTimeValue.Minute);
                toTimeValue = toTimeValue.AddSeconds(-toTimeValue.Second);

                ValidToTimeText = toTimeValue.ToString(Helper.Helper.ToShortTimeFormat());
                SetProperty(ref validToTime, toTimeValue.TimeOfDay);
            }
        }

        public string ValidFromTimeText
        {
            get => validFromTimeText;
            set => SetProperty(ref validFromTimeText, value);
        }

        public string ValidToTimeText
        {
            get => validToTimeText;
            set => SetProperty(ref validToTimeText, value);
        }

        public string Passcode
        {
            get => _passcode;
            set
            {
                SetProperty(ref _passcode, value);
                // Any non-empty value counts as valid, including the eight-asterisk placeholder.
                IsValid = !string.IsNullOrEmpty(value);
            }
        }

        public bool IsValid
        {
            get => _isValid;
            set => SetProperty(ref _isValid, value);
        }

        public string PasswordInfoText
        {
            get => _passwordInfoText;
            set => SetProperty(ref _passwordInfoText, value);
        }

        public string AddPasswordText
        {
            get => _addPasswordText;
            set => SetProperty(ref _addPasswordText, value);
        }

        public ICommand ValidToDateCommand { get; }

        public ICommand ValidToTimeCommand { get; }

        public ICommand ValidFromDateCommand { get; }

        public ICommand ValidFromTimeCommand { get; }

        public ICommand CopyPasswordCommand { get; }

        public ICommand OnSavePasswordCommand { get; }

        public ICommand OnGeneratePasswordCommand { get; }


        void PopulateUI()
        {
            var device = _deviceService.GetDevice(deviceId);
            DeviceName = device?.name;
            var dateTime = _overlapDateTime?.ToLocalTime() ?? DateTime.Now;
            // Starts the window at the top of the hour, e.g. 09:42:15 becomes 09:00:15 and then
            // 09:00:00.
            ValidFrom = (dateTime.AddMinutes(-dateTime.Minute)).AddSeconds(-dateTime.Second).ToLocalTime();

            // One-time passcodes default to a five-hour window and all other types to one hour,
            // e.g. 09:00 to 14:00 or 09:00 to 10:00.
            ValidTo = ValidFrom.AddHours(IsOneTimePassword ? 5 : 1);
            // The time fields are filled from the dates so the pickers start at the default hours;
            // the setters truncate them again.
            ValidFromTime = ValidFrom.TimeOfDay;
            ValidToTime = ValidTo.TimeOfDay;

            // Eight asterisks stand in for the passcode until generation succeeds.
            Passcode = new string('*', 8);

            if (_passwordType == OfflinePasswordType.OneTime)
            {
                PasswordInfoText = Helper.Helper.GetLocalizedString(StringResources.tuya_door_lock_one_time_password_info);
                AddPasswordText = Helper.Helper.GetLocalizedString(StringResources.tuya_door_lock_add_one_time_password);
            }
            else
            {
                PasswordInfoText = Helper.Helper.GetLocalizedString(StringResources.tuya_door_lock_temporary_password_info);
                AddPasswordText = Helper.Helper.GetLocalizedString(StringResources.tuya_door_lock_add_time_limited_password);
            }
        }

        void OnGeneratePasswordClicked(object obj)
        {
            // Merges each picked day with its picked hour, replacing whatever time of day the date
            // held.
            ValidFrom = ValidFrom.Date.Add(ValidFromTime);
            ValidTo = ValidTo.Date.Add(ValidToTime);

            // Trims again so both ends are exact hours before they are compared and sent.
            ValidFrom = ValidFrom.AddMinutes(-ValidFrom.Minute).AddSeconds(-ValidFrom.Second);
            ValidTo = ValidTo.AddMinutes(-ValidTo.Minute).AddSeconds(-ValidTo.Second);

            // An end equal to the start is also rejected, e.g. 10 March 09:00 to 10 March 09:00
            // shows the error and sends nothing.
            if (ValidTo <= ValidFrom)
            {
                ShowToast(Helper.Helper.GetLocalizedString(
                        StringResources.tuya_door_lock_guest_password_valid_to_error_message), ToastLength.Short,
                    Helper.Helper.GetLocalizedString(StringResources.toast_button_ok));
                return;
            }

            // The request runs on a background task; any exception on the way shows the create
            // error toast and hides the indicator.
            Task.Run(async () =>
            {
                try
                {
                    DisplayIndicator(Helper.Helper.GetLocalizedString(StringResources.indicator_message));
                    // Times go out in UTC, and the type is the enum's numeric value.
                    var passwordData = new OfflinePasswordValueData
                    {
                        name = Name,
                        activation_time = ValidFrom.ToUniversalTime(),
                        expiration_time = ValidTo.ToUniversalTime(),
                        type = (byte) _passwordType
                    };

                    // Generation sends command type 06 to FF9B; the rename in
                    // OnSavePasswordClicked sends 0A to the same code.
                    var commandType = "06";
                    var result = await _deviceService.SendActionCommand(deviceId, endpointId, "FF9B",
                        commandType, passwordData);
                    
                    HideIndicator();
                    // A status other than "ok" leaves the placeholder passcode, the stored id and
                    // IsPasswordGenerated untouched.
                    if (!string.Equals(result.status, "ok"))
                    {
                        ShowToast(
                            Helper.Helper.GetLocalizedString(StringResources
                                .tuya_door_lock_offline_password_create_error_message),
                            ToastLength.Short,
                            Helper.Helper.GetLocalizedString(StringResources.toast_button_ok));
                        return;
                    }

                    // The response data is read as OfflinePasswordData; its id is the one used
                    // later for renaming.
                    var response = Newtonsoft.Json.JsonConvert.DeserializeObject<OfflinePasswordData>(result?.data);
                    _passwordId = response.id;
                    ShowToast(
                        Helper.Helper.GetLocalizedString(_passwordType == OfflinePasswordType.OneTime
                            ? StringResources.tuya_door_lock_one_time_password_obtained
                            : StringResources.tuya_door_lock_time_limited_password_obtained),
                        ToastLength.Short,
                        Helper.Helper.GetLocalizedString(StringResources.toast_button_ok));
                    // Keeping the returned name means saving without editing the name sends no
                    // rename.
                    _previousName = response.name;
                    // Setting the real passcode here is what makes the copy command work, because
                    // it is all digits.
                    Passcode = response.pwd;
                    IsPasswordGenerated = true;
                }
                catch (Exception)
                {
                    ShowToast(
                        Helper.Helper.GetLocalizedString(StringResources
                            .tuya_door_lock_offline_password_create_error_message),
                        ToastLength.Short,
                        Helper.Helper.GetLocalizedString(StringResources.toast_button_ok));
                    HideIndicator();
                }
            });
        }

        void OnSavePasswordClicked(object obj)
        {
            // An empty or null name blocks saving before any request is sent.
            if (string.IsNullOrEmpty(Name))
            {
                ShowToast(
                    Helper.Helper.GetLocalizedString(StringResources
                        .tuya_door_lock_guest_password_name_error_message),
                    ToastLength.Short,
                    Helper.Helper.GetLocalizedString(StringResources.toast_button_ok));
                return;
            }

            Task.Run(async () =>
            {
                try
                {
                    // The comparison is case-sensitive, so changing only the letter case still
                    // sends a rename.
                    if (!string.Equals(Name, _previousName))
                    {
                        DisplayIndicator(Helper.Helper.GetLocalizedString(StringResources.indicator_message));
                        var passwordData = new RenameOfflinePassword {name = Name, id = _passwordId};
                        var commandType = "0A";
                        var result = await _deviceService.SendActionCommand(deviceId, endpointId, "FF9B",
                            commandType, passwordData);
                        HideIndicator();
                        if (!string.Equals(result?.status, "ok"))
                        {
                            ShowToast(
                                Helper.Helper.GetLocalizedString(StringResources
                                    .tuya_door_lock_offline_password_create_error_message),
                                ToastLength.Short,
                                Helper.Helper.GetLocalizedString(StringResources.toast_button_ok));
                            return;
                        }
                    }

                    // Reached whether or not a rename was sent, once the rename call returns
                    // an "ok" status without an exception.
                    Helper.Helper.PopToPage(typeof(DeviceDetailsPage));
                }
                catch (Exception)
                {
                    ShowToast(
                        Helper.Helper.GetLocalizedString(StringResources
                            .tuya_door_lock_offline_password_create_error_message),
                        ToastLength.Short,
                        Helper.Helper.GetLocalizedString(StringResources.toast_button_ok));
                    HideIndicator();
                }
            });
        }
    }

    /// <summary>
    /// Request body for generation: the name, UTC start and end, and the numeric passcode type.
    /// </summary>
    public class OfflinePasswordValueData
    {
        public string name { get; set; }
        public DateTime activation_time { get; set; }
        public DateTime expiration_time { get; set; }

        public int type { get; set; }
    }

    /// <summary>
    /// Request body for renaming a generated passcode, identified by the id from the generation
    /// response.
    /// </summary>
    public class RenameOfflinePassword
    {
        public string id { get; set; }
        public string name { get; set; }
    }
}
