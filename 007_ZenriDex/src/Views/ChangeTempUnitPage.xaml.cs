/*
 * The gateway's temperature unit (°C or °F); a tap changes it through ChangeTempUnitViewModel.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangeTempUnitPage : ContentPage
    {
        readonly ChangeTempUnitViewModel viewModel;

        public ChangeTempUnitPage()
        {
            InitializeComponent();
            // The page's Navigation goes to the view model. One instance serves as both binding
            // context and lifecycle target.
            BindingContext = viewModel = new ChangeTempUnitViewModel(Navigation);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Activation and deactivation pair with every appearance and disappearance, not just
            // the first. The async calls are not awaited, so the page shows before they finish.
            viewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            viewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
