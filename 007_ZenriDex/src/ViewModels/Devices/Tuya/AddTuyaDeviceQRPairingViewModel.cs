/*
 * Shows the QR code a Tuya camera scans to join the Wi-Fi and the account ({"s":ssid,"p":password,
 * "t":token}); once the camera confirms, the progress page waits for it to appear.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Newtonsoft.Json;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    public class AddTuyaDeviceQRPairingViewModel : ViewModelBase
    {
        public AddTuyaDeviceQRPairingViewModel(string ssid, string password, string token)
        {
            BarCodeValue = JsonConvert.SerializeObject(new Dictionary<string, string> { { "s", ssid }, { "p", password }, { "t", token } });
            OnConfirmClickCommand = new Command(() => Helper.Helper.NavigatePage(new AddTuyaDevicePairingProgress()));
            OnCloseClickCommand = new Command(() => Helper.Helper.PopToRootPage());
        }

        public string BarCodeValue { get; }
        public bool IsEnabled => true;
        public ICommand OnConfirmClickCommand { get; }
        public ICommand OnCloseClickCommand { get; }
    }
}
