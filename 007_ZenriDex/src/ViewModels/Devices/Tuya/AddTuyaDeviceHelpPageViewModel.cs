/*
 * Shows the pairing instructions of a Tuya device in a web view. Next opens the device's pairing
 * mode; Other modes lists every mode the device offers.
 */
using System.Collections.Generic;
using System.Windows.Input;
using ZenriDex.Code.Helpers;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    /// <summary>
    /// The device's instructions come from its URL; the Wi-Fi details, token and mode list are only
    /// passed on to the modes view model.
    /// </summary>
    public class AddTuyaDeviceHelpPageViewModel : ViewModelBase
    {
        private readonly string pairingMode;
        /// <summary>
        /// One modes view model serves both Next and Other modes, so both open modes with the same
        /// Wi-Fi details and token.
        /// </summary>
        private readonly AddTuyaDeviceAvailableModesViewModel availableModesViewModel;

        public AddTuyaDeviceHelpPageViewModel(string deviceName, string url, Dictionary<string, string> headers, string pairingMode, string defaultSSIDPrefix,
            List<string> availablePairingModes, string token, string SSID, string Password)
        {
            Title = deviceName;
            this.pairingMode = pairingMode;
            availableModesViewModel = new AddTuyaDeviceAvailableModesViewModel(SSID, Password, token, defaultSSIDPrefix, availablePairingModes);
            // With a null or empty URL no web request is built and WebviewRequestData stays null.
            if (!string.IsNullOrEmpty(url))
                WebviewRequestData = Helper.Helper.CreateWebviewRequest(url, headers);
            // Next skips the modes list and opens the stored mode; "ez", or a key OpenMode does
            // not match, starts EZ pairing at once.
            OnNextClickCommand = new Command(() => availableModesViewModel.OpenMode(this.pairingMode));
            // The modes page gets the same instance as Next uses.
            OnOtherModesClickCommand = new Command(() => Helper.Helper.NavigatePage(new AddTuyaDeviceAvailableModes(availableModesViewModel)));
            CloseCommand = new Command(() => Helper.Helper.PopToRootPage());
        }

        public string Title { get; }
        public ProgressWebViewRequest WebviewRequestData { get; }
        public ICommand OnNextClickCommand { get; }
        public ICommand OnOtherModesClickCommand { get; }
        public ICommand CloseCommand { get; }
    }
}
