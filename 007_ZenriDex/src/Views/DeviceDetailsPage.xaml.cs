/*
 * A device's page: one control per cluster of each endpoint, built by DeviceDetailsPageViewModel
 * into controlsLayout.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceDetailsPage : ContentPage
    {
        private readonly DeviceDetailsPageViewModel viewModel;

        public DeviceDetailsPage(string deviceId, bool isGroup = false)
        {
            InitializeComponent();
            // InitializeComponent has to run first. controlsLayout comes from the XAML, and the
            // view model builds the controls into it, so before that call the field would still be
            // null.
            viewModel = new DeviceDetailsPageViewModel(Navigation, controlsLayout, deviceId, isGroup);
            BindingContext = viewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Not awaited, so the page appears before the controls are built. Deactivation follows
            // every disappearance.
            viewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            viewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
