using System;
using System.Collections.Generic;
using System.Windows.Input;
using ZenriDex.Data.Configuration;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.General
{
    /// <summary>
    /// View model used for DALROFEN webpages.
    /// </summary>
    public class EditAccountDALROFENWebPageViewModel : DALROFENWebPageViewModel
    {
        // Used so that we can determine if a cookie already existed when we
        // arrived at this web page. If it changes, the page is closed.
        private System.Net.Cookie existingCookie;
        
        // Used to get the cookie
        ICookieManager cookieManager;

        IConfigurationService configurationService;

        /// <summary>
        /// Initializes a new instance of the <see cref="EditAccountDALROFENWebPageViewModel"/> class.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <param name="headers">The headers.</param>
        public EditAccountDALROFENWebPageViewModel( string url, IDictionary<string, string> headers ) : base( url )
        {
            PageLoadedCommand = new Command( PageLoaded );

            cookieManager = DependencyService.Get<ICookieManager>();
            configurationService = DependencyService.Get<IConfigurationService>();
        }

        /// <summary>
        /// Called when [view model active asynchronous].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="EventArgs"/> instance containing the event data.</param>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync( sender, eventArgs );

            existingCookie = cookieManager.GetCookie( configurationService.GetOAuthCookiePath(), configurationService.GetOAuthCookieName() );
        }

        /// <summary>
        /// Called when [view model inactive asynchronous].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="EventArgs"/> instance containing the event data.</param>
        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync( sender, eventArgs );
        }

        private void PageLoaded(object obj)
        {
            var cookie = cookieManager.GetCookie( configurationService.GetOAuthCookiePath(), configurationService.GetOAuthCookieName() );

            if ( !Equals( cookie, existingCookie ) )
            {
                Helper.Helper.PopModalPage();
            }
        }

        /// <summary>
        /// Gets or sets the page loaded command.
        /// </summary>
        /// <value>
        /// The page loaded command.
        /// </value>
        public ICommand PageLoadedCommand { get; set; }
    }
}
