/*
 * Builds a view model from the gateway and phone identifiers, binds the XAML slider and labels to
 * it, and tells it whenever the page appears or disappears.
 */
using ZenriDex.ViewModels.Geofencing;
using System;
using Xamarin.Forms;

namespace ZenriDex.Views.Geofencing
{
    public partial class GeoLocationAdvancedPage : ContentPage
    {
        private GeolocationAdvancedPageViewModel viewModel;

        public GeoLocationAdvancedPage(string gatewayid, string phoneID)
        {
            InitializeComponent();
            viewModel = new GeolocationAdvancedPageViewModel(gatewayid, phoneID);
            // The XAML bindings for Min, Max, SliderValue, CurrentSettingText and
            // DragCompletedCommand resolve against this view model.
            BindingContext = viewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // This runs on every appearance, so the view model is reactivated each time the page
            // returns to view.
            viewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            viewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
