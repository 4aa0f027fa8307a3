/*
 * Xamarin.Forms page that builds its view model from Wi-Fi credentials, a token and a scanned BLE
 * device, then passes the page's appearing and disappearing events on to that view model.
 */
using ZenriDex.ViewModels.Devices.Tuya;
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using ZenriDex.Tuya;

namespace ZenriDex.Views.Devices.Tuya
{
    public partial class AddTuyaDeviceBlePairingScan : ContentPage
    {
        public AddTuyaDeviceBlePairingScan(string ssid, string password, string token, BLEScannedDevice bleScannedDevice)
        {
            InitializeComponent();

            // The lifecycle overrides cast BindingContext back to this view model type, so it must
            // not be replaced with another type.
            BindingContext = new AddTuyaDeviceBlePairingScanViewModel(ssid, password, token, bleScannedDevice);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (this.BindingContext as AddTuyaDeviceBlePairingScanViewModel).OnViewModelActiveAsync(this, new EventArgs());
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (this.BindingContext as AddTuyaDeviceBlePairingScanViewModel).OnViewModelInactiveAsync(this, new EventArgs());
        }
    }
}
