/*
 * Creates the Wi-Fi settings page, gives it its own view model, and tells that view model each
 * time the page appears or disappears.
 */
using System;
using ZenriDex.ViewModels.Gateways;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Gateways
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WifiSettingsPage : ContentPage
    {
        public WifiSettingsPage()
        {
            InitializeComponent();

            // Each page instance gets a new view model, and the casts in OnAppearing and
            // OnDisappearing only work while BindingContext stays this type.
            BindingContext = new WifiSettingsPageViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            ((WifiSettingsPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            ((WifiSettingsPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
