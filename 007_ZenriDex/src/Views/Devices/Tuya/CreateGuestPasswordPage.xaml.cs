/*
 * Xamarin.Forms page for creating a guest password. It builds its view model from a device id, an
 * endpoint id and a guest password page model, and activates that view model each time the page
 * appears.
 */
using ZenriDex.ViewModels.Devices.Tuya;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateGuestPasswordPage : ContentPage
    {
        public CreateGuestPasswordPage(string deviceId, string endpointId, GuestPasswordPageModel guestPasswordPageModel)
        {
            InitializeComponent();
            // XAML bindings on this page resolve against this view model.
            BindingContext = new CreateGuestPasswordPageViewModel(deviceId, endpointId, guestPasswordPageModel);
        }

        /// <summary>
        /// The cast assumes BindingContext is still the view model set in the constructor.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((CreateGuestPasswordPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }
    }
}
