/*
 * Lists the Tuya pairing modes a device offers (EZ, access point, QR code, Bluetooth) and opens the
 * chosen one with the Wi-Fi details and token. EZ mode starts at once and shows the progress page.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Input;
using ZenriDex.Tuya;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    /// <summary>
    /// Keeps the Wi-Fi details and token for whichever mode is opened; the help page view model
    /// builds one of these and calls OpenMode on it directly.
    /// </summary>
    public class AddTuyaDeviceAvailableModesViewModel : ViewModelBase
    {
        private readonly string ssid;
        private readonly string password;
        private readonly string token;
        private readonly string defaultSsidPrefix;

        public AddTuyaDeviceAvailableModesViewModel(string ssid, string password, string token, string defaultSsidPrefix, List<string> availablePairingModes)
        {
            this.ssid = ssid;
            this.password = password;
            this.token = token;
            this.defaultSsidPrefix = defaultSsidPrefix;
            // Each flag is an exact, case-sensitive match on the mode key, so a list of "ez" and
            // "ble" makes only the easy and Bluetooth flags true.
            IsEasyModeAvailable = availablePairingModes.Contains("ez");
            IsAccessPointModeAvailable = availablePairingModes.Contains("ap");
            IsQRModeAvailable = availablePairingModes.Contains("qr");
            IsBleModeAvailable = availablePairingModes.Contains("ble");
            // Each button passes its own key to OpenMode, which does not look at the availability
            // flags.
            EasyModeClickCommand = new Command(() => OpenMode("ez"));
            AccessPointClickCommand = new Command(() => OpenMode("ap"));
            QRModeClickCommand = new Command(() => OpenMode("qr"));
            BleModeClickCommand = new Command(() => OpenMode("ble"));
            OnCloseClickCommand = new Command(() => Helper.Helper.PopToRootPage());
        }

        public bool IsEasyModeAvailable { get; }
        public bool IsAccessPointModeAvailable { get; }
        public bool IsQRModeAvailable { get; }
        public bool IsBleModeAvailable { get; }
        public ICommand EasyModeClickCommand { get; }
        public ICommand AccessPointClickCommand { get; }
        public ICommand QRModeClickCommand { get; }
        public ICommand BleModeClickCommand { get; }
        public ICommand OnCloseClickCommand { get; }

        /// <summary>
        /// Public so the help page can open its device's mode; being async void, callers cannot
        /// wait for the EZ pairing call to finish.
        /// </summary>
        public async void OpenMode(string pairingMode)
        {
            switch (pairingMode)
            {
                case "ap":
                    Helper.Helper.NavigatePage(new AddTuyaDeviceAPPairing(ssid, password, token, defaultSsidPrefix));
                    break;
                case "qr":
                    Helper.Helper.NavigatePage(new AddTuyaDeviceQRPairingInstructions(ssid, password, token));
                    break;
                case "ble":
                    // No device is handed over from here, so the Bluetooth scan page starts with
                    // an empty list and waits for scan results.
                    Helper.Helper.NavigatePage(new AddTuyaDeviceBlePairingScan(ssid, password, token, null));
                    break;
                // Covers "ez" and any key not matched above, so an unknown mode falls back to EZ
                // pairing.
                default:
                    // The progress page is pushed before the EZ call is awaited, so it is already
                    // showing while the device is configured; the call's result is not used.
                    Helper.Helper.NavigatePage(new AddTuyaDevicePairingProgress());
                    await DependencyService.Get<ITuyaService>().ConnectDeviceInEzModeAsync(ssid, password, token, CancellationToken.None);
                    break;
            }
        }
    }
}
