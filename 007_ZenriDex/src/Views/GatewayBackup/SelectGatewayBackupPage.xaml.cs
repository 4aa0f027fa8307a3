/*
 * Creates a fresh view model as the page's binding context and tells it each time the page appears
 * or disappears, so the view model's activation hooks follow the page's lifecycle.
 */
using ZenriDex.ViewModels.GatewayBackup;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.GatewayBackup
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectGatewayBackupPage : ContentPage
    {
        public SelectGatewayBackupPage()
        {
            InitializeComponent();
            // Both lifecycle overrides cast BindingContext back to this type, so setting any other
            // object there would make them throw.
            BindingContext = new SelectGatewayBackupViewModel();
        }
        /// <summary>
        /// Override OnAppearing aus Xamarin ContentPage
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((SelectGatewayBackupViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }
        /// <summary>
        /// Override OnDisappearing aus Xamarin ContentPage
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((SelectGatewayBackupViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
