/*
 * The app theme: light, dark or the system's (AppearanceSettingsViewModel).
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.Settings;

namespace ZenriDex.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppearanceSettings : ContentPage
    {
        /// <summary>
        /// The view model is kept in a field so the lifecycle methods can reach it without casting
        /// BindingContext.
        /// </summary>
        readonly AppearanceSettingsViewModel viewModel;

        public AppearanceSettings()
        {
            InitializeComponent();
            BindingContext = viewModel = new AppearanceSettingsViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The view model's active and inactive calls are not awaited; they mark when the page
            // is shown and hidden.
            viewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            viewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
