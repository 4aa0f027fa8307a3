/*
 * Activation of a physical gateway by its two three-letter codes: Activate checks the codes
 * (checkGateway), shows the tick, activates the gateway (activateGateway, which adds it to the
 * list) and returns to the start. Help opens the hub's help page.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using ZenriDex.Data.Gateway;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views.Gateways;

namespace ZenriDex.ViewModels.Gateways
{
    /// <summary>
    /// Holds the two typed codes, checks their length locally, then runs two gateway calls in
    /// order, check and then activate, both with the same codes. The tick shown between the two
    /// calls reflects the result of the check.
    /// </summary>
    public class AddHubActivateViewModel : ViewModelBase
    {
        readonly INavigation navigation;
        readonly IGatewayService gatewayService;
        readonly ILogger logger;

        string entryOneText;
        string entryTwoText;
        bool tickVisible;

        /// <summary>
        /// The services are resolved from DependencyService once, at construction. The hub is used
        /// only by the help command.
        /// </summary>
        public AddHubActivateViewModel(INavigation navigation, AddHub hub)
        {
            this.navigation = navigation;
            gatewayService = DependencyService.Get<IGatewayService>();
            logger = DependencyService.Get<ILogManager>().GetLog();
            TitleText = Helper.Helper.GetLocalizedString("add_hub_title_message");
            OnActivateClickCommand = new Command(OnActivateClick);
            OnHelpButtonClickCommand = new Command(() => Helper.Helper.NavigatePage(new AddGatewayHelpPage(hub)));
        }

        public string TitleText { get; }
        public string EntryOneText { get { return entryOneText; } set { SetProperty(ref entryOneText, value); } }
        public string EntryTwoText { get { return entryTwoText; } set { SetProperty(ref entryTwoText, value); } }
        public bool TickVisible { get { return tickVisible; } set { SetProperty(ref tickVisible, value); } }
        public ICommand OnActivateClickCommand { get; }
        public ICommand OnHelpButtonClickCommand { get; }

        async void OnActivateClick()
        {
            // Both codes are trimmed, and each must then be exactly three characters long. For
            // example, " abc " becomes "abc" and passes, while "ab" or an empty entry fails. A
            // null entry gives a null length, which is not 3, so it also fails without any network
            // call.
            string code1 = EntryOneText?.Trim(), code2 = EntryTwoText?.Trim();
            if (code1?.Length != 3 || code2?.Length != 3)
            {
                ShowError("add_hub_check_gateway_error");
                return;
            }

            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
            try
            {
                var check = await gatewayService.CheckGateway(code1, code2);
                // The tick follows the check result. After a successful check it stays visible
                // even if the activation that follows fails.
                TickVisible = string.Equals(check?.status, "ok");
                if (!TickVisible)
                {
                    HideIndicator();
                    ShowError("add_hub_check_gateway_error");
                    return;
                }

                // Activation is reached only after a check status of "ok".
                var activation = await gatewayService.ActivateGateway(code1, code2);
                HideIndicator();
                if (string.Equals(activation?.status, "ok"))
                    Device.BeginInvokeOnMainThread(async () => await navigation.PopToRootAsync());
                else
                    ShowError("add_hub_activate_gateway_error");
            }
            catch (Exception e)
            {
                // An exception from either call, check or activate, shows the activation error and
                // hides the indicator.
                logger.Error("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, nameof(OnActivateClick));
                HideIndicator();
                ShowError("add_hub_activate_gateway_error");
            }
        }

        /// <summary>
        /// Shows every error in the same alert, with the add_hub title and an OK button; only the
        /// message key changes.
        /// </summary>
        static void ShowError(string key)
        {
            Helper.Helper.showAlert(Helper.Helper.GetLocalizedString("add_hub"), Helper.Helper.GetLocalizedString(key), Helper.Helper.GetLocalizedString("add_user_dialog_ok"));
        }
    }
}
