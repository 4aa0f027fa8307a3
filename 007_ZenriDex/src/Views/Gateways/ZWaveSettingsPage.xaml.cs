/*
 * Creates one view model for the page and makes it the binding source for the markup's texts,
 * colors and tap commands. It then passes each time the page appears or disappears on to that view
 * model.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZenriDex.ViewModels.Gateways;

namespace ZenriDex.Views.Gateways
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZWaveSettingsPage : ContentPage
    {
        ZWaveSettingsPageViewModel zWaveSettingsPageViewModel;
        public ZWaveSettingsPage()
        {
            InitializeComponent();

            // Built only once here, so every appearing and disappearing call reaches this same
            // instance.
            zWaveSettingsPageViewModel = new ZWaveSettingsPageViewModel(Navigation, this);

            BindingContext = zWaveSettingsPageViewModel;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            zWaveSettingsPageViewModel.OnViewModelActiveAsync(this, EventArgs.Empty);

        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            zWaveSettingsPageViewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
