/*
 * Drives the web sign-in and sign-out page by reading the stored OAuth cookie, choosing the web
 * address to load and reacting whenever the cookie is set. In LOGIN mode a cookie means the user
 * is signed in, so the account is checked on a background task, which then opens the main page,
 * web sign-in again or the login form. In other modes a missing cookie means sign-out finished, so
 * the page cache is cleared, the user is logged out and the login form opens. The navigated flag
 * lets only one navigation start per instance.
 */
using System.Net;
using ZenriDex.Data.Configuration;
using ZenriDex.Data.Exceptions;
using ZenriDex.Data.Login;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views;
using ZenriDex.Views.OAuth;
using Xamarin.Forms;
using System;
using System.Threading.Tasks;

namespace ZenriDex.ViewModels.OAuth
{
    public class OAuthPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Set once a navigation starts and never reset, it blocks a second server check or logout
        /// and keeps Progress from hiding the activity indicator afterwards.
        /// </summary>
        private bool navigated;
        private ILogger logger;
        /// <summary>
        /// Set only by the two-argument constructor; used to clear the web page cache after
        /// sign-out.
        /// </summary>
        private OAuthPage oAuthPage;
        private IConfigurationService configurationService;

        public OAuthPageViewModel()
        {
            IsActivityIndicatorRunning = true;
            logger = DependencyService.Get<ILogManager>().GetLog("/Users/developer/Documents/Development/DALROFEN/zenridex/ZalsaTor/ViewModels/OAuth/OAuthPageViewModel.cs");
            configurationService = DependencyService.Get<IConfigurationService>();
            WebUrlType = "LOGIN";
        }

        /// <summary>
        /// Chaining to the parameterless constructor first sets the indicator, logger,
        /// configuration service and the LOGIN default, and then these arguments override the mode
        /// and set the page.
        /// </summary>
        public OAuthPageViewModel(OAuthPage oAuthPage,string webUrlType):this()
        {
            WebUrlType = webUrlType;
            this.oAuthPage = oAuthPage;
            logger = DependencyService.Get<ILogManager>().GetLog("/Users/developer/Documents/Development/DALROFEN/zenridex/ZalsaTor/ViewModels/OAuth/OAuthPageViewModel.cs");
        }

        #region Properties

        private bool _isActivityIndicatorRunning;
        public bool IsActivityIndicatorRunning
        {
            get { return _isActivityIndicatorRunning; }
            set { SetProperty(ref _isActivityIndicatorRunning, value); }
        }

        private int _progress;
        public int Progress
        {
            get { return _progress; }
            set
            {
                SetProperty(ref _progress, value);
                // Any value below 100 dismisses the keyboard and shows the indicator. At 100 the
                // indicator is hidden only if no navigation has started, so it keeps spinning
                // during the server check: 40 shows it, while 100 after navigated was set leaves
                // it on.
                if (Progress < 100)
                {
                    DependencyService.Get<IForceKeyboardDismissalService>().DismissKeyboard();
                    IsActivityIndicatorRunning = true;
                }
                else
                {
                    if (!this.navigated)
                    {
                        IsActivityIndicatorRunning = false;
                    }
                }
            }
        }

        private string _referrer;
        public string Referrer
        {
            get { return _referrer; }
            set { SetProperty(ref _referrer, value); }
        }

        private string _source;
        public string Source
        {
            get { return _source; }
            set { SetProperty(ref _source, value); }
        }

        private string _cookiePath;
        public string CookiePath
        {
            get { return _cookiePath; }
            set { SetProperty(ref _cookiePath, value); }
        }

        private string _cookieName;
        public string CookieName
        {
            get { return _cookieName; }
            set { SetProperty(ref _cookieName, value); }
        }

        private string _webUrlType;
        public string WebUrlType
        {
            get { return _webUrlType; }
            set { SetProperty(ref _webUrlType, value); }
        }

        private Cookie cookie;
        public Cookie Cookie
        {
            get { return cookie; }
            set
            {
                SetProperty(ref cookie, value);
                // Only whether a cookie is present is logged, never its value.
                var cookieString = value == null ? string.Empty : "***";
                DependencyService.Get<ILogManager>().GetLog("/Users/developer/Documents/Development/DALROFEN/zenridex/ZalsaTor/ViewModels/OAuth/OAuthPageViewModel.cs").Info("OAuthViewModel Cookie: " + cookieString, LogsToWrite.ViewmodeLogs, "Cookie");
                // Only the exact string LOGIN takes the sign-in branch; every other value,
                // including LOGOUT, takes the sign-out branch.
                if (string.Equals(WebUrlType, "LOGIN"))
                {
                    if (cookie != null)
                    {
                        NavigateToLandingPageAsync();
                    }
                }
                else
                {
                    if(cookie == null)
                    {
                        // Posting to the main thread keeps the cache clearing and the page swap on
                        // the UI thread, whichever thread set the cookie.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            oAuthPage.ClearCache();
                        NavigateToLoginPage();
                        });
                    }
                } 
                 
            }
        }

        #endregion

        #region Public Methods

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);

            CookiePath = configurationService.GetOAuthCookiePath();
            CookieName = configurationService.GetOAuthCookieName();

            // The cookie is assigned before Source is set, so in LOGIN mode a stored cookie starts
            // the server check before any web address is chosen.
            Cookie = DependencyService.Get<ICookieManager>().GetCookie(CookiePath, CookieName);

            Referrer =  configurationService.GetCurrentEnvironmentOAuthReferrerURL();
            // LOGOUT loads the sign-out address; any other mode loads the OAuth sign-in address.
            if (string.Equals(WebUrlType, "LOGOUT"))
            {
                Source = configurationService.GetCurrentEnvironmentLogoutURL();
            }
            else
            {
                Source = configurationService.GetCurrentEnvironmentOAuthSourceURL();
            }
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }

        #endregion

        #region Private Methods

        private void NavigateToLandingPageAsync()
        {
            // The flag is set before the task starts, so a cookie assigned again while the check
            // is running does not start a second one.
            if (!this.navigated)
            {
                this.navigated = true;
                Device.BeginInvokeOnMainThread(() => { IsActivityIndicatorRunning = true;});
                Task.Run(async () =>
            {
                IsActivityIndicatorRunning = true;
                try
                {
                     // Awaiting normally rethrows the task's own exception, so a 401 lands in the
                     // UnauthorizedException catch; the AggregateException catch covers failures
                     // that are still wrapped.
                     if (await DependencyService.Get<ILoginService>().Authenticate(this.cookie) != null)
                        {
                            Device.BeginInvokeOnMainThread(() =>
                        {
                                Application.Current.MainPage = new LandingPage();
                        });
                        }
                        else
                        {
                            Helper.Helper.LaunchPage(new LoginPage(new LoginPageViewModel()));
                        }
                                 }
                catch (UnauthorizedException e)
                {
                    // The rejected cookie is cleared so the new sign-in page starts without it,
                    // and then web sign-in opens again.
                    DependencyService.Get<ICookieManager>().ClearCookie();
                        logger.Warn("An error occurred while establishing websocket. " + e.ToString(), LogsToWrite.WebSocketConnection);
                        Helper.Helper.LaunchPage(new OAuthPage());

                }
                catch (AggregateException ae)
                {
                        bool flag = false;
                    logger.Warn("An error occurred while establishing websocket. " + ae.ToString(), LogsToWrite.WebSocketConnection);
                    foreach (var e in ae.Flatten().InnerExceptions)
                    {
                        if (e is UnauthorizedException) //401 
                        {
                            flag = true;
                                DependencyService.Get<ICookieManager>().ClearCookie();
                                Helper.Helper.LaunchPage(new OAuthPage());
                            break;
                        }
                    }
                        if (!flag)
                        {
                            Helper.Helper.LaunchPage(new LoginPage(new LoginPageViewModel()));
                        }

                }
                catch (Exception e)
                {
                    // Any other failure falls back to the login form with a connection error
                    // toast.
                    logger.Warn("An error occurred while establishing websocket. " + e.ToString(), LogsToWrite.WebSocketConnection);
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            Application.Current.MainPage = new LoginPage(new LoginPageViewModel());
                        ZenriDex.Helper.Helper.ShowToast(ZenriDex.Helper.Helper.GetLocalizedString("connection_error"), (int)ZenriDex.Helper.Helper.ToastMarginStatus.Bottom, ZenriDex.Helper.Helper.GetLocalizedString("toast_button_ok"));

                        });
                }

            });
            }   
        }

        private void NavigateToLoginPage()
        {
            // Shares the navigated flag with the landing path, so a sign-out cannot also start a
            // server check, and the reverse.
            if (!this.navigated)
            {
                this.navigated = true;
                IsActivityIndicatorRunning = true;
                // Stored app properties are cleared and the login service logs out before the
                // login form, inside a NavigationPage, replaces the page.
                Helper.Helper.ClearAppProperty();
                DependencyService.Get<ILoginService>().Logout();
                Application.Current.MainPage = new NavigationPage(new LoginPage(new LoginPageViewModel()));
            }
        }

        public void OnOAuthWebViewLoadError()
        {
            // Unlike the other login fallbacks, this neither checks nor sets navigated, and the
            // form is not wrapped in a NavigationPage.
            Application.Current.MainPage = new LoginPage(new LoginPageViewModel());
            ZenriDex.Helper.Helper.ShowToast(ZenriDex.Helper.Helper.GetLocalizedString("connection_error"), (int)ZenriDex.Helper.Helper.ToastMarginStatus.Bottom, ZenriDex.Helper.Helper.GetLocalizedString("toast_button_ok"));
        }

        #endregion
    }
}
