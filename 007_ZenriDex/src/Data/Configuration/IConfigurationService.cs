/*
 * Contract for environment settings: the selected environment's key, name and service URLs, the
 * OAuth and refresh cookie names and paths, and the websocket ping and reconnect timing. It also
 * supplies thermostat temperature defaults, and SetEnvironment selects the environment by an
 * integer index.
 */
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
       
    }
}
