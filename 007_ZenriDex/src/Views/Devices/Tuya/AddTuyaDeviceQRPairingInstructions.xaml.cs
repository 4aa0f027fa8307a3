/*
 * Builds its view model from the Wi-Fi name, password and token, then relays every appearing and
 * disappearing of the page to that view model's active and inactive handlers.
 */
using System;
using ZenriDex.ViewModels.Devices.Tuya;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddTuyaDeviceQRPairingInstructions : ContentPage
    {
        public AddTuyaDeviceQRPairingInstructions(string ssid, string password, string token)
        {
            InitializeComponent();
            // Both lifecycle overrides cast BindingContext back to this view model type, so
            // assigning another context would throw on the next appear or disappear.
            BindingContext = new AddTuyaDeviceQRPairingInstructionsViewModel(ssid, password, token);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((AddTuyaDeviceQRPairingInstructionsViewModel)(BindingContext)).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((AddTuyaDeviceQRPairingInstructionsViewModel)(BindingContext)).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
