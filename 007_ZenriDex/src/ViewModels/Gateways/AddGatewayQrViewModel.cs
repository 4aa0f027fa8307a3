/*
 * QR activation of a gateway: the page shows a QR code with the app's name for the gateway's
 * camera to scan. The manual button opens the code activation page of the default hub; tapping
 * the code opens that hub's help page.
 */
using System.Windows.Input;
using Xamarin.Forms;
using ZXing.Common;
using ZenriDex.Views.Gateways;

namespace ZenriDex.ViewModels.Gateways
{
    public class AddGatewayQrViewModel : ViewModelBase
    {
        readonly StackLayout qrStackLayout;

        public AddGatewayQrViewModel(StackLayout qrStackLayout)
        {
            this.qrStackLayout = qrStackLayout;
            AppName = App.AppName;
            BarcodeOptions = new EncodingOptions { Width = 220, Height = 220, Margin = 0 };
            ManualActivationCommand = new Command(() => Helper.Helper.NavigatePage(new AddHubActivatePage(Helper.Helper.GetDefaultHub())));
            OnHelpButtonClickCommand = new Command(() => Helper.Helper.NavigatePage(new AddGatewayHelpPage(Helper.Helper.GetDefaultHub())));
            QRCodeClickedCommand = OnHelpButtonClickCommand;
        }

        public string AppName { get; }
        public EncodingOptions BarcodeOptions { get; }
        public bool AcceptedCameraPermission { get; }
        public bool FoundQR { get; }
        public ICommand ManualActivationCommand { get; }
        public ICommand OnHelpButtonClickCommand { get; }
        public ICommand QRCodeClickedCommand { get; }
    }
}
