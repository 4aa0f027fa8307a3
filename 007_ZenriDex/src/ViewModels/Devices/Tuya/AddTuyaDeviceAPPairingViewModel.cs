/*
 * Access-point pairing: the user joins the device's own Wi-Fi (named with the default prefix), then
 * taps Connected, which hands the home Wi-Fi details and token to the device and shows the progress.
 */
using System.Threading;
using System.Windows.Input;
using ZenriDex.Tuya;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    /// <summary>
    /// Holds the home Wi-Fi name, password and pairing token passed in from the modes list until
    /// the user confirms being joined to the device's access point.
    /// </summary>
    public class AddTuyaDeviceAPPairingViewModel : ViewModelBase
    {
        private readonly string ssid;
        private readonly string wifiPassword;
        private readonly string token;
        /// <summary>
        /// Set while the service call runs, so a second tap on Connected cannot start a second
        /// hand-over.
        /// </summary>
        private bool isPairingInProgress;

        public AddTuyaDeviceAPPairingViewModel(string ssid, string wifiPassword, string token, string defaultSsidPrefix)
        {
            this.ssid = ssid;
            this.wifiPassword = wifiPassword;
            this.token = token;
            DefaultSsidPrefix = defaultSsidPrefix;
            OnConnectedClickCommand = new Command(OnConnectedClick);
            OnCloseClickCommand = new Command(() => Helper.Helper.PopToRootPage());
        }

        public string DefaultSsidPrefix { get; }
        public ICommand OnConnectedClickCommand { get; }
        public ICommand OnCloseClickCommand { get; }

        public bool IsPairingInProgress
        {
            get { return isPairingInProgress; }
            // IsConnectionSuccessful only mirrors this flag, so its change is raised here too;
            // bindings to it would otherwise keep the old value.
            set { SetProperty(ref isPairingInProgress, value); OnPropertyChanged(nameof(IsConnectionSuccessful)); }
        }

        public bool IsConnectionSuccessful => IsPairingInProgress;

        private async void OnConnectedClick()
        {
            // Taps that arrive while the awaited call is still running end here.
            if (IsPairingInProgress)
                return;

            IsPairingInProgress = true;
            // No cancellation is passed, so only the service ends this call; the awaited bool says
            // whether the hand-over started.
            var started = await DependencyService.Get<ITuyaService>().ConnectDeviceInApModeAsync(ssid, wifiPassword, token, CancellationToken.None);
            IsPairingInProgress = false;
            // The progress page opens only on true, with the AP flag set, which gives it 180
            // seconds; on false the page stays and Connected can be tapped again.
            if (started)
                Helper.Helper.NavigatePage(new AddTuyaDevicePairingProgress(true));
        }
    }
}
