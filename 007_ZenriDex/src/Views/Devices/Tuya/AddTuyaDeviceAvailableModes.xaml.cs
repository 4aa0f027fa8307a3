/*
 * Xamarin.Forms page that binds an AddTuyaDeviceAvailableModesViewModel and tells it when the page
 * becomes visible or hidden, through its active and inactive handlers.
 */
using ZenriDex.ViewModels.Devices.Tuya;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya
{
    public partial class AddTuyaDeviceAvailableModes : ContentPage
    {
        /// <summary>
        /// Leaves BindingContext unset, so the lifecycle calls below are skipped unless a context
        /// is assigned elsewhere.
        /// </summary>
        public AddTuyaDeviceAvailableModes()
        {
            this.InitializeComponent();
        }

        public AddTuyaDeviceAvailableModes(AddTuyaDeviceAvailableModesViewModel addTuyaDeviceAvailableModesViewModel)
        {
            InitializeComponent();
            BindingContext = addTuyaDeviceAvailableModesViewModel;
        }

        /// <summary>
        /// The cast throws if BindingContext holds another type, and the null-conditional call is
        /// skipped when it is null.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((AddTuyaDeviceAvailableModesViewModel)BindingContext)?.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((AddTuyaDeviceAvailableModesViewModel)BindingContext)?.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
