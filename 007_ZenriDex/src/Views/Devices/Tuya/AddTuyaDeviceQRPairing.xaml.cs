/*
 * Creates the pairing view model from the given network credentials and token, then forwards the
 * page's appear and disappear events to it as activate and deactivate calls.
 */
using ZenriDex.ViewModels.Devices.Tuya;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddTuyaDeviceQRPairing : ContentPage
    {
        public AddTuyaDeviceQRPairing(string ssid, string password, string token)
        {
            InitializeComponent();
            // Both lifecycle overrides cast BindingContext back to this type, so replacing it
            // elsewhere would throw on the next appear or disappear.
            BindingContext = new AddTuyaDeviceQRPairingViewModel(ssid, password, token);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((AddTuyaDeviceQRPairingViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((AddTuyaDeviceQRPairingViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
