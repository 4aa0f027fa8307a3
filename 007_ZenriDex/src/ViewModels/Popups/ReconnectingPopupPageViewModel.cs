/*
 * Backs the reconnecting popup with a single logout command. When the command fires, the handler
 * asks the authentication service to log out and clears stored app properties. It then replaces
 * the main page with a new navigation stack rooted at one of two login pages, chosen by
 * configuration. Finally it announces the gateway change and closes the open popups.
 */
using System.Windows.Input;
using ZenriDex.Data;
using ZenriDex.Data.Configuration;
using ZenriDex.Helper;
using ZenriDex.Models.Gateway;
using ZenriDex.Views;
using Xamarin.Forms;
using static ZenriDex.Helper.Helper;

namespace ZenriDex.ViewModels.Popups
{
    public class ReconnectingPopupPageViewModel
    {
        /// <summary>
        /// Command that responds when user clicks on logout
        /// </summary>
        public ICommand LogoutClickCommand { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ReconnectingPopupPageViewModel()
        {
            this.LogoutClickCommand = new Command(this.OnLogoutClick);
        }

        /// <summary>
        /// Method that performs Logout
        /// </summary>
        /// <param name="obj"></param>
        private void OnLogoutClick(object obj)
        {
            DependencyService.Get<BackendServicesFactory>().AuthenticationService.LogoutUrlAsync();
            ClearAppProperty();

            if (DependencyService.Get<IConfigurationService>().ShouldShowLoginPageV2())
            {
                Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new LoginPageV2());
            }
            else
            {
                Application.Current.MainPage = new NavigationPage(new LoginPage());
            }

            // Subscribers to the gateway-changed message receive null as the new gateway, meaning
            // no gateway is selected.
            MessagingCenter.Send<object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_CHANGED, null);
            PopupHelper.CloseAllPopups();
        }
    }
}
