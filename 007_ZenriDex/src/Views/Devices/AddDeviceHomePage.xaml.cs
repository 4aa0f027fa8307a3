/*
 * Builds a Xamarin.Forms page whose view model gets the page's Navigation and is told when the
 * page appears and disappears.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.Devices;

namespace ZenriDex.Views.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddDeviceHomePage : ContentPage
    {
        public AddDeviceHomePage()
        {
            InitializeComponent();
            // The casts in OnAppearing and OnDisappearing need BindingContext to still be this
            // view model type when they run.
            BindingContext = new AddDeviceHomePageViewModel(Navigation);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((AddDeviceHomePageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((AddDeviceHomePageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
