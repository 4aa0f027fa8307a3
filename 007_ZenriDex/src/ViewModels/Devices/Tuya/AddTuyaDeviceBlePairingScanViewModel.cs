/*
 * Bluetooth pairing: scans for Tuya devices (the scan hands each one to this view model as the
 * page's binding context) and pairs the one the user taps with the Wi-Fi details and token. A device
 * passed in from an earlier scan is listed at once.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Tuya;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    /// <summary>
    /// Implements the service callback so that each device found by the scan arrives through
    /// OnBluethoothDeviceScanned.
    /// </summary>
    public class AddTuyaDeviceBlePairingScanViewModel : ViewModelBase, ITuyaServiceCallback
    {
        private readonly string ssid;
        private readonly string password;
        private readonly string token;
        /// <summary>
        /// Kept in a field so that the service instance that started the scan is the one asked to
        /// cancel it.
        /// </summary>
        private readonly ITuyaService tuyaService;
        private string status;

        public AddTuyaDeviceBlePairingScanViewModel(string ssid, string password, string token, BLEScannedDevice bleScannedDevice)
        {
            this.ssid = ssid;
            this.password = password;
            this.token = token;
            tuyaService = DependencyService.Get<ITuyaService>();
            PairingDevices = new ObservableCollection<ScannedDeviceItem>();
            // A device found in an earlier scan is listed before scanning starts; when the new
            // scan reports it again, the devUUID check drops the duplicate.
            if (bleScannedDevice != null)
                PairingDevices.Add(new ScannedDeviceItem(bleScannedDevice));
            Status = Helper.Helper.GetLocalizedString("tuya_connect_ble_device");
            DeviceSelectedCommand = new Command<ScannedDeviceItem>(OnDeviceSelected);
            OnCloseClickCommand = new Command(() => Helper.Helper.PopToRootPage());
        }

        public ObservableCollection<ScannedDeviceItem> PairingDevices { get; }
        public ICommand DeviceSelectedCommand { get; }
        public ICommand OnCloseClickCommand { get; }

        public string Status
        {
            get { return status; }
            set { SetProperty(ref status, value); }
        }

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // Each activation starts a fresh scan with its own 90-second limit, so the scan ends
            // after 90 seconds or when the page goes inactive, whichever comes first.
            await tuyaService.StartScanBluetoothAsync(new CancellationTokenSource(TimeSpan.FromSeconds(90)), this);
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            // Hiding the page, for instance by opening the progress page, cancels the running
            // scan; coming back starts a new one.
            tuyaService.TriggerCurrentTokenCancelation();
        }

        public void OnBluethoothDeviceScanned(BLEScannedDevice bleScannedDevice)
        {
            // The ObservableCollection is bound to the list, so both the duplicate check and the
            // add run on the main thread, where they cannot interleave with each other.
            Device.BeginInvokeOnMainThread(() =>
            {
                // Matches on devUUID; the return leaves only the lambda, so a device reported
                // twice is listed once.
                foreach (var item in PairingDevices)
                    if (item.Device.devUUID == bleScannedDevice.devUUID)
                        return;
                PairingDevices.Add(new ScannedDeviceItem(bleScannedDevice));
            });
        }

        private async void OnDeviceSelected(ScannedDeviceItem item)
        {
            // Scanning is stopped and the progress page is shown before the connect call is
            // awaited; that call's result is not used here.
            tuyaService.TriggerCurrentTokenCancelation();
            Helper.Helper.NavigatePage(new AddTuyaDevicePairingProgress());
            await tuyaService.ConnectDeviceBluetooth(item.Device, ssid, password, token, CancellationToken.None);
        }

        /// <summary>A row of the scan list.</summary>
        public class ScannedDeviceItem
        {
            public ScannedDeviceItem(BLEScannedDevice device)
            {
                Device = device;
            }

            public BLEScannedDevice Device { get; }
            /// <summary>
            /// Each row shows the device's devUUID as its text.
            /// </summary>
            public string textToDisplay => Device.devUUID;
        }
    }
}
