/*
 * Shows a gateway's alert through ObrobexCarPageViewModel, which is built from both ids. The view
 * model is told when the page appears and disappears.
 */
using System;
using ZenriDex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OzomeCarPage : ContentPage
    {
        public OzomeCarPage(String gatewayId, String alertId)
        {
            InitializeComponent();
            BindingContext = new ObrobexCarPageViewModel(gatewayId, alertId);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((ObrobexCarPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((ObrobexCarPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
