/*
 * Builds its own view model as the binding context, whose Fields list the markup renders, and
 * tells that view model when the page appears or disappears.
 */
using ZenriDex.ViewModels.GatewayBackup;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;

namespace ZenriDex.Views.GatewayBackup {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GatewayBackupInfoPage : ContentPage {
        public GatewayBackupInfoPage () {
            InitializeComponent();
            BindingContext = new GatewayBackupInfoViewModel();
        }

        /// <summary>
        /// The cast relies on BindingContext still being the constructor's view model; any other
        /// context throws InvalidCastException.
        /// </summary>
        protected override void OnAppearing () {
            base.OnAppearing();
            ((GatewayBackupInfoViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing () {
            base.OnDisappearing();
            ((GatewayBackupInfoViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
