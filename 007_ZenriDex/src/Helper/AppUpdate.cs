/*
 * Decides from the login response's versioning policies whether this install must or may update,
 * and shows the update dialog. GetValidVersioningPolicy filters the policies by country, platform,
 * idiom and OS version, keeps the most specific match and compares the app version against it.
 * GetNewVersionInfo and CheckForUpdate each run that selection afresh. CheckForUpdate also keeps a
 * stored reminder time, so optional prompts do not repeat within the policy's reminder interval.
 */
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using ZenriDex.Controls.AppUpdateControl;
using ZenriDex.Models.Responses;
using ZenriDex.Authentication;
using ZenriDex.PlatformInterfaces;

[assembly: Dependency(typeof(ZenriDex.Helper.AppUpdate))]
namespace ZenriDex.Helper
{
    /// <summary>
    /// Description: Helper Class for Check New OTA Update
    /// </summary>
    public class AppUpdate : IAppUpdate
    {
        public (VersioningPolicy versioningPolicy, bool isOptionalUpdate,bool isUpdateNeeded) GetValidVersioningPolicy()
        {
            var loginResponse = (Application.Current as App).State.GetLoginResponse;
            
            // With no policies there is nothing to compare, so the result is (null, false, false).
            if (loginResponse?.data?.channelInfo?.VersioningPolicy == null || loginResponse?.data?.channelInfo?.VersioningPolicy.Count == 0)
            {
                return (null, false, false);
            }
            // The idiom text is the lower-cased idiom name, such as "phone" or "tablet". It is
            // compared case-insensitively with each policy's TargetIdiom.
            var idiom = Device.Idiom.ToString().ToLower();
            var currentCountry = DependencyService.Get<ILocalize>().GetDeviceCountryCode();
            var osVersion = DeviceInfo.Version;
            // An empty country, idiom or version bound matches anything. TargetPlatform must equal
            // the runtime platform, so a policy without one never matches, and a version bound
            // that does not parse excludes its policy. Matching policies are scored by how many
            // conditions they set, and the highest score wins. For example, platform + idiom +
            // minimum version scores 3 and beats platform + country at 2. OrderByDescending is
            // stable, so a tie goes to the earlier policy.
            var upgradePolicy = loginResponse?.data?.channelInfo?.VersioningPolicy?.Where(w => (string.IsNullOrEmpty(w.Conditions.Country) || string.Equals(w.Conditions.Country, currentCountry, StringComparison.InvariantCultureIgnoreCase))
                                                                                                    && string.Equals(w.Conditions.TargetPlatform, Device.RuntimePlatform, StringComparison.InvariantCultureIgnoreCase)
                                                                                                    && (string.IsNullOrEmpty(w.Conditions.TargetIdiom) || string.Equals(w.Conditions.TargetIdiom, idiom, StringComparison.InvariantCultureIgnoreCase))
                                                                                                    && (string.IsNullOrEmpty(w.Conditions.MinTargetPlatformVersion) ? true : (w.Conditions.MinTargetPlatformVersion.ToValidVersionWithFormat() is Version minVersion ? osVersion >= minVersion : false))
                                                                                                    && (string.IsNullOrEmpty(w.Conditions.MaxTargetPlatformVersion) ? true : (w.Conditions.MaxTargetPlatformVersion.ToValidVersionWithFormat() is Version maxVersion ? osVersion <= maxVersion : false))
                                                                                                    )
                                                                                                .Select(w => Tuple.Create(((string.IsNullOrEmpty(w.Conditions?.Country) ? 0 : 1)
                                                                                                                         + (string.IsNullOrEmpty(w.Conditions?.MaxTargetPlatformVersion) ? 0 : 1)
                                                                                                                         + (string.IsNullOrEmpty(w.Conditions?.MinTargetPlatformVersion) ? 0 : 1)
                                                                                                                         + (string.IsNullOrEmpty(w.Conditions?.TargetIdiom) ? 0 : 1)
                                                                                                                         + (string.IsNullOrEmpty(w.Conditions?.TargetPlatform) ? 0 : 1)), w))
                                                                                                .OrderByDescending(o => o.Item1)
                                                                                                .FirstOrDefault()?
                                                                                                .Item2;
            bool isOptionalUpdate = false;
            bool isUpdateNeeded = false;
            // A matching policy starts as a needed, mandatory update, and the comparisons below
            // relax that. If either version in the policy does not parse, it stays mandatory.
            if (upgradePolicy != null)
            {
                isUpdateNeeded = true;
                var appVersion = AppInfo.Version;
                var minSupportedVersion = upgradePolicy.MinApplicationVersion.ToValidVersionWithFormat();
                var currentAppVersion = upgradePolicy.CurrentApplicationVersion.ToValidVersionWithFormat();
                if (minSupportedVersion != null && currentAppVersion != null)
                {
                    // With a minimum of 2.0 and a current version of 2.3: app 1.9 must update, app
                    // 2.1 gets an optional update, and app 2.3 or later needs nothing.
                    if (appVersion < minSupportedVersion)
                    {
                        isOptionalUpdate = false;
                    }
                    else if (appVersion >= minSupportedVersion && appVersion < currentAppVersion)
                    {
                        isOptionalUpdate = true;
                    }
                    else if (appVersion >= currentAppVersion)
                    {
                        isUpdateNeeded = false;
                    }

                }
            }
            return (upgradePolicy, isOptionalUpdate, isUpdateNeeded);
        }

        public string GetNewVersionInfo()
        {
            // This reruns the whole selection and returns null when no policy matches.
            var upgradePolicy = GetValidVersioningPolicy().versioningPolicy;
            return upgradePolicy?.CurrentApplicationVersion;
        }

        // Description: Function for Check new update if update available then display update dialog
        public bool CheckForUpdate()
        {
            (VersioningPolicy upgradePolicy, bool isOptionalUpdate, bool isUpdateNeeded) = GetValidVersioningPolicy();
            if (upgradePolicy != null)
            {
                // Only optional prompts are throttled; a mandatory update shows its dialog every
                // time.
                if (upgradePolicy.ReminderFrequency > 0 && isOptionalUpdate)
                {
                    var lastUpdateReminderFileTime = DependencyService.Get<ISimpleStorage>().Get<long>("last_app_update_reminder");
                    if (lastUpdateReminderFileTime > 0)
                    {
                        // Adds ReminderFrequency minutes to the last prompt's file time; file-time
                        // units and ticks are both 100 ns. With a frequency of 60, a prompt at
                        // 10:00 UTC holds back optional prompts until 11:00 UTC. A stored value of
                        // zero or less skips this check.
                        var lastUpdateReminderDate = DateTime.FromFileTimeUtc(lastUpdateReminderFileTime + (upgradePolicy.ReminderFrequency * TimeSpan.TicksPerMinute));
                        if (lastUpdateReminderDate >= DateTime.UtcNow)
                        {
                            isUpdateNeeded = false;
                        }
                    }
                }
                if (isUpdateNeeded)
                {
                    // The time is stored whenever the dialog is shown, mandatory prompts included,
                    // so the reminder window restarts from the latest prompt.
                    DependencyService.Get<ISimpleStorage>().Put<long>("last_app_update_reminder", DateTime.Now.ToFileTimeUtc());

                    var config = new AppUpdateConfig
                    {
                        IsOptionalUpdate = isOptionalUpdate,
                        NewVersion = upgradePolicy.CurrentApplicationVersion
                    };
                    AppUpdateControl.DisplayAppUpdateDialog(config);
                }
            }
            // True only when the update dialog was shown.
            return isUpdateNeeded;
        }
    }
}
