/*
 * Lists a door lock's offline passwords of one type (one-time or time-limited) and opens the page
 * that generates a new one.
 */
using System;
using ZenriDex.ViewModels.Devices.Tuya;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfflinePasswordsPage : ContentPage
    {
        public OfflinePasswordsPage(string deviceId, string endpointId, string clusterId, OfflinePasswordType passwordType)
        {
            InitializeComponent();
            BindingContext = new OfflinePasswordsPageViewModel(deviceId, endpointId, clusterId, passwordType);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((OfflinePasswordsPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }
    }
}
