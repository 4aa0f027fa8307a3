using System;
using ZenriDex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views
{
    // One alert or history entry: its text and time, the events of its rule and its camera snapshots.
    // Opened from the alert list and from an alert push (which has already switched to the gateway).
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlertDetailsPage : ContentPage
    {
        public AlertDetailsPage(string alertId, string filterTag, string gatewayId = null)
        {
            InitializeComponent();
            BindingContext = new AlertDetailsViewModel(Navigation, alertId, filterTag);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((AlertDetailsViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((AlertDetailsViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
