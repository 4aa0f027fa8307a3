/*
 * Lets shared code read build, version and user-agent text per platform.
 */
namespace ZenriDex.PlatformInterfaces
{
    public interface IPlatformInfo
    {
        string GetBuild();
        string GetVersion();
        string GetUserAgernt();
        bool IsPushNotificationEnabled();
        void OpenPushNotificationSettings();
        string GetAppStoreUrl();
        System.Threading.Tasks.Task<(System.Uri uri, bool processed)> GetDynamicLinkAsync(System.Uri unprocessedUri);
        void ExitApp();
    }
}
