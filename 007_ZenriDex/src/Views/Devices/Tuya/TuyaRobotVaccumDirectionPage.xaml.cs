/*
 * Code-behind that builds the page's view model from four identifiers and tells it when the page
 * appears or disappears.
 */
using ZenriDex.ViewModels.Devices.Tuya;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TuyaRobotVaccumDirectionPage : ContentPage
    {
        public TuyaRobotVaccumDirectionPage(string deviceId, string endpoint, string gatewayId, string clusterId)
        {
            InitializeComponent();

            // Both lifecycle overrides cast BindingContext back to this view model type, so
            // setting it to another type makes those casts throw.
            BindingContext = new TuyaRobotVaccumDirectionPageViewModel(deviceId, endpoint, gatewayId, clusterId);
        }

        /// <summary>
        /// Calls the base handler first, then tells the view model it is active.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            ((TuyaRobotVaccumDirectionPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            ((TuyaRobotVaccumDirectionPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
