/*
 * Hosts a popup that owns a view model for one device ID, forwards its appear and disappear events
 * to that view model, and ignores the back button.
 */
using System;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using ZenriDex.ViewModels.Devices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZwaveRemoveDevicePage : PopupPage
    {
        public ZwaveRemoveDevicePage(string deviceID)
        {
            InitializeComponent();
            // The view model is built once per page, so every appearance of this popup reuses the
            // same device ID.
            BindingContext = new ZwaveRemoveDeviceViewModel(deviceID);
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the popup stays open.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            return base.OnBackgroundClicked();
        }

        /// <summary>
        /// Appearing and disappearing expect BindingContext to still be the
        /// ZwaveRemoveDeviceViewModel set in the constructor.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as ZwaveRemoveDeviceViewModel).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (BindingContext as ZwaveRemoveDeviceViewModel).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
