/*
 * Creates a guest password of a door lock, or edits or removes one from the guest password list.
 * The guest's name, the window the password opens the lock in (a day and a time of day for each
 * end) and the seven-digit password picked in GuestPasswordSetPasswordPopupPage are sent to the
 * lock's cluster with command 03, with the password's id when an existing one is edited; the
 * password itself is only sent when one was picked on this page. Removing sends command 04 with
 * the id. Both return to the list once the lock's cluster answers "ok".
 */
using System;
using System.Windows.Input;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    /// <summary>
    /// Dates and times are edited separately and joined again on save; the password comes from a
    /// popup, and save and remove each go through SendActionCommand with a wait indicator.
    /// </summary>
    public class CreateGuestPasswordPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Together with endpointId, identifies the lock endpoint that every command is sent to.
        /// </summary>
        private readonly string deviceId;
        private readonly string endpointId;
        /// <summary>
        /// Null for a new guest password; otherwise the listed password being edited.
        /// </summary>
        private readonly GuestPasswordPageModel _guestPassword;
        private readonly IDeviceService _deviceService;
        /// <summary>
        /// Display only; it is not part of the request sent to the lock.
        /// </summary>
        private string _deviceName;
        private string _guestName;
        /// <summary>
        /// These hold only a date, with the time of day kept in _validFromTime and _validToTime;
        /// save joins each pair back together.
        /// </summary>
        private DateTime _validFrom;
        private DateTime _validTo;
        private TimeSpan _validFromTime;
        private TimeSpan _validToTime;
        /// <summary>
        /// Formatted copies of the two times, kept up to date by the time setters.
        /// </summary>
        private string _validFromTimeText;
        private string _validToTimeText;
        private string _password;

        public CreateGuestPasswordPageViewModel(string deviceId, string endpointId, GuestPasswordPageModel guestPasswordPageModel)
        {
            this.deviceId = deviceId;
            this.endpointId = endpointId;
            _guestPassword = guestPasswordPageModel;
            _deviceService = DependencyService.Get<IDeviceService>();

            ValidFromDateCommand = new Command(OnValidFromDateClicked);
            ValidFromTimeCommand = new Command(OnValidFromTimeClicked);
            ValidToDateCommand = new Command(OnValidToDateClicked);
            ValidToTimeCommand = new Command(OnValidToTimeClicked);
            SelectPasswordCommand = new Command(OnSelectPasswordClicked);
            CopyPasswordCommand = new Command(OnCopyPasswordClicked);
            OnSaveGuestPasswordCommand = new Command(OnSaveGuestPasswordClicked);
            RemoveGuestPasswordCommand = new Command(OnRemoveGuestPasswordClicked);

            // Null when the service finds no device for this id.
            DeviceName = _deviceService.GetDevice(deviceId)?.name;
            // A new password starts at the current hour and lasts a day.
            var now = DateTime.Now;
            // For a new password, a current time of 14:37 gives 14:00 today, valid until 14:00
            // tomorrow. An edited one converts its stored times to local time.
            var validFrom = _guestPassword?.effective_time.ToLocalTime() ?? now.Date.AddHours(now.Hour);
            var validTo = _guestPassword?.invalid_time.ToLocalTime() ?? validFrom.AddDays(1);
            GuestName = _guestPassword?.Name;
            // Each end is split into its date and its time of day, because the pickers edit them
            // separately.
            ValidFrom = validFrom.Date;
            ValidFromTime = validFrom.TimeOfDay;
            ValidTo = validTo.Date;
            ValidToTime = validTo.TimeOfDay;
        }

        public ICommand ValidFromDateCommand { get; }

        public ICommand ValidFromTimeCommand { get; }

        public ICommand ValidToDateCommand { get; }

        public ICommand ValidToTimeCommand { get; }

        public ICommand SelectPasswordCommand { get; }

        public ICommand CopyPasswordCommand { get; }

        public ICommand OnSaveGuestPasswordCommand { get; }

        public ICommand RemoveGuestPasswordCommand { get; }

        /// <summary>
        /// Only an existing password, being edited, can be removed.
        /// </summary>
        public bool RemoveButtonVisible => _guestPassword != null;

        public string DeviceName
        {
            get => _deviceName;
            set => SetProperty(ref _deviceName, value);
        }

        public string GuestName
        {
            get => _guestName;
            set => SetProperty(ref _guestName, value);
        }

        public DateTime ValidFrom
        {
            get => _validFrom;
            set => SetProperty(ref _validFrom, value);
        }

        public DateTime ValidTo
        {
            get => _validTo;
            set => SetProperty(ref _validTo, value);
        }

        public TimeSpan ValidFromTime
        {
            get => _validFromTime;
            set
            {
                // The text is built from today plus the time, in the app's short time format, and
                // it is set before the time itself changes.
                ValidFromTimeText = DateTime.Today.Add(value).ToString(Helper.Helper.ToShortTimeFormat());
                SetProperty(ref _validFromTime, value);
            }
        }

        public TimeSpan ValidToTime
        {
            get => _validToTime;
            set
            {
                // Same formatting as ValidFromTime, for the end time.
                ValidToTimeText = DateTime.Today.Add(value).ToString(Helper.Helper.ToShortTimeFormat());
                SetProperty(ref _validToTime, value);
            }
        }

        public string ValidFromTimeText
        {
            get => _validFromTimeText;
            set => SetProperty(ref _validFromTimeText, value);
        }

        public string ValidToTimeText
        {
            get => _validToTimeText;
            set => SetProperty(ref _validToTimeText, value);
        }

        /// <summary>
        /// The password picked on this page; the lock never sends an existing one back, so an
        /// edited password starts without one.
        /// </summary>
        public string Password
        {
            get => _password;
            set
            {
                SetProperty(ref _password, value);
                // The text, the copy state and the hint all depend on Password, so their changes
                // are raised here.
                OnPropertyChanged(nameof(PasswordText));
                OnPropertyChanged(nameof(IsCopyPasswordEnabled));
                OnPropertyChanged(nameof(IsPasswordHintVisible));
            }
        }

        /// <summary>
        /// Seven asterisks stand in for a password not picked yet.
        /// </summary>
        public string PasswordText => string.IsNullOrEmpty(Password) ? new string('*', 7) : Password;

        /// <summary>
        /// Copying needs a password picked on this page.
        /// </summary>
        public bool IsCopyPasswordEnabled => !string.IsNullOrEmpty(Password);

        /// <summary>
        /// The hint shows while no password has been picked.
        /// </summary>
        public bool IsPasswordHintVisible => string.IsNullOrEmpty(Password);

        private async void OnValidFromDateClicked(object obj)
        {
            // The calendar opens at the current start date; any result that is not a DateTime,
            // such as a dismissed sheet, leaves the date unchanged.
            var result = await BottomSheetControl.DisplayBottomSheet(new CalendarPresenter(
                Helper.Helper.GetLocalizedString("tuya_door_lock_valid_from"), ValidFrom));
            if (result is DateTime date)
            {
                // Drops any time part, so the time of day lives only in ValidFromTime.
                ValidFrom = date.Date;
            }
        }

        private async void OnValidFromTimeClicked(object obj)
        {
            // The picker follows the system's 12 or 24-hour setting.
            var timeType = Helper.Helper.IsSystemIn12HourFormat() ? TimeInputType.Time12Hours : TimeInputType.Time24Hours;
            var result = await BottomSheetControl.DisplayBottomSheet(new TimePickerPresenter(
                Helper.Helper.GetLocalizedString("tuya_door_lock_valid_from"), ValidFromTime, timeType));
            if (result is TimeSpan time)
            {
                ValidFromTime = time;
            }
        }

        private async void OnValidToDateClicked(object obj)
        {
            // Works like the start date, for the end date.
            var result = await BottomSheetControl.DisplayBottomSheet(new CalendarPresenter(
                Helper.Helper.GetLocalizedString("tuya_door_lock_valid_to"), ValidTo));
            if (result is DateTime date)
            {
                // Drops any time part, as for the start date.
                ValidTo = date.Date;
            }
        }

        private async void OnValidToTimeClicked(object obj)
        {
            // The picker follows the same 12 or 24-hour setting as the start time.
            var timeType = Helper.Helper.IsSystemIn12HourFormat() ? TimeInputType.Time12Hours : TimeInputType.Time24Hours;
            var result = await BottomSheetControl.DisplayBottomSheet(new TimePickerPresenter(
                Helper.Helper.GetLocalizedString("tuya_door_lock_valid_to"), ValidToTime, timeType));
            if (result is TimeSpan time)
            {
                ValidToTime = time;
            }
        }

        private void OnSelectPasswordClicked(object obj)
        {
            // The popup starts from the current password, and its selection event writes back
            // through the Password setter, which refreshes the text, copy and hint bindings.
            var popupViewModel = new GuestPasswordSetPasswordPopupPageViewModel(Password);
            popupViewModel.EventPasswordSelected += password => Password = password;
            PopupHelper.ShowPopup(new GuestPasswordSetPasswordPopupPage { BindingContext = popupViewModel });
        }

        private async void OnCopyPasswordClicked(object obj)
        {
            // Nothing is copied until a password has been picked.
            if (!string.IsNullOrEmpty(Password))
            {
                await Clipboard.SetTextAsync(Password);
                Helper.Helper.ShowToast("tuya_door_lock_dynamic_password_copy_message");
            }
        }

        private async void OnSaveGuestPasswordClicked(object obj)
        {
            // Only null or empty is rejected here, so a name made only of spaces gets through.
            if (string.IsNullOrEmpty(GuestName))
            {
                ShowToast(Helper.Helper.GetLocalizedString(StringResources.tuya_door_lock_guest_password_name_error_message),
                    ToastLength.Short, Helper.Helper.GetLocalizedString(StringResources.toast_button_ok));
                return;
            }

            // Joins each date with its time: from 14:00 on one day to 14:00 the next passes, while
            // equal start and end are rejected as well as reversed ones.
            var validFrom = ValidFrom.Date.Add(ValidFromTime);
            var validTo = ValidTo.Date.Add(ValidToTime);
            if (validTo <= validFrom)
            {
                ShowToast(Helper.Helper.GetLocalizedString(StringResources.tuya_door_lock_guest_password_valid_to_error_message),
                    ToastLength.Short, Helper.Helper.GetLocalizedString(StringResources.toast_button_ok));
                return;
            }

            // A new guest password needs one picked; an edited one keeps its password unless a new
            // one is picked.
            if (_guestPassword == null && string.IsNullOrEmpty(Password))
            {
                ShowToast(Helper.Helper.GetLocalizedString("tuya_door_lock_guest_password_password_error_message"),
                    ToastLength.Short, Helper.Helper.GetLocalizedString(StringResources.toast_button_ok));
                return;
            }

            try
            {
                // Every path below hides the indicator again: on success, on a non-"ok" status and
                // in the catch.
                DisplayIndicator(Helper.Helper.GetLocalizedString(StringResources.indicator_message));
                // The id is null for a new password, and the password is null when an edited one
                // has no new pick; both times are sent in UTC.
                var result = await _deviceService.SendActionCommand(deviceId, endpointId, "FF9B", "03", new GuestPasswordValueData
                {
                    id = _guestPassword?.id,
                    name = GuestName,
                    password = Password,
                    effective_time = validFrom.ToUniversalTime(),
                    invalid_time = validTo.ToUniversalTime()
                });
                HideIndicator();
                // A null result or any status other than exactly "ok" shows the error and keeps
                // the page open with its input.
                if (!string.Equals(result?.status, "ok"))
                {
                    Helper.Helper.ShowToast("tuya_door_lock_guest_password_save_error_message");
                    return;
                }
                // Success returns to the guest password list.
                Helper.Helper.PopCurrentPage();
            }
            catch (Exception)
            {
                // Any exception from the call hides the indicator and shows the same error as a
                // failed status.
                HideIndicator();
                Helper.Helper.ShowToast("tuya_door_lock_guest_password_save_error_message");
            }
        }

        private async void OnRemoveGuestPasswordClicked(object obj)
        {
            // Declining the confirmation leaves without sending anything.
            if (!await Helper.Helper.ShowConfirmDialog("tuya_door_lock_guest_password_remove_title",
                    "tuya_door_lock_guest_password_remove_message", "remove", "cancel", true))
            {
                return;
            }

            try
            {
                DisplayIndicator(Helper.Helper.GetLocalizedString(StringResources.indicator_message));
                // Only the id is sent; _guestPassword is read without a null check, and
                // RemoveButtonVisible is true only when an existing password is being edited.
                var result = await _deviceService.SendActionCommand(deviceId, endpointId, "FF9B", "04", _guestPassword.id);
                HideIndicator();
                // As with saving, only an exact "ok" counts as success.
                if (!string.Equals(result?.status, "ok"))
                {
                    Helper.Helper.ShowToast("tuya_door_lock_guest_password_remove_error_message");
                    return;
                }
                Helper.Helper.PopCurrentPage();
            }
            catch (Exception)
            {
                HideIndicator();
                // Any exception hides the indicator and shows the remove error.
                Helper.Helper.ShowToast("tuya_door_lock_guest_password_remove_error_message");
            }
        }
    }

    /// <summary>
    /// Request body for saving a guest password: the id of an edited one (null for a new one), the
    /// guest's name, the password (null to keep an edited one's) and the UTC window.
    /// </summary>
    public class GuestPasswordValueData
    {
        /// <summary>
        /// Null makes the lock create a new password; otherwise the password with this id is
        /// changed.
        /// </summary>
        public string id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Null leaves an edited password's existing value in place.
        /// </summary>
        public string password { get; set; }
        /// <summary>
        /// Start and end of the window, both converted to UTC before sending.
        /// </summary>
        public DateTime effective_time { get; set; }
        public DateTime invalid_time { get; set; }
    }
}
