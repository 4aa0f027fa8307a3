/*
 * Code-behind that gives the restore info page its own GatewayBackupInfoViewModel and tells it
 * when the page becomes visible or hidden.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.GatewayBackup
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GatewayRestoreInfoPage : ContentPage
    {
        public GatewayRestoreInfoPage()
        {
            InitializeComponent();
            // OnAppearing and OnDisappearing cast BindingContext back to this type, so assigning
            // any other type later makes those casts throw InvalidCastException.
            BindingContext = new ViewModels.GatewayBackup.GatewayBackupInfoViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            ((ViewModels.GatewayBackup.GatewayBackupInfoViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            ((ViewModels.GatewayBackup.GatewayBackupInfoViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
