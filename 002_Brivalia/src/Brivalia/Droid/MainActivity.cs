/*
 * Sets up the main Forms activity. Before the base start-up it picks the tab and toolbar layouts.
 * It then links a Firebase analytics service to a Webtrekk object, registers that object as the
 * shared IAnalytics, subscribes to two gateway messages and saves the Brivalia flavor. Each
 * gateway message runs UpdateWidget, which refreshes any placed AppWidget on the UI thread.
 */
using System;
using Xamarin.Forms.Platform.Android;
using ZenriDex.Droid.Lib;
using AndroidX.AppCompat.View;
using ZenriDex.Droid;

namespace Brivalia.Droid
{
    using Android.App;
    using Android.Appwidget;
    using Android.Content;
    using Android.Content.PM;
    using Android.OS;
    using ZenriDex.Analytics;
    using ZenriDex.Data.Configuration;
    using ZenriDex.Droid.Lib.Analytics;
    using ZenriDex.Manager.Theme;
    using ZenriDex.Manager.Theme.Models;
    using ZenriDex.Models.Gateway;
    using Xamarin.Forms;
    using Brivalia.Droid.IAnalytics;
    using Brivalia.Droid.Widget;

    /// <summary>
    /// MainLauncher is false because SplashScreenActivity starts this activity. SingleInstance
    /// keeps it alone in its task. Declaring ScreenSize and Orientation changes means a rotation
    /// calls OnConfigurationChanged instead of recreating the activity.
    /// </summary>
    [Activity(
        Icon = "@mipmap/ic_launcher",
        Theme = "@style/MyTheme",
        MainLauncher = false,
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation,
        ScreenOrientation = ScreenOrientation.Unspecified,
        LaunchMode = LaunchMode.SingleInstance)]
    public class MainActivity : BaseMainActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // These static layout choices are set ahead of base.OnCreate so they are already in
            // place when the base start-up runs.
            FormsAppCompatActivity.TabLayoutResource = Resource.Layout.app_bar_layout;
            FormsAppCompatActivity.ToolbarResource = Resource.Layout.toolbarLayout;
            base.OnCreate(savedInstanceState);

            Webtrekk webtrekk = new Webtrekk();
            var firebaseAnalyticsService = new FirebaseAnalyticsService();
            webtrekk.SetNextAnalytic(firebaseAnalyticsService);
            DependencyService.RegisterSingleton<ZenriDex.Analytics.IAnalytics>(webtrekk);

            // Widget messages
            // We should listen for changing of gateway and we should check the online state
            MessagingCenter.Subscribe<object, GatewayModel>(this, ZenriDex.Helper.Constants.Messages.CURRENT_GATEWAY_CHANGED, UpdateWidget);
            MessagingCenter.Subscribe<object, GatewayModel>(this, ZenriDex.Helper.Constants.Messages.GATEWAY_INFO_CHANGED, UpdateWidget);

            IConfigurationService configuration = DependencyService.Get<IConfigurationService>();
            configuration.SaveAppFlavor(AppFlavors.Brivalia);
        }

        private void UpdateWidget(object arg1, GatewayModel arg2)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var manager = AppWidgetManager.GetInstance(this);
                // Gets the ids of every placed widget of the AppWidget provider class. If none are
                // on the home screen the update is skipped, otherwise OnUpdate runs once for all
                // of them.
                var ids = manager.GetAppWidgetIds(new ComponentName(ApplicationContext, Java.Lang.Class.FromType(typeof(AppWidget)).Name));
                if (ids.Length > 0)
                {
                    var widget = new AppWidget();
                    widget.OnUpdate(ApplicationContext, manager, ids);
                }
            });
        }

        public override void OnSupportActionModeStarted(ActionMode mode)
        {
            // Recolors the action bar with ColorFormNaviC1 whenever a contextual action mode
            // opens.
            SetActionBarColor(Resource.Color.ColorFormNaviC1);
            base.OnSupportActionModeStarted(mode);
        }
    }
}
