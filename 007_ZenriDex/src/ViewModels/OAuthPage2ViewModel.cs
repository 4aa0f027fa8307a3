/*
 * Drives a web-based sign-in. On activation it asks the authentication service for either a
 * deep-link login request or the plain login request and exposes it for the web view. After each
 * completed navigation, ReadTokens uses two delegates supplied from outside to read the token and
 * refresh-token cookies. When both cookies are present, it clears the cookies, saves both tokens
 * in the token store and broadcasts an authenticated message. The close command instead drops the
 * pending deep link and dismisses the modal page.
 */
using ZenriDex.Code.Helpers;
using ZenriDex.Analytics;
using ZenriDex.Data;
using ZenriDex.PlatformInterfaces;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    public class OAuthPage2ViewModel : ViewModelBaseFody
    {
        private INavigation _navigation;
        private Uri deepLinkUri;
        /// <summary>
        /// This delegate is set from outside through ClearWebViewCookies. ReadTokens calls it
        /// without a null check, so it must be assigned before a successful navigation.
        /// </summary>
        private Func<Task> clearWebViewCookies;
        /// <summary>
        /// Takes a cookie path and a cookie name and returns the cookie's value. ReadTokens treats
        /// a null or empty result as a missing cookie.
        /// </summary>
        private Func<string, string, Task<string>> getWebViewCookie;
        private ICommand readTokensCommand;

        public OAuthPage2ViewModel(
            IBackendSettings backendSettings,
            IAuthenticationService authenticationService,
            ITokenStore tokenStore,
            ISimpleStorage simpleStorage,
            INavigation navigation)
        {
            this.BackendSettings = backendSettings;
            this.AuthenticationService = authenticationService;
            this.TokenStore = tokenStore;
            SimpleStorage = simpleStorage;
            _navigation = navigation;

            // This is a typed command, so ReadTokens receives the web view's navigation result
            // directly.
            this.ReadTokensCommand = new Command<WebNavigationResult>(ReadTokens);
            this.CloseCommand = new Command(ClosePopup);
        }

        private void ClosePopup(object obj)
        {
            // Resets the app-wide deep link before closing, so it does not outlive the dismissed
            // login.
            App.DeepLinkURL = string.Empty;
            _navigation.PopModalAsync();
        }

        /// <summary>
        /// Chains to the main constructor, which creates the commands, and then sets DeepLinkUri. A
        /// non-null DeepLinkUri makes OnViewModelActive request the deep-link login URL instead of
        /// the plain one.
        /// </summary>
        public OAuthPage2ViewModel(Uri deepLinkUri, IBackendSettings backendSettings, IAuthenticationService authenticationService, ITokenStore tokenStore, ISimpleStorage simpleStorage, INavigation navigation)
            : this(backendSettings, authenticationService, tokenStore, simpleStorage, navigation)
        {
            this.DeepLinkUri = deepLinkUri;
        }

        public Uri DeepLinkUri
        {
            get
            {
                return this.deepLinkUri;
            }
            set
            {
                // Uri's equality operator compares addresses, so assigning an equal link raises no
                // change notification.
                if (this.deepLinkUri == value)
                {
                    return;
                }

                this.deepLinkUri = value;
                this.OnPropertyChanged(nameof(this.DeepLinkUri));
            }
        }

        public Func<Task> ClearWebViewCookies
        {
            get
            {
                return this.clearWebViewCookies;
            }
            set
            {
                // Delegate equality compares target and method, so assigning the same handler
                // again is ignored.
                if (Equals(this.ClearWebViewCookies, value))
                {
                    return;
                }

                this.clearWebViewCookies = value;
                this.OnPropertyChanged(nameof(this.ClearWebViewCookies));
            }
        }

        public Func<string, string, Task<string>> GetWebViewCookie
        {
            get
            {
                return this.getWebViewCookie;
            }
            set
            {
                if (Equals(this.GetWebViewCookie, value))
                {
                    return;
                }

                this.getWebViewCookie = value;
                this.OnPropertyChanged(nameof(this.GetWebViewCookie));
            }
        }

        public ICommand ReadTokensCommand
        {
            get
            {
                return this.readTokensCommand;
            }
            set
            {
                if (Equals(this.readTokensCommand, value))
                {
                    return;
                }

                this.readTokensCommand = value;
                this.OnPropertyChanged(nameof(this.ReadTokensCommand));
            }
        }

        public ICommand CloseCommand { get; }

        protected IAuthenticationService AuthenticationService { get; }

        protected IBackendSettings BackendSettings { get; }

        protected ISimpleStorage SimpleStorage { get; }

        protected ITokenStore TokenStore { get; }

        bool isActivityIndicatorRunning;
        public bool IsActivityIndicatorRunning
        {
            get { return isActivityIndicatorRunning; }
            set
            {
                if (isActivityIndicatorRunning == value)
                    return;
                isActivityIndicatorRunning = value;
                OnPropertyChanged(nameof(IsActivityIndicatorRunning));
            }
        }

        ProgressWebViewRequest webViewRequestData;

        public ProgressWebViewRequest WebViewRequestData
        {
            get { return webViewRequestData; }
            set
            {
                if (Equals(webViewRequestData, value))
                    return;
                webViewRequestData = value;
                OnPropertyChanged(nameof(WebViewRequestData));
            }
        }

        public override void OnViewModelActive(Page sender, EventArgs eventArgs)
        {
            // The spinner is turned on before the login request is fetched. If the service throws,
            // the spinner is turned off and WebViewRequestData keeps its previous value, which may
            // be null.
            try
            {
                IsActivityIndicatorRunning = true;

                if (DeepLinkUri != null)
                    WebViewRequestData = AuthenticationService.GetDeepLinkLoginUrl(DeepLinkUri);
                else
                    WebViewRequestData = AuthenticationService.GetLoginUrlData();
            }
            catch (Exception)
            {
                IsActivityIndicatorRunning = false;
                ShowLoginRequestError(sender, eventArgs);
            }

            // This call sits outside the try block, so the page load is tracked even when fetching
            // the login request failed.
            DependencyService.Get<IAnalytics>().TrackNativeLoginPageLoad();
        }

        private async void ShowLoginRequestError(Page sender, EventArgs eventArgs)
        {
            bool retry = await Helper.Helper.ShowConfirmDialog("error", "connection_error", "scene_page_scene_run_error_retry", "close");
            if (retry)
                OnViewModelActive(sender, eventArgs);
            else
                ClosePopup(null);
        }

        public async void ReadTokens(WebNavigationResult result)
        {
            // Makes sure the spinner shows while the cookies are read, even if an earlier step
            // turned it off.
            if (!IsActivityIndicatorRunning)
                IsActivityIndicatorRunning = true;

            // Any result other than Success, such as a failure or timeout, ends here without
            // reading cookies or touching the token store.
            if (result != WebNavigationResult.Success)
            {
                IsActivityIndicatorRunning = false;
                return;
            }

            // The two cookies are read one after the other, each with its own path and name from
            // the authentication settings.
            string tokenValue = await GetWebViewCookie(BackendSettings.AuthenticationSettings.CookiePathToken, BackendSettings.AuthenticationSettings.CookieNameToken);
            string refreshTokenValue = await GetWebViewCookie(BackendSettings.AuthenticationSettings.CookiePathRefreshToken, BackendSettings.AuthenticationSettings.CookieNameRefreshToken);

            // Both cookies are required. If only one is present, nothing is stored, so a token is
            // never saved without its refresh token.
            if (!string.IsNullOrEmpty(tokenValue) && !string.IsNullOrEmpty(refreshTokenValue))
            {
                // The cookies are cleared before the tokens are stored. On this path the spinner
                // is left running.
                await ClearWebViewCookies();

                // Persist tokens and refresh token in secure store.
                await TokenStore.SetTokenAsync(tokenValue);
                await TokenStore.SetRefreshTokenAsync(refreshTokenValue);

                // The message is sent with this view model as the sender to every subscriber of
                // the authenticated event.
                MessagingCenter.Send<object>(this, "AuthenticatedEvent");
            }
            else
            {
                // With no usable cookies, the tokens already stored are checked instead. The
                // spinner keeps running only when both the token and the refresh token are still
                // valid; otherwise it is turned off.
                bool isTokenValid = await AuthenticationService.IsTokenValidAsync();
                bool isRefreshTokenValid = await AuthenticationService.IsRefreshTokenValidAsync();

                if (!isTokenValid || !isRefreshTokenValid)
                {
                    IsActivityIndicatorRunning = false;
                }
            }
        }
    }
}
