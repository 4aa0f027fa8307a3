/*
 * Lists the offline passwords of one type that were generated for a door lock: each time the page
 * becomes active it asks the lock's cluster for them with command 07 (the type's numeric value),
 * whose answer is read as a list of OfflinePasswordData. The add entry opens the page that
 * generates a new password of the same type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    /// <summary>
    /// View model of the offline password list for one password type. The type is fixed when the
    /// view model is built, and it decides the query value, the info text and the add text.
    /// </summary>
    public class OfflinePasswordsPageViewModel : ViewModelBase
    {
        private readonly string deviceId;
        private readonly string endpointId;
        private readonly string clusterId;
        private readonly OfflinePasswordType _passwordType;
        private readonly IDeviceService _deviceService;
        private ObservableCollection<OfflinePasswordData> _offlinePasswords = new ObservableCollection<OfflinePasswordData>();

        public OfflinePasswordsPageViewModel(string deviceId, string endpointId, string clusterId, OfflinePasswordType passwordType)
        {
            this.deviceId = deviceId;
            this.endpointId = endpointId;
            this.clusterId = clusterId;
            _passwordType = passwordType;
            _deviceService = DependencyService.Get<IDeviceService>();

            // AddPasswordText is read only when the command runs. By then the constructor has
            // assigned it below, so the new page's title is the localized add text.
            AddPasswordCommand = new Command(() => Helper.Helper.NavigatePage(new CreateOfflinePasswordPage(deviceId, endpointId, passwordType) { Title = AddPasswordText }));
            // Any type other than OneTime gets the time-limited texts.
            PasswordInfoText = Helper.Helper.GetLocalizedString(passwordType == OfflinePasswordType.OneTime
                ? StringResources.tuya_door_lock_one_time_password_info
                : StringResources.tuya_door_lock_temporary_password_info);
            AddPasswordText = Helper.Helper.GetLocalizedString(passwordType == OfflinePasswordType.OneTime
                ? StringResources.tuya_door_lock_add_one_time_password
                : StringResources.tuya_door_lock_add_time_limited_password);
        }

        public ICommand AddPasswordCommand { get; }

        public string PasswordInfoText { get; }

        public string AddPasswordText { get; }

        public ObservableCollection<OfflinePasswordData> OfflinePasswords
        {
            get => _offlinePasswords;
            set => SetProperty(ref _offlinePasswords, value);
        }

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);

            try
            {
                // The value sent is the enum's number as text. With the enum's default numbering,
                // OneTime sends "0" and TimeLimited sends "1".
                var result = await _deviceService.SendActionCommand(deviceId, endpointId, clusterId, "07", ((int)_passwordType).ToString());
                // A null result or a status other than "ok" shows the error toast and keeps the
                // passwords already shown.
                if (!string.Equals(result?.status, "ok"))
                {
                    Helper.Helper.ShowToast("on_service_error");
                    return;
                }
                var passwords = Newtonsoft.Json.JsonConvert.DeserializeObject<List<OfflinePasswordData>>(result.data);
                // Newest activation comes first. For example, passwords activated at 09:00 and
                // 14:00 on the same day are listed 14:00 first, then 09:00. An answer that cannot
                // be read ends in the catch below.
                OfflinePasswords = new ObservableCollection<OfflinePasswordData>(passwords.OrderByDescending(p => p.activation_time));
            }
            catch (Exception)
            {
                Helper.Helper.ShowToast("on_service_error");
            }
        }
    }
}
