/*
 * Registers this device as a phone of the selected gateway through IPhoneService.CreatePhone. The
 * request carries the device id, the entered name (prefilled with the device model), the tracking
 * toggle and the realitime mode. The constructor reads the gateway's geofence status and builds
 * the localized mode list, and each activation checks whether this device's id is already among
 * the stored phones. On an "ok" response the page pops; any other result or an exception shows a
 * generic error toast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using ZenriDex.Data.Phone;
using Xamarin.Forms;
using static ZenriDex.Helper.Constants.DevicesGroup.GeofenceCluster;

namespace ZenriDex.ViewModels.Geofencing
{
    // Registers this smartphone as a presence device of the current gateway (GA geofence/create_phone)
    // under the entered name, with location tracking on or off.
    public class SmartphoneWizardPageViewModel : ViewModelBaseFody
    {
        private readonly INavigation navigation;
        private readonly IPhoneService phoneService = DependencyService.Get<IPhoneService>();

        public SmartphoneWizardPageViewModel(INavigation navigation)
        {
            this.navigation = navigation;
            // True only when a gateway is selected and its geofence_status is true; otherwise
            // FrameOpacitiy dims the frame to 0.5.
            IsGatewayGeofenceStatus = GatewayService.GetSelectedGateway()?.geofence_status == true;
            PhoneName = Xamarin.Essentials.DeviceInfo.Model;
            Modes = Enum.GetValues(typeof(PhoneModes)).Cast<PhoneModes>()
                .Select(mode => (object)new { Name = Helper.Helper.GetLocalizedString($"phone_location_{mode}") }).ToList();
            OnTextChanged = new Command<string>(text => PhoneName = text);
            OnToggleClicked = new Command(() => IsTrackLocationOn = !IsTrackLocationOn);
            SaveCommand = new Command(OnSave);
        }

        public bool PhoneAlreadyPaired { get; set; }
        public bool IsGatewayGeofenceStatus { get; set; }
        public bool IsTrackLocationOn { get; set; }
        public string PhoneName { get; set; }
        public List<object> Modes { get; }
        public double FrameOpacitiy => IsGatewayGeofenceStatus ? 1 : 0.5;

        public ICommand OnTextChanged { get; }
        public ICommand OnEntryFocussed { get; set; }
        public ICommand OnToggleClicked { get; }
        public ICommand SaveCommand { get; }

        public override void OnViewModelActive(Page sender, EventArgs eventArgs)
        {
            var phoneId = Helper.Helper.GetDeviceIdForPhone();
            // Compares against the same GetDeviceIdForPhone value that OnSave registers the phone
            // under.
            PhoneAlreadyPaired = phoneService.GetAllPhones().Any(phone => phone.Id == phoneId);
        }

        private async void OnSave()
        {
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
            try
            {
                var response = await phoneService.CreatePhone(Helper.Helper.GetDeviceIdForPhone(), PhoneName, IsTrackLocationOn, (int)PhoneModes.realitime);
                HideIndicator();
                // A null response or a non-ok status falls through to the error toast below, after
                // the indicator has already been hidden.
                if (response?.status == "ok")
                {
                    await navigation.PopAsync();
                    return;
                }
            }
            catch (Exception e)
            {
                Logger.Error("Exception: " + e.Message, PlatformInterfaces.LogsToWrite.ViewmodeLogs, nameof(OnSave));
                HideIndicator();
            }
            ShowToast(Helper.Helper.GetLocalizedString("unknown_error_message"));
        }
    }
}
