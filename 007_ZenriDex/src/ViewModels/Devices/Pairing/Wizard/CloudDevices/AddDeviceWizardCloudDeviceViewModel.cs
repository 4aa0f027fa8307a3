using ZenriDex.Code.Helpers;
using ZenriDex.Helper;
using ZenriDex.Views;
using ZenriDex.Views.Devices.Pairing.Wizard.CloudDevices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.BehaviorsPack;

namespace ZenriDex.ViewModels.Devices.Pairing.Wizard.CloudDevices
{
    /// <summary>
    /// View Model Representation for Cloud Devices
    /// </summary>
    public class AddDeviceWizardCloudDeviceViewModel : ViewModelBaseFody
    {
        private readonly string categoryName;
        private readonly string instructionUrl;
        private readonly string url;
        private readonly IDictionary<string, string> headers;
        private readonly string category;
        private ProgressWebViewRequest progressWebViewRequest;

        /// <summary>
        /// Constructor to build the view model using pasted url parameters
        /// </summary>
        /// <param name="categoryName">The Cloud Device Category</param>
        /// <param name="instructionUrl">Url for the webview to navigate to for device instructions</param>
        /// <param name="url">The url to pass to the CloudDevicePairingPage</param>
        /// <param name="headers">Header for webview to pass as a url request</param>
        /// <param name="category">The Cloud Device Category</param>
        /// <param name="isModalPage">Determines if the view model is acting as a modal page</param>
        /// <remarks>
        /// This is the constructor for when ZenriDex.Views.Devices.Pairing.Wizard.AddDeviceWizardSelectDevice redirects to the 
        /// ZenriDex.Views.Devices.Pairing.Wizard.CloudDevices.AddDeviceWizardCloudDeviceViewModel selected 
        /// </remarks>
        public AddDeviceWizardCloudDeviceViewModel(string categoryName, string instructionUrl, string url, IDictionary<string, string> headers, string category = "", bool isModalPage = false)
        {
            this.categoryName = categoryName;
            this.instructionUrl = instructionUrl;
            this.url = url;
            this.headers = headers;
            this.category = category;

            IsModalPage = isModalPage;
            OnCloseCommand = new Command(ClosePage);
            AuthorizeAccountCommand = new Command(OnAuthorizeAccountClicked);
            CategoryName = categoryName;
        }

        /// <summary>
        /// Set the webview request within the view model
        /// When the view is active edit resize and theme the webview properties
        /// </summary>
        public override void OnViewModelActive(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActive(sender, eventArgs);

            if (!string.IsNullOrEmpty(instructionUrl))
                WebviewRequestData = Helper.Helper.CreateWebviewRequest(instructionUrl, new Dictionary<string, string>());

            //During the OAuth process of android it closes the app and triggers the OnResume event this is to catch this scenario
            //and navigate to the cloud device pending page
            if (Device.RuntimePlatform == Device.Android)
                CheckCloudDevicePairingPageOpen();
        }

        public override void OnViewModelInactive(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactive(sender, eventArgs);
        }

        /// <summary>
        /// Current page data context is equal to the selected cloud device view model
        /// </summary>
        public bool IsModalPage { get; set; }

        /// <summary>
        /// Command to set the current selected cloud device details to starting point for pending 
        /// process to be used after the authorization process is complete
        /// </summary>
        public ICommand AuthorizeAccountCommand { get; }

        /// <summary>
        /// Command to close the modal page
        /// </summary>
        public ICommand OnCloseCommand { get; set; }

        /// <summary>
        /// Cloud Device Category
        /// </summary>
        public string CategoryName { get; }

        /// <summary>
        /// Webview details and headers used to visit the instruction url
        /// </summary>
        public ProgressWebViewRequest WebviewRequestData
        {
            get => progressWebViewRequest;
            set => SetProperty(ref progressWebViewRequest, value);
        }

        /// <summary>
        /// In the event that the device is an android device and the request redirects to a external web browser on the device; the app shuts down
        /// This checks if the CloudDevicesPairingPage is open before hitting the 302 when the app is resumed
        /// </summary>
        private void CheckCloudDevicePairingPageOpen()
        {
            //Last Item in Modal Stack
            var page = ((NavigationPage)(((App)Application.Current).MainPage as FlyoutPage).Detail).Navigation.ModalStack.LastOrDefault();

            if (page != null)
            {
                var nav = page.GetCurrentPage() as NavigationPage;

                if (typeof(CloudDevicePairingPage).IsInstanceOfType(nav.CurrentPage))
                    ((CloudDevicePairingPage)nav.CurrentPage).Handle_OnResumeHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Pop the modal page from the modal stack
        /// </summary>
        /// <param name="param"></param>
        private void ClosePage(object param)
        {
            Helper.Helper.PopModalPage();
        }

        /// <summary>
        /// Push a modal to the stack to authorize account
        /// </summary>
        /// <param name="obj"></param>
        private void OnAuthorizeAccountClicked(object obj)
        {
            Helper.Helper.LaunchModalPage(new CloudDevicePairingPage(url, headers, categoryName, category), true, false);
        }
    }
}
