/*
 * Host of AddDeviceWizardCloudDeviceViewModel: a partner (cloud) device's instructions in a web view
 * and the button that opens the partner account sign-in.
 */
using System;
using ZenriDex.Controls;
using ZenriDex.ViewModels.Devices.Pairing.Wizard.CloudDevices;
using Xamarin.Forms;

namespace ZenriDex.Views.Devices.Pairing.Wizard.CloudDevices
{
    public class AddDeviceWizardCloudDevice : ContentPage
    {
        private readonly AddDeviceWizardCloudDeviceViewModel viewModel;

        /// <summary>
        /// The caller builds the view model. CategoryName is read once for the title, so later
        /// changes to it do not show.
        /// </summary>
        public AddDeviceWizardCloudDevice(AddDeviceWizardCloudDeviceViewModel viewModel)
        {
            this.viewModel = viewModel;
            BindingContext = viewModel;
            Title = viewModel.CategoryName;

            var webView = new ProgressWebViewControl { VerticalOptions = LayoutOptions.FillAndExpand };
            webView.SetBinding(ProgressWebViewControl.WebRequestProperty, nameof(viewModel.WebviewRequestData));
            // The command is assigned directly, so the button uses the instance present at
            // construction.
            var authorize = new Button { Text = Helper.Helper.GetLocalizedString("pairing_cloud_authorize_account", "Link account"), Command = viewModel.AuthorizeAccountCommand };
            Content = new StackLayout { Children = { webView, authorize } };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // This view model uses the synchronous OnViewModelActive and OnViewModelInactive, not
            // the Async variants the other pages call.
            viewModel.OnViewModelActive(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            viewModel.OnViewModelInactive(this, EventArgs.Empty);
        }
    }
}
