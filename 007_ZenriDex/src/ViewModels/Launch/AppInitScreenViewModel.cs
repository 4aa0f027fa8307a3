/*
 * Picks the first screen from the stored sign-in cookies once the start page becomes active. A
 * stored OAuth cookie is checked with the server: a match opens the main page, a rejection returns
 * to web sign-in, and any other error opens the login form. A refresh cookie alone opens web
 * sign-in; with no cookie the stored tokens' connection picks the page. The check runs on a background task so the start
 * screen stays responsive while the server answers.
 */
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;
using ZenriDex.ViewModels;
using ZenriDex.Models;
using System;
using ZenriDex.Data.Login;
using ZenriDex.Data.Configuration;
using ZenriDex.Data.Exceptions;
using System.Net;
using ZenriDex.ViewModels.OAuth;
using ZenriDex.Views;
using ZenriDex.Views.OAuth;

namespace ZenriDex.ViewModels.Launch
{
    public class AppInitScreenViewModel : ViewModelBase
    {
        private ILogger logger = DependencyService.Get<ILogManager>().GetLog("/Users/developer/Documents/Development/DALROFEN/zenridex/ZalsaTor/ViewModels/Launch/AppInitScreenViewModel.cs");

        #region Properties

        private bool _isActivityIndicatorRunning;
        public bool IsActivityIndicatorRunning
        {
            get { return _isActivityIndicatorRunning; }
            set { SetProperty(ref _isActivityIndicatorRunning, value); }
        }

        #endregion

        #region Public Methods

        public AppInitScreenViewModel()
        {
            // The indicator starts on and nothing here turns it off; the screen is replaced once a
            // page is launched.
            IsActivityIndicatorRunning = true;
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);

            // Any exception that escapes the cookie check is logged as a warning instead of being
            // left unobserved on the background task.
            System.Threading.Tasks.Task.Run(new Action(() =>
             {
                try
                {
                LaunchAppropriateActivity();
                }
                catch (Exception e)
                {
                    logger.Warn(e.ToString(), LogsToWrite.HelperLogs);
                }
            }));
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }

        #endregion

        #region Private Methods

        private static void LaunchAppropriateActivity()
        {
            ISimpleStorage simpleStorage = DependencyService.Get<ISimpleStorage>();
            ICookieManager cookieManager = DependencyService.Get<ICookieManager>();
            ILoginService loginService;
            IConfigurationService configurationService=DependencyService.Get<IConfigurationService>();
            Cookie OAuthCookie = cookieManager.GetCookie(configurationService.GetOAuthCookiePath(), configurationService.GetOAuthCookieName());
            Cookie refreshCookie = cookieManager.GetCookie(configurationService.GetRefreshCookiePath(), configurationService.GetRefreshCookieName());
            if (OAuthCookie != null)
            {
                loginService= DependencyService.Get<ILoginService>();
               try
           {
             // Reading Result blocks until the request finishes and wraps failures in an
             // AggregateException, which the second catch unpacks; the first catch covers an
             // UnauthorizedException thrown before a task is returned.
             var authResponse = loginService.Authenticate(OAuthCookie);

              if (authResponse !=null &&  authResponse.Result.status == "ok")
              { //User Account Found
                Helper.Helper.LaunchPage(() => new LandingPage());
             }
   }
   catch (UnauthorizedException) {
     
       // The rejected cookie is cleared before web sign-in opens, so the next read of the OAuth
       // cookie finds none.
       DependencyService.Get<ICookieManager>().ClearCookie();
      Helper.Helper.LaunchPage(() => new OAuthPage());
    }
   catch (AggregateException ae)
   {
       bool flag = false;
        // Flattening reaches an UnauthorizedException nested at any depth; the first one found
        // sends the user to web sign-in and ends the loop, and otherwise the login form opens.
        foreach (var e in ae.Flatten().InnerExceptions)
        {
          if (e is UnauthorizedException)
          {
             flag = true;
            DependencyService.Get<ICookieManager>().ClearCookie();
             Helper.Helper.LaunchPage(() => new OAuthPage());
           break;
         }
         }
     if (!flag)
         {
        Helper.Helper.LaunchPage(() => new LoginPage(new LoginPageViewModel()));
         }

     }
  catch (Exception e) {
                  Helper.Helper.LaunchPage(() => new LoginPage(new LoginPageViewModel()));
            } 
                     
            }
            else if (refreshCookie != null)
            {
                // Without an OAuth cookie, a refresh cookie still leads to web sign-in instead of
                // the login form.
                Helper.Helper.LaunchPage(() => new OAuthPage());
                return;
            }
            // With no cookie the stored tokens decide: the backend runner leaves this screen for the
            // landing page once it connects, or for the login page when there are none.
        }

        #endregion
    }
}
