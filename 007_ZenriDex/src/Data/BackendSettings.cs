/*
 * Exposes backend connection settings read from the configuration service: authentication and
 * environment sub-settings, keep-alive interval, request timeout and WebSocket URL. Timing values
 * are parsed again on every read.
 */
using ZenriDex.Data.Configuration;
using System;

namespace ZenriDex.Data
{
    public class BackendSettings : IBackendSettings
    {
        #region Constructors

        public BackendSettings(IConfigurationService configurationService)
        {
            ConfigurationService = configurationService;
            this.AuthenticationSettings = new AuthenticationSettings(configurationService);
            this.EnvironmentSettings = new EnvironmentSettings(configurationService);
        }

        #endregion

        #region Public Properties

        public IAuthenticationSettings AuthenticationSettings { get; }
        public IEnvironmentSettings EnvironmentSettings { get; }

        /// <summary>
        /// int.Parse throws if the configured value is missing or not an integer; the value is in
        /// seconds, so "30" gives 30 seconds.
        /// </summary>
        public TimeSpan KeepAliveTimer => TimeSpan.FromSeconds(int.Parse(
            ConfigurationService.GetApplicationConfigurationValue("send_keep_alive_time", null, null)
            ));

        /// <summary>
        /// The value is in milliseconds, so "5000" gives a 5-second timeout.
        /// </summary>
        public TimeSpan RequestTimeout => TimeSpan.FromMilliseconds(int.Parse(
            ConfigurationService.GetApplicationConfigurationValue("websocket_duration", null, null)
            ));

        public string WebSocketUrl => ConfigurationService.GetCurrentEnvironmentGlientWSURL();

        #endregion

        #region Protected Properties

        protected IConfigurationService ConfigurationService { get; }

        #endregion
    }
}
