/*
 * Lazily builds and caches the backend services: authentication, the backend handler, the runner
 * that uses both, and settings. Each service reads its platform dependencies from the Xamarin
 * DependencyService when first requested, so those dependencies must be registered before any
 * property here is read. The runner takes its handler from the factory instance registered with
 * DependencyService, not from this one, so a factory must be registered there too.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using ZenriDex.Authentication;
using ZenriDex.Data.Configuration;
using ZenriDex.PlatformInterfaces;
using System;
using System.Threading;
using Xamarin.Forms;

using Logger = ZenriDex.Helper.Helper;

namespace ZenriDex.Data
{
    public class BackendServicesFactory
    {
        #region Public Properties

        public IAuthenticationService AuthenticationService => AuthenticationServiceLazy.Value;
        public IBackendHandler BackendHandler => BackendHandlerLazy.Value;
        public BackendHandlerRunner BackendHandlerRunner => BackendHandlerRunnerLazy.Value;
        public IBackendSettings BackendSettings => BackendSettingsLazy.Value;

        #endregion

        #region Protected Properties

        private Lazy<IAuthenticationService> _authenticationServiceLazy;
        private Lazy<BackendHandlerRunner> _backendHandlerRunnerLazy;

        /// <summary>
        /// EnsureInitialized creates the Lazy wrapper once, on first access, even if several
        /// threads arrive together; the Lazy then builds one AuthenticationService that reuses the
        /// BackendSettings property.
        /// </summary>
        protected Lazy<IAuthenticationService> AuthenticationServiceLazy => LazyInitializer.EnsureInitialized(ref _authenticationServiceLazy, () => new Lazy<IAuthenticationService>(() =>
        {
            var tokenStore = new TokenStore(DependencyService.Get<ISecureStorage>());
            return new AuthenticationService(
                BackendSettings,
                tokenStore,
                DependencyService.Get<ILoggerFactory>().CreateLogger<AuthenticationService>()
            );
        }
        ));

        /// <summary>
        /// The runner gets its own new BackendSettings, this factory's AuthenticationService, and
        /// the BackendHandler of whichever BackendServicesFactory the DependencyService returns.
        /// </summary>
        protected Lazy<BackendHandlerRunner> BackendHandlerRunnerLazy => LazyInitializer.EnsureInitialized(ref _backendHandlerRunnerLazy, () => new Lazy<BackendHandlerRunner>(() =>
        {
            var tokenStore = new TokenStore(DependencyService.Get<ISecureStorage>());

            return new BackendHandlerRunner(
                new BackendSettings(DependencyService.Get<IConfigurationService>()),
                AuthenticationService,
                DependencyService.Get<ISimpleStorage>(),
                DependencyService.Get<BackendServicesFactory>().BackendHandler,
                DependencyService.Get<ILoggerFactory>().CreateLogger<BackendHandlerRunner>()
            );
        }));

        /// <summary>
        /// Expression-bodied, so every read creates a new Lazy. Each read of BackendSettings
        /// therefore constructs a fresh BackendSettings object.
        /// </summary>
        protected Lazy<IBackendSettings> BackendSettingsLazy => new Lazy<IBackendSettings>(() =>
        {
            IBackendSettings _backendSettings;
            _backendSettings = new BackendSettings(DependencyService.Get<IConfigurationService>());

            return _backendSettings;
        }
        );

        /// <summary>
        /// Initialized once per factory instance, so the handler and its whole stack are built at
        /// most once for each factory.
        /// </summary>
        protected Lazy<IBackendHandler> BackendHandlerLazy { get; } = new Lazy<IBackendHandler>(() =>
        {
            var loggerFactory = DependencyService.Get<ILoggerFactory>();
            var backendSettings = new BackendSettings(DependencyService.Get<IConfigurationService>());
            var tokenProvider = new TokenStore(DependencyService.Get<ISecureStorage>());
            var webSocketHandler = new WebSocketHandler(loggerFactory.CreateLogger<WebSocketHandler>());
            // Ignoring null values leaves null properties out of the serialized JSON instead of
            // writing them as null.
            var jsonSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
            var formatter = new Formatter(jsonSettings, loggerFactory.CreateLogger<Formatter>());
            var broadcastHandler = new BroadcastHandler();

            return new BackendHandler(
                backendSettings: backendSettings,
                tokenProvider: tokenProvider,
                webSocketHandler: webSocketHandler,
                formatter: formatter,
                broadcastHandler: broadcastHandler,
                logger: loggerFactory.CreateLogger<BackendHandler>()
            );
        }
        );

        #endregion
    }
}
