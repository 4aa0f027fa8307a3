/*
 * Asks for the Wi-Fi name and password a Tuya device is to join. Confirm fetches a pairing token
 * and goes on: to the Bluetooth pairing of a scanned device, to the help page of a device chosen in
 * the wizard, or else to the list of pairing modes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using ZenriDex.Tuya;
using ZenriDex.ViewModels.Devices.Pairing.UIModels;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    /// <summary>
    /// Sits first in the wizard: with a scanned Bluetooth device, with a device chosen from the
    /// pairing instructions, or with neither.
    /// </summary>
    public class AddTuyaDeviceConfirmWifiDetailsPageViewModel : ViewModelBase
    {
        /// <summary>Name prefix of the access point a Tuya device opens in AP mode.</summary>
        public const string DefaultSsidPrefix = "SmartLife";

        /// <summary>
        /// Both this and bleScannedDevice may be null; which of them are set decides where Confirm
        /// leads.
        /// </summary>
        private readonly DevicePairingInstructionModel selectedDeviceModel;
        private readonly BLEScannedDevice bleScannedDevice;
        /// <summary>
        /// Decides how Close leaves: a modal page is popped as modal, otherwise the current page is
        /// popped.
        /// </summary>
        private readonly bool isModalPage;
        private string ssid;
        private string password;
        private bool isActivityRunning;

        public AddTuyaDeviceConfirmWifiDetailsPageViewModel(DevicePairingInstructionModel selectedDeviceModel, BLEScannedDevice bleScannedDevice, bool isModalPage)
        {
            this.selectedDeviceModel = selectedDeviceModel;
            this.bleScannedDevice = bleScannedDevice;
            this.isModalPage = isModalPage;
            MessageControlText = Helper.Helper.GetLocalizedString("pairing_tuya_wifi_password");
            OnCloseClickCommand = new Command(() => { if (this.isModalPage) Helper.Helper.PopModalPage(); else Helper.Helper.PopCurrentPage(); });
            OnConfirmClickCommand = new Command(OnConfirmClick);
        }

        public ICommand OnCloseClickCommand { get; }
        public ICommand OnConfirmClickCommand { get; }
        public string MessageControlText { get; }

        public string SSID
        {
            get { return ssid; }
            // IsEnabled is derived from SSID, Password and IsActivityRunning, so each of their
            // setters raises its change.
            set { SetProperty(ref ssid, value); OnPropertyChanged(nameof(IsEnabled)); }
        }

        public string Password
        {
            get { return password; }
            set { SetProperty(ref password, value); OnPropertyChanged(nameof(IsEnabled)); }
        }

        /// <summary>
        /// False while either field is empty or a token is being fetched; for example SSID "Home"
        /// with an empty password gives false.
        /// </summary>
        public bool IsEnabled => !string.IsNullOrEmpty(SSID) && !string.IsNullOrEmpty(Password) && !IsActivityRunning;

        public bool IsActivityRunning
        {
            get { return isActivityRunning; }
            set { SetProperty(ref isActivityRunning, value); OnPropertyChanged(nameof(IsEnabled)); }
        }

        private async void OnConfirmClick()
        {
            // The command has no can-execute check, so this guard keeps empty fields or a running
            // fetch from going on.
            if (!IsEnabled)
                return;

            // Setting this turns IsEnabled off for the length of the token fetch, which also
            // blocks a second Confirm.
            IsActivityRunning = true;
            var token = await DependencyService.Get<ITuyaService>().GetTokenAsync();
            IsActivityRunning = false;

            // A null or empty token shows an error toast and keeps the user on this page.
            if (string.IsNullOrEmpty(token))
            {
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("pairing_tuya_progress_error_text"));
                return;
            }

            // All four modes are offered whatever the device is.
            var availableModes = new List<string> { "ez", "ap", "qr", "ble" };
            // A scanned Bluetooth device comes first, then a chosen device's help page with EZ as
            // its default mode, and only then the list of modes.
            if (bleScannedDevice != null)
                Helper.Helper.NavigatePage(new AddTuyaDeviceBlePairingScan(SSID, Password, token, bleScannedDevice));
            else if (selectedDeviceModel != null)
                Helper.Helper.NavigatePage(new AddTuyaDeviceHelpPage(selectedDeviceModel.Name, selectedDeviceModel.InstructionURL, "ez", DefaultSsidPrefix, availableModes, token, SSID, Password));
            else
                Helper.Helper.NavigatePage(new AddTuyaDeviceAvailableModes(new AddTuyaDeviceAvailableModesViewModel(SSID, Password, token, DefaultSsidPrefix, availableModes)));
        }
    }
}
