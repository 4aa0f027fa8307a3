/*
 * Page that builds its view model with the page's Navigation and forwards appearing and
 * disappearing to it as activation and deactivation calls.
 */
using System;
using ZenriDex.ViewModels.Devices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectGatewayForAddDevicePage : ContentPage
    {
        public SelectGatewayForAddDevicePage() {
            InitializeComponent();
            // The view model gets this page's Navigation.
            BindingContext = new SelectGatewayForAddDevicePageViewModel(Navigation);
        }

        /// <summary>
        /// The cast assumes BindingContext still holds the view model set in the constructor.
        /// </summary>
        protected override void OnAppearing() {
            base.OnAppearing();
            ((SelectGatewayForAddDevicePageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing() {
            base.OnDisappearing();
            ((SelectGatewayForAddDevicePageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
