/*
 * Gives the firmware page a view model built from the device id and title, and tells it to load
 * each time the page appears.
 */
using ZenriDex.ViewModels.Devices.Tuya;
using System;
using Xamarin.Forms;


namespace ZenriDex.Views.Devices.Tuya
{
    public partial class DeviceFirmwarePage : ContentPage
    {
        public DeviceFirmwarePage(string deviceId, string deviceTitle)
        {
            InitializeComponent();
            // The XAML binds the title, firmware version and tap command to this object, and
            // OnAppearing casts it back to start loading.
            this.BindingContext = new DeviceFirmwarePageViewModel(deviceId, deviceTitle);
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((DeviceFirmwarePageViewModel)this.BindingContext).OnViewModelActiveAsync(this, new EventArgs());
        }
    }
}
