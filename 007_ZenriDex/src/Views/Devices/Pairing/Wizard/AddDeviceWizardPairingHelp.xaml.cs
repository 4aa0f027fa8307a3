/*
 * Page that creates its view model from the category name, URL and headers and drives it from
 * lifecycle events. Appearing and app resume both call OnViewModelActive, while disappearing calls
 * OnViewModelInactive and drops the resume subscription, so resumes reach the view model only
 * while the page is shown.
 */
using ZenriDex.ViewModels.Devices.Pairing.Wizard;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Pairing.Wizard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddDeviceWizardPairingHelp : ContentPage
    {
        public AddDeviceWizardPairingHelp(string categoryName, string url, IDictionary<string, string> headers)
        {
            InitializeComponent();
            BindingContext = new AddDeviceWizardPairingHelpViewModel(categoryName, url, headers);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as AddDeviceWizardPairingHelpViewModel).OnViewModelActive(this, new EventArgs());
            (Application.Current as App).OnResumeHandler += Handle_OnResumeHandler;
        }

        /// <summary>
        /// Must remove the handler added in OnAppearing, or the App event keeps this page
        /// referenced and refreshes it while hidden.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (BindingContext as AddDeviceWizardPairingHelpViewModel).OnViewModelInactive(this, new EventArgs());
            (Application.Current as App).OnResumeHandler -= Handle_OnResumeHandler;
        }

        private void Handle_OnResumeHandler(object sender, EventArgs e)
        {
            (BindingContext as AddDeviceWizardPairingHelpViewModel).OnViewModelActive(this, new EventArgs());
        }
    }
}
