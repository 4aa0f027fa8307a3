/*
 * Code-behind that binds the page to the view model it is given and tells that model when the page
 * appears or disappears.
 */
using System;
using ZenriDex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceSettingsPage : ContentPage
    {
        public DeviceSettingsPage(DeviceSettingsPageViewModel deviceSettingsPageViewModel)
        {
            InitializeComponent();
            // OnAppearing and OnDisappearing cast this context back to the view model, so any
            // other context would make them throw.
            BindingContext = deviceSettingsPageViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as DeviceSettingsPageViewModel).OnViewModelActive(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (BindingContext as DeviceSettingsPageViewModel).OnViewModelInactive(this, EventArgs.Empty);
        }
    }
}
