/*
 * The gateway's connected modules (Hue bridges), opened from the gateway settings.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.ConnectedModules;

namespace ZenriDex.Views.ConnectedModules
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConnectedModulesPage : ContentPage
    {
        readonly ConnectedModulesPageViewModel viewModel;

        public ConnectedModulesPage()
        {
            InitializeComponent();
            // Unlike most pages here, this view model gets no Navigation. The same instance is
            // both binding context and lifecycle target.
            BindingContext = viewModel = new ConnectedModulesPageViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Called on every appearance, with deactivation on every disappearance. Neither call
            // is awaited, so the page may show before loading completes.
            viewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            viewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
