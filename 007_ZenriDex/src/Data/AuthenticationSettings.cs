/*
 * The authentication URLs, cookie names and paths and the retry settings, read from IConfigurationService.
 */
using System;
using ZenriDex.Data.Configuration;

namespace ZenriDex.Data
{
    /// <summary>
    /// Every property reads the configuration again each time it is used. Switching the environment
    /// in ConfigurationService therefore changes the URLs and cookie paths returned on the next
    /// read.
    /// </summary>
    public class AuthenticationSettings : IAuthenticationSettings
    {
        public AuthenticationSettings(IConfigurationService configurationService)
        {
            ConfigurationService = configurationService;
        }

        public string CookieNameRefreshToken => ConfigurationService.GetRefreshCookieName();
        public string CookieNameToken => ConfigurationService.GetOAuthCookieName();
        public string CookiePathRefreshToken => ConfigurationService.GetRefreshCookiePath();
        public string CookiePathToken => ConfigurationService.GetOAuthCookiePath();
        public string Referrer => ConfigurationService.GetCurrentEnvironmentOAuthReferrerURL();
        public int RetryCount => ConfigurationService.GetReconnectRetryCount();
        /// <summary>
        /// The configured value is in milliseconds, so 2000 gives a delay of two seconds.
        /// </summary>
        public TimeSpan RetryDelay => TimeSpan.FromMilliseconds(ConfigurationService.GetReconnectDelayInterval());
        public string UrlLogout => ConfigurationService.GetCurrentEnvironmentLogoutURL();
        public string UrlRefreshToken => ConfigurationService.GetCurrentEnvironmentOAuthSourceURL();
        /// <summary>
        /// The token URL and the refresh-token URL both come from the same OAuth source URL.
        /// </summary>
        public string UrlToken => ConfigurationService.GetCurrentEnvironmentOAuthSourceURL();

        protected IConfigurationService ConfigurationService { get; }
    }
}
