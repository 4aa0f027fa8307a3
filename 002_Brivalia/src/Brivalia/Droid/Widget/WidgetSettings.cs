/*
 * Provides the widget's settings. Configuration comes from two App.config sources, and cached
 * gateway data comes from Xamarin.Essentials Preferences in the "ZalsaTor" store. The constructor
 * loads base settings from an embedded resource of the shared app assembly and flavor settings
 * from Android assets; it swaps the static ConfigurationManager.AppSettings while doing so and
 * restores it at the end. GetConfiguration builds environment-specific URLs and cookie names,
 * letting flavor values override base ones, and reads tokens synchronously from secure storage.
 */
using Android.Content;
using PCLAppConfig;
using PCLAppConfig.Infrastructure;
using ZalsaTor.Widget;
using ZenriDex.Authentication;
using ZenriDex.Data;
using ZenriDex.Droid.Lib.DependencyClasses;
using Xamarin.Essentials;
using Nito.AsyncEx.Synchronous;

namespace Brivalia.Droid.Widget
{
    public class WidgetSettings
    {
        /// <summary>
        /// Each collection is captured right after its Initialise call. The original static value
        /// is put back at the end, so other readers of ConfigurationManager.AppSettings see it
        /// unchanged.
        /// </summary>
        public WidgetSettings (Context context)
        {
            var originalBaseSettings = ConfigurationManager.AppSettings;
            ConfigurationManager.AppSettings = null;
            ConfigurationManager.Initialise(typeof(ZenriDex.App).Assembly.GetManifestResourceStream(typeof(ZenriDex.App).Namespace + ".App.config"));
            BaseSettings = ConfigurationManager.AppSettings;
            ConfigurationManager.AppSettings = null;
            ConfigurationManager.Initialise(context.Assets.Open("App.config"));
            FlavorSettings = ConfigurationManager.AppSettings;
            ConfigurationManager.AppSettings = originalBaseSettings;
        }

        protected NameValueCollection<Setting> BaseSettings { get; }

        protected NameValueCollection<Setting> FlavorSettings { get; }


        /// <summary>
        /// A missing preference comes back as an empty string, so none of these fields is null when
        /// built here.
        /// </summary>
        public static ZalsaTor.Widget.CachedGatewayData GetCachedGatewayData()
        {            
            var id = Preferences.Get("selected_gateway_id", string.Empty, "ZalsaTor");
            var name = Preferences.Get("selected_gateway_name", string.Empty, "ZalsaTor");
            var kind = Preferences.Get("selected_gateway_kind", string.Empty, "ZalsaTor");
            var status = Preferences.Get("selected_gateway_status", string.Empty, "ZalsaTor");
            var smartMode = Preferences.Get("selected_gateway_smart_mode", string.Empty, "ZalsaTor");
            return new ZalsaTor.Widget.CachedGatewayData(id, name, kind, status, smartMode);
        }

        /// <summary>
        /// A null key is stored under the empty-string key.
        /// </summary>
        public static void Set(string key, string value)
        {
            Preferences.Set(key ?? "", value, "ZalsaTor");
        }

        public static void Unset(string key)
        {
            Preferences.Remove(key ?? "", "ZalsaTor");
        }

        /// <summary>
        /// The environment name comes from the "current_environment" preference, falling back to
        /// the configured default. It prefixes most keys; for example, an environment named "test"
        /// reads "test_glient_ws_url". In the templates, {0} gets "native" and {1} the channel,
        /// while one-argument templates get the channel as {0}. The refresh-token cookie name is
        /// the only key without the environment prefix.
        /// </summary>
        public ZalsaTor.Widget.Configuration GetConfiguration()
        {
            var channel = GetConfigurationValue("channel_name");
            var currentEnvironment = Preferences.Get("current_environment", GetConfigurationValue("default_environment"), "ZalsaTor");
            var webSocketUrl = string.Format(
                GetConfigurationValue($"{currentEnvironment}_glient_ws_url"),
                channel);
            var referrer = string.Format(
                GetConfigurationValue($"{currentEnvironment}_oauth_referrer_url"),
                "native",
                channel);
            var refreshTokenUrl = string.Format(
                GetConfigurationValue($"{currentEnvironment}_oauth_source_url"),
                "native",
                channel);
            var accessTokenCookiePath = string.Format(
                GetConfigurationValue($"{currentEnvironment}_oauth_cookie_path"),
                "native",
                channel);
            var accessTokenCookieName = string.Format(
                GetConfigurationValue($"{currentEnvironment}_oauth_cookie_name"),
                channel);
            var refreshTokenCookiePath = string.Format(
                GetConfigurationValue($"{currentEnvironment}_refresh_oauth_token_cookie_path"),
                "native",
                channel);
            var refreshTokenCookieName = string.Format(
                GetConfigurationValue("refresh_oauth_token_cookie_name"), 
                channel);

            ITokenProvider tokenProvider = new TokenStore(new ZenriDex.Droid.Lib.DependencyClasses.SecureStorage());
            // These calls block the calling thread until secure storage answers.
            // WaitAndUnwrapException rethrows the original exception rather than an
            // AggregateException.
            var token = tokenProvider.GetTokenAsync().WaitAndUnwrapException();
            var refreshToken = tokenProvider.GetRefreshTokenAsync().WaitAndUnwrapException();

            return new ZalsaTor.Widget.Configuration
            {
                AccessToken = token,
                AccessTokenCookieName = accessTokenCookieName,
                AccessTokenCookiePath = accessTokenCookiePath,
                RefreshToken = refreshToken,
                RefreshTokenCookieName = refreshTokenCookieName,
                RefreshTokenCookiePath = refreshTokenCookiePath,
                Channel = channel,
                Referrer = referrer,
                RefreshTokenUrl = refreshTokenUrl,
                WebSocketUrl = webSocketUrl
            };
        }

        /// <summary>
        /// A flavor value wins unless it is null or whitespace, in which case the base value is
        /// used. When neither source has the key, null is returned.
        /// </summary>
        protected string GetConfigurationValue(string key)
        {
            string value = FlavorSettings[key];
            if(string.IsNullOrWhiteSpace(value))
            {
                value = BaseSettings[key];
            }
            return value;
        }

    }
}
