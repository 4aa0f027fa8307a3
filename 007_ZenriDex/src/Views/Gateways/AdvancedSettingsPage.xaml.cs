/*
 * Creates its own view model as the binding context and forwards page appearing and disappearing
 * to it, so the view model is active only while the page shows.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.Gateways;
using ZenriDex.Helper;

namespace ZenriDex.Views.Gateways
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdvancedSettingsPage : ContentPage
    {
        public AdvancedSettingsPage()
        {
            InitializeComponent();
            // The XAML bindings resolve against this view model, and both handlers cast
            // BindingContext back to it, so another type would throw.
            BindingContext = new AdvancedSettingsViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            ((AdvancedSettingsViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            ((AdvancedSettingsViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
