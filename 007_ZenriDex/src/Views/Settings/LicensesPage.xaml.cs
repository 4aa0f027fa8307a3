/*
 * The libraries the app uses, with their versions and licence (LicensePageViewModel).
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.Settings;

namespace ZenriDex.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LicensesPage : ContentPage
    {
        /// <summary>
        /// The page keeps its view model in this field so that the appear and disappear hooks reach
        /// the same instance that the bindings use.
        /// </summary>
        readonly LicensePageViewModel viewModel;

        public LicensesPage()
        {
            InitializeComponent();
            // The view model gets the page's Navigation so that it can push pages from commands.
            BindingContext = viewModel = new LicensePageViewModel(Navigation);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The view model is activated every time the page shows, not only the first time.
            viewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            viewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
