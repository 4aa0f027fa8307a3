/*
 * A backup page that builds a GatewayBackupViewModel from its constructor arguments as its binding
 * context, then tells that view model when the page appears or disappears.
 */
using System;
using ZenriDex.ViewModels.GatewayBackup;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.GatewayBackup
{
    [XamlCompilation( XamlCompilationOptions.Compile )]
    public partial class GatewayBackupPage : ContentPage
    {
        public GatewayBackupPage( bool fromSelectPage, string deviceId = null, string endpointId = null )
        {
            this.InitializeComponent();
            // Set after InitializeComponent, so the XAML bindings resolve against this view model.
            this.BindingContext = new GatewayBackupViewModel( fromSelectPage, deviceId, endpointId );
        }

        protected override void OnAppearing()
        {
            // The cast needs BindingContext to still be a GatewayBackupViewModel, or it throws
            // InvalidCastException.
            base.OnAppearing();
            ( (GatewayBackupViewModel)this.BindingContext )
                .OnViewModelActiveAsync( this, EventArgs.Empty );
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ( (GatewayBackupViewModel)this.BindingContext )
                .OnViewModelInactiveAsync( this, EventArgs.Empty );
        }
    }
}
