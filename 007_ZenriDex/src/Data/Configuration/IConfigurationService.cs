/*
 * Contract for environment settings: the selected environment's key, name and service URLs, the
 * OAuth and refresh cookie names and paths, and the websocket ping and reconnect timing. It also
 * supplies thermostat temperature defaults, and SetEnvironment selects the environment by an
 * integer index.
 */
using System;
using System.Collections.Generic;
using ZenriDex.Helper;
using ZenriDex.Manager.Theme;
using ZenriDex.Models.Device;
using ZenriDex.Models.Scenes;
using static ZenriDex.Helper.Constants.DevicesGroup;

namespace ZenriDex.Data.Configuration
{
    public interface IConfigurationService
    {
        string GetCurrentEnvironmentKey();

        string GetBuildType();

        string GetCurentEnvironmentName();

        string GetCurrentEnvironmentOAuthSourceURL();

        string GetCurrentEnvironmentOAuthReferrerURL();

        string GetCurrentEnvironmentGlientWSURL();

        string GetOAuthCookiePath();

        string GetOAuthCookieName();

        string GetRefreshCookiePath();

        string GetRefreshCookieName();

        void SetEnvironment(int selectedIndex);

        int SetSegmentedControlIndex();

        double GetPingInterval();

        double GetReconnectDelayInterval();

        int GetReconnectRetryCount();

        string GetCurrentEnvironmentLogoutURL();

        int GetThermostateDefaultMinTempValue();

        int GetThermostateDefaultMaxTempValue();

        string GetApplicationConfigurationValue(string key, params object[] args);

        string GetChannelName();

        string EditAccountPageURL();

        string GetOAuthIntegrationReferrerUrl();

        string GetAppIntroGoalPageURL(string countryCode, string language);

        string GetAppIntroNewAccountPageURL(string countryCode, string language);

        string GetAppIntroSortimentPageURL(string countryCode, string language);

        string GetAppIntroWhatsNewPageURL(string countryCode, string language);

        IList<string> GetAppIntroSupportedCountries();

        IList<string> GetInvitationLinkFragments();

        DateTime GetBuildDate();

        string GetCommitId();

        string GetWebtrekkTrackId();

        bool ShouldLoginFooter();

        bool ShouldShowExploreSection();

        bool ShouldShowLoginPageV2();

        AppFlavors GetAppFlavor();

        void SaveAppFlavor(AppFlavors appFlavor);

        object GetCurrentAppTheme();

        void SaveCurrentAppTheme(object theme);

        Constants.GroupPairingListByCategory GetPairingListCategory();

        void PutPairingListCategory(Constants.GroupPairingListByCategory category);

        TuyaRobotVaccumControlCluster.AdvancedSettingsMenu GetTuyaRobotVaccumAdvancedSettingMode();

        void SetTuyaRobotVaccumAdvancedSettingMode(TuyaRobotVaccumControlCluster.AdvancedSettingsMenu mode);

        List<FavouriteDevice> GetFavouriteDevices(string gatewayId, string srcGw);

        void SaveFavouriteDevices(List<FavouriteDevice> favouriteDevices, string gatewayId);

        List<FavoriteScene> GetFavouriteScenes(string gatewayId, string srcGw);

        void SaveFavouriteScenes(List<FavoriteScene> favouriteScenes, string gatewayId);

        List<string> GetAllRoomsForGateway(string gatewayId, string srcGw);

        void SaveAllRoomsForGateway(List<string> roomIds, string gatewayId);

        List<string> GetDevicesForRoom(string roomId, string gatewayId, string srcGw);

        void SaveDevicesForRoom(List<string> deviceIds, string roomId, string gatewayId);
    }
}
