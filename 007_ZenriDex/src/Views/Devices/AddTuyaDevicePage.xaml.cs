/*
 * Creates the pairing form's view model from the Tuya service and backend handler resolved through
 * DependencyService, and forwards the page's appear and disappear events to it as activation and
 * deactivation calls.
 */
using System;
using ZenriDex.Data;
using ZenriDex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices
{
    public partial class AddTuyaDevicePage : ContentPage
    {
        public AddTuyaDevicePage()
        {
            InitializeComponent();
            // The lifecycle overrides cast BindingContext back to AddTuyaDevicePageViewModel, so
            // assigning another type here would make them throw.
            BindingContext = new AddTuyaDevicePageViewModel(DependencyService.Get<ZenriDex.Tuya.ITuyaService>(), DependencyService.Get<BackendServicesFactory>().BackendHandler);
        }

        /// <summary>
        /// Activation is forwarded after the base handler runs.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((AddTuyaDevicePageViewModel)BindingContext).OnViewModelActive(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((AddTuyaDevicePageViewModel)BindingContext).OnViewModelInactive(this, EventArgs.Empty);
        }
    }
}
