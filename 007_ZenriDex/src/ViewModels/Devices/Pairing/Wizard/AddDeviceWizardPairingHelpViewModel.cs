/*
 * The pairing help of a local device category: its instructions in a web view, the selected
 * gateway's pairing hint, and Begin pair, which puts the gateway into pairing (unless it already
 * is) and opens the pairing progress.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using ZenriDex.Code.Helpers;
using ZenriDex.Data.Gateway;
using ZenriDex.Views.Devices.Pairing.Wizard.LocalDevices;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Pairing.Wizard
{
    /// <summary>
    /// Constructing the view model reads nothing from the gateway; the hint and the web view
    /// request are filled in by each OnViewModelActive.
    /// </summary>
    public class AddDeviceWizardPairingHelpViewModel : ViewModelBaseFody
    {
        private readonly string url;
        private readonly IDictionary<string, string> headers;
        private readonly IGatewayService gatewayService;

        /// <summary>
        /// The url serves two purposes: it is the instruction page shown in the web view, and it is
        /// passed to the progress page, whose tip reopens this help with it. The headers are used
        /// only for the web view request.
        /// </summary>
        public AddDeviceWizardPairingHelpViewModel(string categoryName, string url, IDictionary<string, string> headers)
        {
            CategoryName = categoryName;
            this.url = url;
            this.headers = headers;
            gatewayService = DependencyService.Get<IGatewayService>();
            CloseCommand = new Command(() => Helper.Helper.PopCurrentPage());
            NavigateToPairingProgressCommand = new Command(() => Helper.Helper.NavigatePage(new AddDeviceWizardLocalDevicesProgress(CategoryName, this.url)));
            BeginPairCommand = new Command(BeginPair);
        }

        public string CategoryName { get; }
        public ProgressWebViewRequest WebviewRequestData { get; set; }
        public bool IsPairingActiveHintVisible { get; set; }
        public string GatewayPairingStatusText { get; set; }
        public ICommand CloseCommand { get; }
        public ICommand BeginPairCommand { get; }
        public ICommand NavigateToPairingProgressCommand { get; }

        public override void OnViewModelActive(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActive(sender, eventArgs);
            // With a null or empty url no request is built, and WebviewRequestData keeps its
            // previous value, which is null on the first activation.
            if (!string.IsNullOrEmpty(url))
                WebviewRequestData = Helper.Helper.CreateWebviewRequest(url, headers);
            // A missing selected gateway counts as not pairing, so the hint stays hidden.
            IsPairingActiveHintVisible = gatewayService.GetSelectedGateway()?.pairing == true;
            GatewayPairingStatusText = Helper.Helper.GetLocalizedString("add_rule_device_home_page_text_pairing");
        }

        private async void BeginPair()
        {
            try
            {
                // BeginPairAsync is called only when the selected gateway isn't reported as
                // pairing. Either way the progress page opens afterwards.
                if (gatewayService.GetSelectedGateway()?.pairing != true)
                    await gatewayService.BeginPairAsync();
                Helper.Helper.NavigatePage(new AddDeviceWizardLocalDevicesProgress(CategoryName, url));
            }
            catch (Exception)
            {
                // A failure from BeginPairAsync or from the navigation ends here: an alert is
                // shown and the user stays on the help page.
                await Helper.Helper.ShowAlertDialogAsync(Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_error_name"), Helper.Helper.GetLocalizedString("error_being_pair_failed"), Helper.Helper.GetLocalizedString("ok"));
            }
        }
    }
}
