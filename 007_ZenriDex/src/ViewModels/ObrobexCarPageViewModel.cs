using System.Windows.Input;
using ZenriDex.Code.Helpers;
using ZenriDex.Views.Gateways;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    // The page of a connected-car gateway, opened from its alert push: the channel's alerts web page
    // (webPaths.alerts) for that gateway and alert, in a web view.
    public class ObrobexCarPageViewModel : ViewModelBase
    {
        public ObrobexCarPageViewModel(string gatewayId, string alertId)
        {
            var alertsPath = ((App)Application.Current).State.GetLoginResponse?.data?.channelInfo?.webPaths?.alerts;
            ObrobexCarPageWebRequest = new ProgressWebViewRequest
            {
                url = $"{Helper.Helper.GenerateApplicationUrl(alertsPath)}?gatewayId={gatewayId}&alertId={alertId}"
            };
            AddHub = new Command(() => Helper.Helper.NavigatePage(new AddGatewayList()));
            OnPageLoaded = new Command(HideIndicator);
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
        }

        public ProgressWebViewRequest ObrobexCarPageWebRequest { get; }
        public ICommand AddHub { get; }
        public ICommand OnPageLoaded { get; }
    }
}
