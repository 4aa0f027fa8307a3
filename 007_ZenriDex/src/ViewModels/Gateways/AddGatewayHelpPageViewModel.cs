using Xamarin.Forms;

namespace ZenriDex.ViewModels.Gateways
{
    // The help web page of the hub being added (its Help address).
    public class AddGatewayHelpPageViewModel : ViewModelBase
    {
        public AddGatewayHelpPageViewModel(INavigation navigation, AddHub hub)
        {
            HelpURL = new UrlWebViewSource { Url = hub?.Help };
        }

        public WebViewSource HelpURL { get; }
    }
}
