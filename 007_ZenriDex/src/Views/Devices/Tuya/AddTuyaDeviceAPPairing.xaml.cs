/*
 * Creates the AP-pairing view model from the constructor arguments and binds the page to it, then
 * tells the model when the page appears or disappears.
 */
using ZenriDex.ViewModels.Devices.Tuya;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddTuyaDeviceAPPairing : ContentPage
    {
        public AddTuyaDeviceAPPairing(string ssid, string wifiPassword, string token, string defaultSsidPrefix)
        {
            InitializeComponent();
            // The lifecycle overrides cast BindingContext back to this type, so replacing it with
            // another object would make them throw.
            BindingContext = new AddTuyaDeviceAPPairingViewModel(ssid, wifiPassword, token, defaultSsidPrefix);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            ((AddTuyaDeviceAPPairingViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            ((AddTuyaDeviceAPPairingViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
