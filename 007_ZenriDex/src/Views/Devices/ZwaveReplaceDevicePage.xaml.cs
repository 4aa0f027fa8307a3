/*
 * Code-behind for the device-replacement pop-up: the constructor makes a view model for the given
 * device id the binding context, and the lifecycle overrides forward appearing and disappearing to
 * it by casting BindingContext back to that type, which throws if the context is ever swapped.
 */
using System;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Pages;
using ZenriDex.ViewModels.Devices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZwaveReplaceDevicePage : PopupPage
    {

        public ZwaveReplaceDevicePage(string deviceId)
        {
            InitializeComponent();
            BindingContext = new ZwaveReplaceDevicePageViewModel(deviceId);
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the hardware back button never
            // closes the pop-up.
            return true;
        }
        protected override bool OnBackgroundClicked()
        {
            return base.OnBackgroundClicked();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((ZwaveReplaceDevicePageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((ZwaveReplaceDevicePageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
