/*
 * Lets shared code read build, version and user-agent text per platform, and reach the platform's
 * Wi-Fi, location, notification and store settings. An abstract class (despite the name), so the
 * platform subclass overrides each member; wifiCallback receives the Wi-Fi join/loss reports.
 */
using System.Threading.Tasks;

namespace ZenriDex.PlatformInterfaces
{
    public abstract class IPlatformInfo
    {
        public IWifiCallback wifiCallback;

        public abstract string GetBuild();
        public abstract double GetOSVersion();
        public abstract string GetVersion();
        public abstract string GetUserAgent();
        public abstract Task<string> GetCurrentSSIDAsync();
        public abstract Task ConnectToWifiWithSsidPrefix(string ssidPrefix);
        public abstract void OpenWifiSettings();
        public abstract void OpenGpsSettings();
        public abstract bool IsGpsEnabled();
        public abstract bool IsPushNotificationEnabled();
        public abstract void OpenPushNotificationSettings();
        public abstract string GetAppStoreUrl();
        public abstract string GetAppStoreReviewUrl();
        public abstract Task<(System.Uri uri, bool processed)> GetDynamicLinkAsync(System.Uri unprocessedUri);
        public abstract void ExitApp();
        public abstract Task<string> GetUUID(string key);
        public abstract string GetPhoneName();
        public abstract bool GetAndRequestNotificationPermission();
    }

    /// <summary>
    /// Told by the platform when a Wi-Fi network with the requested SSID prefix is joined or lost.
    /// </summary>
    public interface IWifiCallback
    {
        void JoinedWifiWithPrefix();
        void LostConnectionToHotspot();
    }
}
