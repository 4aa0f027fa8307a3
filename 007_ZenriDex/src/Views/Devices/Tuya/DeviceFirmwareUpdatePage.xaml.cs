/*
 * Builds a firmware update page for one device id and tells its view model when the page appears
 * and disappears.
 */
using System;
using ZenriDex.ViewModels.Devices.Tuya;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceFirmwareUpdatePage : ContentPage
    {
        public DeviceFirmwareUpdatePage(string deviceId)
        {
            InitializeComponent();
            // OnAppearing and OnDisappearing cast BindingContext back to this view model type, so
            // it must not be replaced with another type.
            BindingContext = new DeviceFirmwareUpdatePageViewModel(deviceId);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            ((DeviceFirmwareUpdatePageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            ((DeviceFirmwareUpdatePageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
