/*
 * Reads the App.config keys through PCLAppConfig (per environment: "{env}_<key>", the environment
 * chosen in local storage or "default_environment") and keeps the app's local choices (environment,
 * favourites, room orders, theme, flavour, pairing list grouping) in ISimpleStorage.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PCLAppConfig;
using Xamarin.Forms;
using ZenriDex.Helper;
using ZenriDex.Manager.Theme;
using ZenriDex.Manager.Theme.Models;
using ZenriDex.Models.Device;
using ZenriDex.Models.Scenes;
using ZenriDex.PlatformInterfaces;
using static ZenriDex.Helper.Constants.DevicesGroup;

[assembly: Dependency(typeof(ZenriDex.Data.Configuration.ConfigurationService))]
namespace ZenriDex.Data.Configuration
{
    public class ConfigurationService : IConfigurationService
    {
        /// <summary>
        /// This is the storage key for the environment the user chose, which takes precedence over
        /// "default_environment".
        /// </summary>
        const string CurrentEnvironment = "current_environment";
        /// <summary>
        /// This is passed as format argument {0} to the OAuth URLs and cookie paths, with the
        /// channel name as {1}.
        /// </summary>
        const string OAuthState = "native";

        readonly ISimpleStorage storage;

        /// <summary>
        /// This parameterless constructor is used by DependencyService. The second constructor
        /// takes the storage directly.
        /// </summary>
        public ConfigurationService() : this(DependencyService.Get<ISimpleStorage>())
        {
        }

        public ConfigurationService(ISimpleStorage storage)
        {
            this.storage = storage;
        }

        /// <summary>
        /// A missing key gives null. With no arguments the raw value is returned unformatted, so
        /// any braces in it stay as they are. Otherwise string.Format fills it: a template "a{0}b"
        /// with argument "x" gives "axb". A template that refers to more arguments than are given
        /// throws FormatException.
        /// </summary>
        public string GetApplicationConfigurationValue(string key, params object[] args)
        {
            string value = ConfigurationManager.AppSettings[key];
            return value == null || args == null || args.Length == 0 ? value : string.Format(value, args);
        }

        /// <summary>
        /// The key gets the environment as a prefix: with environment "test", key "logout_url"
        /// reads "test_logout_url".
        /// </summary>
        string GetEnvironmentValue(string key, params object[] args) => GetApplicationConfigurationValue(GetCurrentEnvironmentKey() + "_" + key, args);

        /// <summary>
        /// Values are split on semicolons and empty entries are dropped, so "a;;b;" gives ["a",
        /// "b"]. A missing key gives an empty list, not null.
        /// </summary>
        List<string> GetList(string key) => (GetApplicationConfigurationValue(key) ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();

        /// <summary>
        /// A missing or unparsable value counts as false. bool.TryParse ignores case, so "True" and
        /// "true" both give true.
        /// </summary>
        bool GetBool(string key) => bool.TryParse(GetApplicationConfigurationValue(key), out bool value) && value;

        public string GetCurrentEnvironmentKey() => storage.Get(CurrentEnvironment, GetApplicationConfigurationValue("default_environment"));

        public string GetBuildType() => GetApplicationConfigurationValue("build_type");

        public string GetCurentEnvironmentName() => GetEnvironmentValue("env_name");

        public string GetChannelName() => GetApplicationConfigurationValue("channel_name");

        public string GetCurrentEnvironmentOAuthSourceURL() => GetEnvironmentValue("oauth_source_url", OAuthState, GetChannelName());

        public string GetCurrentEnvironmentOAuthReferrerURL() => GetEnvironmentValue("oauth_referrer_url", OAuthState, GetChannelName());

        /// <summary>
        /// Unlike the OAuth URLs, this template gets only the channel name, as {0}.
        /// </summary>
        public string GetCurrentEnvironmentGlientWSURL() => GetEnvironmentValue("glient_ws_url", GetChannelName());

        public string GetCurrentEnvironmentLogoutURL() => GetEnvironmentValue("logout_url");

        public string GetOAuthCookiePath() => GetEnvironmentValue("oauth_cookie_path", OAuthState, GetChannelName());

        /// <summary>
        /// Cookie names are read without the environment prefix, so they are the same in every
        /// environment; only their paths vary per environment.
        /// </summary>
        public string GetOAuthCookieName() => GetApplicationConfigurationValue("oauth_cookie_name", GetChannelName());

        public string GetRefreshCookiePath() => GetEnvironmentValue("refresh_oauth_token_cookie_path", OAuthState, GetChannelName());

        public string GetRefreshCookieName() => GetApplicationConfigurationValue("refresh_oauth_token_cookie_name", GetChannelName());

        public string EditAccountPageURL() => GetEnvironmentValue("edit_account_page_url", OAuthState, GetChannelName());

        public string GetOAuthIntegrationReferrerUrl() => GetEnvironmentValue("oauth_integration_referrer_url", OAuthState, GetChannelName());

        /// <summary>
        /// selectedIndex is a position in the "environments" list. A position outside that list
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public void SetEnvironment(int selectedIndex) => storage.Put(CurrentEnvironment, GetList("environments")[selectedIndex]);

        /// <summary>
        /// This returns the stored environment's position in the "environments" list, or -1 when it
        /// is not in that list.
        /// </summary>
        public int SetSegmentedControlIndex() => GetList("environments").IndexOf(GetCurrentEnvironmentKey());

        /// <summary>
        /// The invariant culture makes "0.5" parse the same under any device locale. A missing key
        /// makes double.Parse throw.
        /// </summary>
        public double GetPingInterval() => double.Parse(GetApplicationConfigurationValue("send_keep_alive_time"), CultureInfo.InvariantCulture);

        public double GetReconnectDelayInterval() => double.Parse(GetApplicationConfigurationValue("reconnect_retry_delay"), CultureInfo.InvariantCulture);

        /// <summary>
        /// int.Parse throws when the key is missing or the value is not an integer. The thermostat
        /// limits below behave the same way.
        /// </summary>
        public int GetReconnectRetryCount() => int.Parse(GetApplicationConfigurationValue("reconnect_retry_count"));

        public int GetThermostateDefaultMinTempValue() => int.Parse(GetApplicationConfigurationValue("thermostat_default_min_value"));

        public int GetThermostateDefaultMaxTempValue() => int.Parse(GetApplicationConfigurationValue("thermostat_default_max_value"));

        public string GetAppIntroGoalPageURL(string countryCode, string language) => GetApplicationConfigurationValue("app_intro_goal_page_url", countryCode, language);

        public string GetAppIntroNewAccountPageURL(string countryCode, string language) => GetApplicationConfigurationValue("app_intro_new_account_page_url", countryCode, language);

        public string GetAppIntroSortimentPageURL(string countryCode, string language) => GetApplicationConfigurationValue("app_intro_sortiment_page_url", countryCode, language);

        public string GetAppIntroWhatsNewPageURL(string countryCode, string language) => GetApplicationConfigurationValue("app_intro_whats_new_page_url", countryCode, language);

        public IList<string> GetAppIntroSupportedCountries() => GetList("app_intro_supported_countries");

        public IList<string> GetInvitationLinkFragments() => GetList("invitation_link_fragments");

        /// <summary>
        /// RoundtripKind keeps the kind given by a "Z" suffix or an offset. A missing or unparsable
        /// value gives DateTime.MinValue rather than throwing.
        /// </summary>
        public DateTime GetBuildDate() => DateTime.TryParse(GetApplicationConfigurationValue("build_date"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime date) ? date : DateTime.MinValue;

        public string GetCommitId() => GetApplicationConfigurationValue("commit_id");

        public string GetWebtrekkTrackId() => GetApplicationConfigurationValue("webtrekk_track_id");

        public bool ShouldLoginFooter() => GetBool("show_login_footer");

        public bool ShouldShowExploreSection() => GetBool("show_explore_section");

        public bool ShouldShowLoginPageV2() => GetBool("show_login_page_v2");

        /// <summary>
        /// DALROFEN is returned until a flavour has been saved.
        /// </summary>
        public AppFlavors GetAppFlavor() => storage.Get("app_flavor", AppFlavors.DALROFEN);

        public void SaveAppFlavor(AppFlavors appFlavor) => storage.Put("app_flavor", appFlavor);

        /// <summary>
        /// The theme is stored as its name. A missing value, or a name that is not a Themes member,
        /// gives null.
        /// </summary>
        public object GetCurrentAppTheme() => Enum.TryParse(storage.Get("app_theme"), out Themes theme) ? (object)theme : null;

        /// <summary>
        /// The theme must not be null, because ToString is called on it.
        /// </summary>
        public void SaveCurrentAppTheme(object theme) => storage.Put("app_theme", theme.ToString());

        public Constants.GroupPairingListByCategory GetPairingListCategory() => storage.Get("pairing_list_category", Constants.GroupPairingListByCategory.None);

        public void PutPairingListCategory(Constants.GroupPairingListByCategory category) => storage.Put("pairing_list_category", category);

        public TuyaRobotVaccumControlCluster.AdvancedSettingsMenu GetTuyaRobotVaccumAdvancedSettingMode() => storage.Get("tuya_robot_vaccum_menu", TuyaRobotVaccumControlCluster.AdvancedSettingsMenu.BasicView);

        public void SetTuyaRobotVaccumAdvancedSettingMode(TuyaRobotVaccumControlCluster.AdvancedSettingsMenu mode) => storage.Put("tuya_robot_vaccum_menu", mode);

        /// <summary>
        /// Reads a list saved for the gateway; a home migrated from another gateway (srcGw) falls back to that gateway's list.
        /// </summary>
        List<T> GetForGateway<T>(string key, string gatewayId, string srcGw) =>
            storage.Get<List<T>>(key + gatewayId) ?? (srcGw == null ? null : storage.Get<List<T>>(key + srcGw));

        /// <summary>
        /// Saving writes only under gatewayId, so once a gateway has its own list, the fallback to
        /// the source gateway's list is no longer reached.
        /// </summary>
        public List<FavouriteDevice> GetFavouriteDevices(string gatewayId, string srcGw) => GetForGateway<FavouriteDevice>("favourite_devices_", gatewayId, srcGw);

        public void SaveFavouriteDevices(List<FavouriteDevice> favouriteDevices, string gatewayId) => storage.Put("favourite_devices_" + gatewayId, favouriteDevices);

        public List<FavoriteScene> GetFavouriteScenes(string gatewayId, string srcGw) => GetForGateway<FavoriteScene>("favourite_scenes_", gatewayId, srcGw);

        public void SaveFavouriteScenes(List<FavoriteScene> favouriteScenes, string gatewayId) => storage.Put("favourite_scenes_" + gatewayId, favouriteScenes);

        public List<string> GetAllRoomsForGateway(string gatewayId, string srcGw) => GetForGateway<string>("rooms_order_", gatewayId, srcGw);

        public void SaveAllRoomsForGateway(List<string> roomIds, string gatewayId) => storage.Put("rooms_order_" + gatewayId, roomIds);

        /// <summary>
        /// The key is built as "room_devices_order_" + roomId + "_" + gatewayId, the same way as in
        /// SaveDevicesForRoom, so reads and writes match.
        /// </summary>
        public List<string> GetDevicesForRoom(string roomId, string gatewayId, string srcGw) => GetForGateway<string>("room_devices_order_" + roomId + "_", gatewayId, srcGw);

        public void SaveDevicesForRoom(List<string> deviceIds, string roomId, string gatewayId) => storage.Put("room_devices_order_" + roomId + "_" + gatewayId, deviceIds);
    }
}
