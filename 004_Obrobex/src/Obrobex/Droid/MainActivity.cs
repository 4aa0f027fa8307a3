/*
 * Hosts the Xamarin.Forms app on Android. On create it sets the tab and toolbar layouts, starts
 * the Facebook SDK, builds the analytics chain and registers it as the IAnalytics singleton. It
 * then forces the Tuya assembly to load and runs the base startup. After that it records the app
 * flavor. Order matters: analytics and the assembly load come before base.OnCreate, and the
 * configuration service is fetched only after it. The https intent filter routes links on the
 * listed host here. SingleTop reuses the instance already on top.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.AppCompat.View;
using AndroidX.Core.View;
using Rg.Plugins.Popup;
using ZalsaTor.Tuya.Droid;
using ZenriDex.Analytics;
using ZenriDex.Data.Configuration;
using ZenriDex.Droid.Lib;
using ZenriDex.Droid.Lib.Analytics;
using ZenriDex.Droid.Lib.Helper;
using ZenriDex.Manager.Theme;
using ZenriDex.Manager.Theme.Models;
using System;

using Xamarin.Facebook;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.PlatformConfiguration;

using Xamarin.Facebook.AppEvents;
using Android.Content;
using static Android.App.ActivityManager;
using AndroidX.Core.App;
using ZenriDex.Droid.Lib.Notifications;

namespace Obrobex.Droid
{
    [Activity(
        Icon = "@mipmap/ic_launcher",
        Theme = "@style/MyTheme",
        MainLauncher = false,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        ScreenOrientation = ScreenOrientation.Unspecified,
        LaunchMode = global::Android.Content.PM.LaunchMode.SingleTop
        )]

    [IntentFilter(new[] { "android.intent.action.VIEW" }, 
        DataScheme = "https", 
        DataHost = "obrobex.page.link", 
        DataPathPrefix = "/",
        AutoVerify =true, 
        Categories = new[] { "android.intent.action.VIEW", "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE" })]
    
    public class MainActivity : BaseMainActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Both layouts are assigned before base.OnCreate runs.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;
            
            // The SDK is initialized first so that ApplicationId can be read below.
            FacebookSdk.SdkInitialize(ApplicationContext);
           

            var analyticsService = new FirebaseAnalyticsService();
            string facebookAppId = FacebookSdk.ApplicationId;

            // Facebook logging is added only when the id is non-empty and differs from both
            // literal strings; otherwise Firebase alone is registered.
            if (!string.IsNullOrEmpty(facebookAppId)
                && !string.Equals(facebookAppId, "$[FACEBOOK_APP_ID]")
                && !string.Equals(facebookAppId, "FACEBOOKAPPID"))
            {
                AppEventsLogger.ActivateApp(Application, PackageManager.GetPackageInfo(ApplicationContext.PackageName, 0).PackageName);

                var analyticsNext = new FacebookAnalyticsService();
                // The Facebook service is linked after the Firebase one, and the Firebase instance
                // stays the one registered.
                analyticsService.SetNextAnalytic(analyticsNext);
            }

            // As a singleton, every DependencyService.Get<IAnalytics> returns this same chain
            // head.
            DependencyService.RegisterSingleton<IAnalytics>(analyticsService);

            // The Tuya library registers its service with [assembly: Dependency]; Forms.Init in base.OnCreate has the
            // DependencyService scan the loaded assemblies, so the library's assembly is loaded before it.
            _ = typeof(TuyaService).Assembly;

            base.OnCreate(savedInstanceState);

            // GlobalInstance returns the shared instance, which is fetched only after
            // base.OnCreate has run.
            IConfigurationService configurationService = DependencyService.Get<IConfigurationService>(DependencyFetchTarget.GlobalInstance);
            configurationService.SaveAppFlavor(AppFlavors.Obrobex);
        }

        public override void OnSupportActionModeStarted(ActionMode mode)
        {
            // The color is set before the base handler runs.
            base.SetActionBarColor(Resource.Color.MedAndPurple);
            base.OnSupportActionModeStarted(mode);
        }
    }
}
