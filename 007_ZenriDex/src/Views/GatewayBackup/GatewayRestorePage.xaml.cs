/*
 * Hosts the gateway restore screen: the constructor builds a view model from its arguments, and
 * each appearance or disappearance is passed on to that view model as an active or inactive call.
 */
using System;
using ZenriDex.ViewModels.GatewayBackup;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.GatewayBackup
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GatewayRestorePage : ContentPage
    {
        public GatewayRestorePage(bool fromSelectPage, string deviceId = null, string endpointId = null)
        {
            InitializeComponent();

            // The lifecycle overrides cast BindingContext back to this view model, so replacing it
            // with another type would break them.
            BindingContext = new GatewayRestoreViewModel(fromSelectPage, deviceId, endpointId);
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((GatewayRestoreViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((GatewayRestoreViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
