/*
 * The popup that answers a door lock's remote unlock request; its view model counts down the
 * request and sends the answer.
 */
using System;
using Rg.Plugins.Popup.Pages;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Devices.Tuya;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RemoteUnlockPopupPage : PopupPage
    {
        public RemoteUnlockPopupPage(string deviceId, string endpointId, string clusterId, Incap incap)
        {
            InitializeComponent();
            BindingContext = new RemoteUnlockPopupPageViewModel(deviceId, endpointId, clusterId, incap);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((RemoteUnlockPopupPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((RemoteUnlockPopupPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
