/*
 * Drives a modal page that shows the account-editing web page in a web view and closes once an
 * authentication token cookie is found. When the view model becomes active it builds a request for
 * the configured edit-account URL with a Referrer header. The cookie delegates are assigned from
 * outside, and ReadTokens invokes them after the web view reports a navigation result. On a
 * non-empty token it clears the web view cookies and pops the modal page. The activity indicator
 * flag stays on from request creation until a navigation ends or the request cannot be built.
 */
using ZenriDex.Code.Helpers;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Data;
using ZenriDex.Data.Configuration;
using ZenriDex.Helper;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Settings
{

    public class EditAccountPageViewModel : ViewModelBase
    {

        public EditAccountPageViewModel()
        {
            // Typed to WebNavigationResult, the value the web view passes in when a navigation
            // finishes.
            ReadTokensCommand = new Command<WebNavigationResult>(ReadTokens);
            CloseCommand = new Command(OnCloseCommandClicked);

            BackendServicesFactory = DependencyService.Get<BackendServicesFactory>();
            ConfigurationService = DependencyService.Get<IConfigurationService>();
        }

        protected BackendServicesFactory BackendServicesFactory { get; }
        protected IConfigurationService ConfigurationService { get; }

        private bool _isRunning;
        /// <summary>
        /// Raises a change notification only when the value actually changes, so repeated sets with
        /// the same value do not trigger it.
        /// </summary>
        public bool IsActivityIndicatorRunning 
        {
            get { return _isRunning; }
            set
            {
                if (_isRunning == value)
                    return;

                _isRunning = value;
                OnPropertyChanged(nameof(IsActivityIndicatorRunning));
            }
        }
        
        private ICommand _readTokensCommand;
        
        /// <summary>
        /// Command to use if we need to read cookies at the end of a webview navigation
        /// </summary>
        public ICommand ReadTokensCommand 
        {
            get { return _readTokensCommand; }
            set
            {
                if(Equals(_readTokensCommand, value))
                    return;
                _readTokensCommand = value;
                OnPropertyChanged(nameof(ReadTokensCommand));
            }
        }

        /// <summary>
        /// Closes the current modal page
        /// </summary>
        public ICommand CloseCommand { get; }


        private Func<Task> _clearWebViewCookies;
        public Func<Task> ClearWebViewCookies
        {
            get => _clearWebViewCookies;
            set
            {
                if (Equals(ClearWebViewCookies, value))
                    return;

                _clearWebViewCookies = value;
                OnPropertyChanged(nameof(ClearWebViewCookies));
            }
        }

        private Func<string, string, Task<string>> _getWebViewCookie;
        public Func<string, string, Task<string>> GetWebViewCookie
        {
            get => _getWebViewCookie;
            set
            {
                if (Equals(GetWebViewCookie, value))
                    return;

                _getWebViewCookie = value;
                OnPropertyChanged(nameof(GetWebViewCookie));
            }
        }

        private ProgressWebViewRequest _webViewRequestData;
        public ProgressWebViewRequest WebViewRequestData
        {
            get { return _webViewRequestData; }
            set
            {
                if (Equals(_webViewRequestData, value))
                    return;

                _webViewRequestData = value;
                OnPropertyChanged(nameof(WebViewRequestData));
            }
        }

        /// <summary>
        /// The indicator is switched on before the request is built. If building throws, it is
        /// switched off and no request is set. On success it stays on until ReadTokens finishes.
        /// </summary>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            try
            {
                IsActivityIndicatorRunning = true;
                
                var url = ConfigurationService.EditAccountPageURL();
                var headers = new System.Collections.Generic.Dictionary<string, string>();
                // The header key is "Referrer", and its value is the OAuth integration referrer
                // URL from configuration.
                headers.Add("Referrer",ConfigurationService.GetOAuthIntegrationReferrerUrl());
                WebViewRequestData = Helper.Helper.CreateWebviewRequest(url,headers);
            }
            catch (Exception)
            {
                IsActivityIndicatorRunning = false;
            }
        }

        /// <summary>
        /// Switches the indicator on if it is off, for example on a later navigation inside the
        /// page. A result other than Success turns it off and returns without reading cookies.
        /// </summary>
        public async void ReadTokens(WebNavigationResult result)
        {
            if (!IsActivityIndicatorRunning)
            {
                IsActivityIndicatorRunning = true;
            }

            if (result != WebNavigationResult.Success)
            {
                IsActivityIndicatorRunning = false;
                return;
            }

            // The cookie path and name come from the backend authentication settings;
            // GetWebViewCookie has to be assigned by the view before a successful navigation
            // reaches this point.
            var token = await GetWebViewCookie(BackendServicesFactory.BackendSettings.AuthenticationSettings.CookiePathToken,
                BackendServicesFactory.BackendSettings.AuthenticationSettings.CookieNameToken);

            // With a null or empty token the page stays open for further navigation. With a token,
            // the cookies are cleared before the modal page is popped.
            if (!string.IsNullOrEmpty(token))
            {
                await ClearWebViewCookies();
                
                Helper.Helper.PopModalPage();
            }

            // Reached both after the page is popped and when no token was found.
            IsActivityIndicatorRunning = false;
        }
        
        /// <summary>
        /// Dismisses the modal page directly, without reading or clearing any cookies.
        /// </summary>
        private void OnCloseCommandClicked(object obj)
        {
            Helper.Helper.PopModalPage();
        }
    }
}
