/*
 * Implements the shared IPlatformInfo base class with Android details: package version and build,
 * API level, a user-agent string, Wi-Fi and location state, settings screens, store links, a
 * persistent device id and notification permission. Most members read the application context
 * directly and need no activity, which is why settings intents carry NewTask.
 * ConnectToWifiWithSsidPrefix registers a private NetworkCallback that holds this instance and the
 * ConnectivityManager. The callback reports joining and losing the network through the base's
 * wifiCallback, and unregisters itself on loss.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.Net;
using Android.Net.Wifi;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using AndroidX.Core.App;
using Java.Lang;
using Plugin.CurrentActivity;
using ZenriDex.Data.Configuration;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;
using Xamarin.Essentials;
using Xamarin.Forms;
using Exception = System.Exception;

namespace ZenriDex.Droid.DependencyClasses
{
    public class PlatformInfo : ZenriDex.PlatformInterfaces.IPlatformInfo
    {
        private IPlatformInfo platformInfo;
        private NetworkCallback wifiNetworkCallback;

        public override string GetBuild()
        {
            var context = global::Android.App.Application.Context;
            // Returns the integer VersionCode as text, such as "45"; GetVersion returns the
            // VersionName instead.
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionCode.ToString();
        }

        public override double GetOSVersion()
        {
            // Returns the API level as a number, such as 33 for Android 13, widened to double.
            return (int)Build.VERSION.SdkInt;
        }

        public override string GetUserAgent()
        {
            var language = $"{DependencyService.Get<ILocalize>().GetCurrentCultureInfo()}";
            var appInfo = $"{Xamarin.Essentials.AppInfo.Name} {Xamarin.Essentials.AppInfo.VersionString} rv:{Xamarin.Essentials.AppInfo.BuildString}";
            var android = $"{Xamarin.Essentials.DeviceInfo.Manufacturer} {Xamarin.Essentials.DeviceInfo.Model} [{Xamarin.Essentials.DeviceInfo.DeviceType} - {Xamarin.Essentials.DeviceInfo.Idiom}]; {Xamarin.Essentials.DeviceInfo.Platform} {Xamarin.Essentials.DeviceInfo.VersionString}";

            // Produces a string such as "App 1.2 rv:45 (Maker Model [Physical - Phone]; Android
            // 13; de-DE)", with the language taken from ILocalize.
            return $"{appInfo} ({android}; {language})";
        }

        public override string GetVersion()
        {
            var context = global::Android.App.Application.Context;
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
        }

        public override async Task<string> GetCurrentSSIDAsync()
        {
            string ssid;
            var wifiManager = (WifiManager)global::Android.App.Application.Context.GetSystemService(Context.WifiService);
            if (wifiManager != null)
            {
                // Android reports the SSID wrapped in double quotes, which Trim removes. The
                // method has no await, so it completes synchronously.
                ssid = wifiManager.ConnectionInfo.SSID.Trim('"');
            }
            else
            {
                ssid = string.Empty;
            }

            return ssid;
        }

        public override async Task ConnectToWifiWithSsidPrefix(string ssidPrefix)
        {
            GetCurrentSSIDAsync();
            // A request is made only on API 29 and above, where WifiNetworkSpecifier exists; on
            // older versions the method returns without doing anything.
            if ((int)Build.VERSION.SdkInt > 28)
            {
                // Pattern.Prefix matches any SSID that starts with ssidPrefix, so prefix "Van"
                // matches "Van-1234".
                var specifier = new WifiNetworkSpecifier.Builder()
                    .SetSsidPattern(new PatternMatcher(ssidPrefix, Pattern.Prefix))
                    .Build();
                // Removing the Internet capability lets the request match a hotspot that has no
                // internet access.
                var request = new NetworkRequest.Builder()
                    .AddTransportType(TransportType.Wifi)
                    .RemoveCapability(NetCapability.Internet)
                    .SetNetworkSpecifier(specifier)
                    .Build();

                var connectivityManager = global::Android.App.Application.Context.GetSystemService(Context.ConnectivityService) as ConnectivityManager;
                // The callback keeps this instance and the manager so it can report to
                // wifiCallback and release the network when it is lost.
                var callback = new NetworkCallback(this, connectivityManager)
                {
                    NetworkAvailable = (network) =>
                    {
                        Console.WriteLine("Connected!");
                    }
                };
                // Only registers the request. The outcome arrives later through the callback, not
                // through this method's task.
                if (wifiNetworkCallback != null)
                {
                    try { connectivityManager.UnregisterNetworkCallback(wifiNetworkCallback); } catch (Exception) { }
                }
                wifiNetworkCallback = callback;
                connectivityManager.RequestNetwork(request, callback);
            }
        }

        public override void OpenWifiSettings()
        {
            Intent intent = new Intent(Android.Provider.Settings.ActionWifiSettings); // Must use FLAG_ACTIVITY_NEW_TASK when lauching from outside an activity
            intent.SetFlags(ActivityFlags.NewTask);
            global::Android.App.Application.Context.StartActivity(intent);
        }

        public override void OpenGpsSettings()
        {
            Intent intent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings); // Must use FLAG_ACTIVITY_NEW_TASK when lauching from outside an activity
            intent.SetFlags(ActivityFlags.NewTask);
            Android.App.Application.Context.StartActivity(intent);
        }

        public override bool IsGpsEnabled()
        {
            LocationManager lm = (LocationManager)global::Android.App.Application.Context.GetSystemService(Context.LocationService);
            // True only while the GPS provider is switched on; network-based location is not
            // considered.
            return lm.IsProviderEnabled(LocationManager.GpsProvider);
        }

        public override bool IsPushNotificationEnabled()
        {
            return NotificationManagerCompat.From(global::Android.App.Application.Context).AreNotificationsEnabled();
        }

        public override void OpenPushNotificationSettings()
        {
            Intent intent = new Intent(Android.Provider.Settings.ActionAppNotificationSettings);
            intent.SetFlags(ActivityFlags.NewTask);
            intent.PutExtra("android.provider.extra.APP_PACKAGE", global::Android.App.Application.Context.PackageName);
            intent.PutExtra("app_package", global::Android.App.Application.Context.PackageName);
            intent.PutExtra("app_uid", global::Android.App.Application.Context.ApplicationInfo.Uid);
            global::Android.App.Application.Context.StartActivity(intent);
        }

        public override Task<(System.Uri uri, bool processed)> GetDynamicLinkAsync(System.Uri unprocessedUri)
        {
            Debug.WriteLine("GetDynamicLinkAsync: " + unprocessedUri);
            // No link resolution happens here: the input is returned with processed set to false.
            return Task.FromResult((unprocessedUri, false));
        }

        public override string GetAppStoreUrl()
        {
            IConfigurationService configurationService = DependencyService.Get<IConfigurationService>();
            var appPackageName = Xamarin.Essentials.AppInfo.PackageName;
            // The configured value is a format string whose {0} receives the package name;
            // GetAppStoreReviewUrl does the same with the review entry.
            return string.Format(configurationService.GetApplicationConfigurationValue("google_play_store_url"), appPackageName);
        }

        public override string GetAppStoreReviewUrl()
        {
            IConfigurationService configurationService = DependencyService.Get<IConfigurationService>();
            var appPackageName = Xamarin.Essentials.AppInfo.PackageName;
            return string.Format(configurationService.GetApplicationConfigurationValue("google_play_store_review_url"), appPackageName);
        }

        public override void ExitApp()
        {
            // Finishes the current activity's task when there is one, then kills the process so
            // the app exits fully.
            Xamarin.Essentials.Platform.CurrentActivity?.FinishAndRemoveTask();
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        public override async Task<string> GetUUID(string key)
        {
            // The id is cached in SecureStorage under key; ANDROID_ID is read only when nothing is
            // stored yet.
            var id = await SecureStorage.GetAsync(key);
            if (id == null)
            {
                id = Settings.Secure.GetString(global::Android.App.Application.Context.ContentResolver, Settings.Secure.AndroidId);
                Regex rgx = new Regex("[^a-zA-Z0-9]");
                // Non-alphanumeric characters are removed and letters upper-cased, so "ab-12cd"
                // becomes "AB12CD", before the value is stored for later calls.
                id = rgx.Replace(id, "").ToUpper();
                await SecureStorage.SetAsync(key, id);
            }
            return id;
        }
        public override string GetPhoneName()
        {
            // Reads the device name setting; when it is absent, a localized placeholder is
            // returned instead.
            var phoneName = Settings.Secure.GetString(global::Android.App.Application.Context.ContentResolver, "device_name");
            if (phoneName != null)
                return phoneName;

            return Helper.Helper.GetLocalizedString("this_phone_manage_location");
        }


        public override bool GetAndRequestNotificationPermission()
        {
            var permissions = new string[] { Android.Manifest.Permission.PostNotifications };
            // Before API 33, notifications need no runtime permission, so true is returned at
            // once.
            if ((int)Build.VERSION.SdkInt < 33)
                return true;

            // Permission is requested only when it is not yet granted. The request is asynchronous
            // and its result is not awaited, so true is returned either way.
            if (CrossCurrentActivity.Current.Activity.CheckSelfPermission(Android.Manifest.Permission.PostNotifications) != global::Android.Content.PM.Permission.Granted)
                CrossCurrentActivity.Current.Activity.RequestPermissions(permissions, 0);

            return true;
        }

        /// <summary>
        /// Passes on connection events for the prefix-based Wi-Fi request made in
        /// ConnectToWifiWithSsidPrefix.
        /// </summary>
        private class NetworkCallback : ConnectivityManager.NetworkCallback
        {
            private IPlatformInfo platformInfo;
            private ConnectivityManager connectivityManager;

            public NetworkCallback(IPlatformInfo platformInfo, ConnectivityManager connectivityManager)
            {
                this.platformInfo = platformInfo;
                this.connectivityManager = connectivityManager;
            }

            public System.Action<Network> NetworkAvailable { get; set; }

            public override void OnAvailable(Network network)
            {
                base.OnAvailable(network);
                // Tells the base's wifiCallback first, then runs the optional NetworkAvailable
                // action with the same network.
                platformInfo.wifiCallback?.JoinedWifiWithPrefix();
                NetworkAvailable?.Invoke(network);
            }

            public override void OnLost(Network network)
            {
                base.OnLost(network);
                // Clears any process binding to a network and unregisters this callback, so no
                // further events arrive, before reporting the loss.
                connectivityManager.BindProcessToNetwork(null);
                connectivityManager.UnregisterNetworkCallback(this);
                platformInfo.wifiCallback?.LostConnectionToHotspot();
            }
        }
    }
}
