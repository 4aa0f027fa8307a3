/*
 * Code-behind for a device settings page: it passes the device id, the endpoint list and the
 * XAML-declared advanceControl element to a view model, binds the page to it, and signals that
 * view model as the page appears and disappears.
 */
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CameraAdvanceSettingsPage : ContentPage
    {
        CameraAdvanceSettingsPageViewModel cameraAdvanceSettingsPageViewModel;
        public CameraAdvanceSettingsPage(string deviceId, string title, IList<Endpoint> endpoint)
        {
            // Must run before the view model is built, because it assigns advanceControl from the
            // XAML.
            InitializeComponent();
            cameraAdvanceSettingsPageViewModel = new CameraAdvanceSettingsPageViewModel(deviceId, advanceControl, endpoint);
            BindingContext = cameraAdvanceSettingsPageViewModel;

        }

        protected override void OnAppearing()
        {
            cameraAdvanceSettingsPageViewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
            base.OnAppearing();
        }
        protected override void OnDisappearing()
        {
            cameraAdvanceSettingsPageViewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
            base.OnDisappearing();
        }
    }

}
