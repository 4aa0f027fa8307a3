/*
 * Shows the localized about page in settings and tells its view model when the page appears or
 * disappears.
 */
using System;
using ZenriDex.ViewModels.Settings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Helper;

namespace ZenriDex.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
        INavigation navigation;

        public AboutPage(INavigation navigation)
        {
            this.navigation = navigation;

            this.InitializeComponent();
            // The view model gets the same navigation object the page received.
            this.BindingContext = new AboutPageViewModel(navigation);
            Title = Helper.Helper.GetLocalizedString("settings_about");
        }

        /// <summary>
        /// Casting assumes the binding context is still the constructor's AboutPageViewModel;
        /// another type would throw here.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((AboutPageViewModel)this.BindingContext).OnViewModelActiveAsync(this, new EventArgs());
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((AboutPageViewModel)this.BindingContext).OnViewModelInactiveAsync(this, new EventArgs());
        }
    }
}
