/*
 * Explains QR pairing of a Tuya camera; Continue shows the QR code that carries the Wi-Fi details
 * and token.
 */
using System.Windows.Input;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    public class AddTuyaDeviceQRPairingInstructionsViewModel : ViewModelBase
    {
        public AddTuyaDeviceQRPairingInstructionsViewModel(string ssid, string password, string token)
        {
            OnConfirmClickCommand = new Command(() => Helper.Helper.NavigatePage(new AddTuyaDeviceQRPairing(ssid, password, token)));
            OnCloseClickCommand = new Command(() => Helper.Helper.PopToRootPage());
        }

        public bool IsEnabled => true;
        public ICommand OnConfirmClickCommand { get; }
        public ICommand OnCloseClickCommand { get; }
    }
}
