/*
 * Builds a view model from the given device report datum and uses it as the page's binding
 * context, then forwards each appearance and disappearance of the page to that view model's active
 * and inactive handlers.
 */
using System;
using Xamarin.Forms;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Devices.Tuya;

namespace ZenriDex.Views.Devices.Tuya
{
    public partial class AddTuyaDeviceSuccess : ContentPage
    {
        public AddTuyaDeviceSuccess(DeviceReportDatum deviceReportDatum)
        {
            InitializeComponent();

            BindingContext = new AddTuyaDeviceSuccessViewModel(deviceReportDatum);
        }

        /// <summary>
        /// The casts here assume BindingContext is still the view model set in the constructor;
        /// assigning another object would make them throw.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((AddTuyaDeviceSuccessViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((AddTuyaDeviceSuccessViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
