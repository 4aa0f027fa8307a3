/*
 * The home setup flow. Question one (add a home): move the active physical gateway into a new
 * home, activate a new gateway, or create a home without a gateway. Question two (after a home
 * was created): add devices now or later.
 */
using System.Windows.Input;
using Xamarin.Forms;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Views.Devices;
using ZenriDex.Views.Gateways;
using ZenriDex.Views.Homes;

namespace ZenriDex.ViewModels.Homes
{
    /// <summary>
    /// One view model drives both questions of the setup flow; isQuestionOne decides what the yes
    /// and no answers open.
    /// </summary>
    public class HomeSetupFlowViewModel : ViewModelBase
    {
        public HomeSetupFlowViewModel(string gatewayName, bool isQuestionOne)
        {
            IsQuestionOne = isQuestionOne;
            ComesFromHomeCreation = !isQuestionOne;
            var gateway = DependencyService.Get<IGatewayService>().GetSelectedGateway();
            // Moving the current gateway is offered only when a gateway is selected, it is not
            // virtual, and its level is owner.
            IsConnectNewGatewayToHomeVisible = gateway != null && gateway.kind != Constants.GatewayKind.virtual_gateway.ToString() && gateway.level == "owner";
            // Shows the gateway's name in bold, falling back to its gatewayId. With no gateway
            // selected, the bold span has null text.
            ConnectNewGatewayToHomeText = new FormattedString { Spans = { new Span { Text = Helper.Helper.GetLocalizedString("homes_flow_activate_connect_gateway_to_new_home") + ": " }, new Span { Text = gateway?.name ?? gateway?.gatewayId, FontAttributes = FontAttributes.Bold } } };
            // In question two, gatewayName is the new home's name, shown in bold and followed by a
            // check mark.
            SuccessMessage = new FormattedString { Spans = { new Span { Text = gatewayName, FontAttributes = FontAttributes.Bold }, new Span { Text = " \u2713" } } };
            CloseCommand = new Command(Helper.Helper.PopToRootPage);
            ConnectGatewayToHomeCommand = new Command(() => Helper.Helper.NavigatePage(new PhysicalToVirtualGatewayConfirmPage()));
            QuestionAwnseredCommand = new Command<string>(OnQuestionAnswered);
        }

        public bool IsQuestionOne { get; }
        public bool ComesFromHomeCreation { get; }
        public bool IsConnectNewGatewayToHomeVisible { get; }
        public FormattedString ConnectNewGatewayToHomeText { get; }
        public FormattedString SuccessMessage { get; }
        public ICommand CloseCommand { get; }
        public ICommand ConnectGatewayToHomeCommand { get; }
        public ICommand QuestionAwnseredCommand { get; }

        void OnQuestionAnswered(string answer)
        {
            // Only the exact string "true" counts as yes; any other parameter, including null,
            // takes the no branch.
            var yes = answer == "true";
            // In question one, yes activates a new hub starting from the default one and no opens
            // home creation without a gateway. In question two, yes starts adding devices and no
            // returns to the root page.
            if (IsQuestionOne)
                Helper.Helper.NavigatePage(yes ? (Page)new AddHubActivatePage(Helper.Helper.GetDefaultHub()) : new CreateHomesPage());
            else if (yes)
                Helper.Helper.NavigatePage(new AddDeviceDeviceListForInstructionsPage());
            else
                Helper.Helper.PopToRootPage();
        }
    }
}
