// The Android-only jobs of the Brivalia head, each started from its entry class on the Android stand-in
// against the running signed-in app: the home-screen widget, the splash hand-off and pushes it hands on
// from the background, an invitation link, the geofence foreground service and local notifications.
using System.Linq;
using System.Text.Json.Nodes;
using Android.Appwidget;
using Android.Content;
using Backend;
using Brivalia.Droid.Widget;
using Plugin.Geofence;
using Xamarin.Forms;
using Xunit;
using static ZenriDex.Tests.App.SignedInApp;
using ZenriDex.Controls.GatewayInvitationControl;
using ZenriDex.Data.Gateway;
using ZenriDex.Tests.App;
using ZenriDex.ViewModels;
using ZenriDex.Views;
using AndroidApp = Android.App.Application;
using Notification = Android.App.Notification;
using NotificationManager = Android.App.NotificationManager;
using ViewStates = Android.Views.ViewStates;

namespace ZenriDex.Tests.Android
{
    [Collection("App settings")]
    public class AndroidJobsTests
    {
        readonly SignedInApp app;

        public AndroidJobsTests(SignedInApp app) { this.app = app.Home(); }

        static Context Context => AndroidApp.Context;

        string HomeMode => app.Store(s => (string)s.Gateway(Seed.Home).Info["mode"]);

        static Notification Shown(string title) => ((NotificationManager)Context.GetSystemService(Context.NotificationService))
            .GetActiveNotifications().Select(n => n.Notification).LastOrDefault(n => n.Extras.GetString("android.title") == title);

        // The widget's update button (on the home screen, the app in the background) fetches the home's state: a cached
        // "unreachable" gives way to the mode buttons, the backend's mode highlighted.
        [Fact]
        public void WidgetUpdateShowsTheHomesModeFromTheBackend()
        {
            WidgetSettings.Set("selected_gateway_status", "unreachable");
            app.Store(s => s.Gateway(Seed.Home).Info["mode"] = "away");
            PressHome();
            try
            {
                OnMain(() => new AppWidget().OnReceive(Context, new Intent("update")));
                var widgets = AppWidgetManager.GetInstance(Context).Views;
                SignedInApp.Until(() => widgets[typeof(AppWidget).FullName] is var views
                    && views.Visibilities.TryGetValue(Brivalia.Droid.Resource.Id.widget_smartmodes, out var modes) && modes == ViewStates.Visible
                    && views.CompoundDrawables.TryGetValue(Brivalia.Droid.Resource.Id.button_smartmode_armed, out var away) && away[1] == Brivalia.Droid.Resource.Mipmap.ic_armed_active,
                    "the widget's mode buttons with away highlighted");
            }
            finally
            {
                app.Store(s => s.Gateway(Seed.Home).Info["mode"] = "home");
                BackToTheApp();
            }
        }

        // With the home's gateway not ready, the widget's update shows the app's "gateway unreachable" text.
        [Fact]
        public void WidgetUpdateShowsAnUnreachableHome()
        {
            app.Store(s => s.Gateway(Seed.Home).Info["status"] = "offline");
            PressHome();
            try
            {
                OnMain(() => new AppWidget().OnReceive(Context, new Intent("update")));
                var widgets = AppWidgetManager.GetInstance(Context).Views;
                SignedInApp.Until(() => widgets[typeof(AppWidget).FullName] is var views
                    && views.Texts.TryGetValue(Brivalia.Droid.Resource.Id.widget_message, out var message) && message == "Gateway unreachable"
                    && views.Visibilities.TryGetValue(Brivalia.Droid.Resource.Id.widget_smartmodes, out var modes) && modes == ViewStates.Gone,
                    "the widget's unreachable message");
            }
            finally
            {
                app.Store(s => s.Gateway(Seed.Home).Info["status"] = "ready");
                BackToTheApp();
            }
        }

        // The widget's mode buttons set the home's mode.
        [Fact]
        public void WidgetModeButtonsSetTheHomeMode()
        {
            PressHome();
            try
            {
                OnMain(() => new AppWidget().OnReceive(Context, new Intent("night")));
                SignedInApp.Until(() => HomeMode == "night", "mode night");
                OnMain(() => new AppWidget().OnReceive(Context, new Intent("home")));
                SignedInApp.Until(() => HomeMode == "home", "mode home");
            }
            finally
            {
                BackToTheApp();
            }
        }

        // A tapped push opens the launcher (splash), which hands the push's data and its link on to the running main
        // activity; back in front, the app opens the push's device.
        [Fact]
        public void SplashHandsPushDataAndLinkToTheApp()
        {
            const string link = "http://127.0.0.1/app/news";
            var intent = Context.PackageManager.GetLaunchIntentForPackage(Context.PackageName)
                .PutExtra("gId", Seed.Home).PutExtra("deviceId", "000d6f0000000001")
                .SetAction(Intent.ActionView).SetData(global::Android.Net.Uri.Parse(link));
            Context.StartActivity(intent);
            var device = (DeviceDetailsPageViewModel)app.WaitFor<DeviceDetailsPage>().BindingContext;
            Assert.Equal("Ceiling light", device.DeviceName);
            Assert.Equal(link, ZenriDex.App.DeepLinkURL);
            ZenriDex.App.DeepLinkURL = null;
            SignedInApp.Until(() => ZenriDex.App.WebsocketManager.IsRunning, "the app connected again");
        }

        // A push tapped while the app is in the background (Home pressed): the launcher (splash) hands it to the main
        // activity, which comes back to the front.
        void TapPushInTheBackground(params (string key, string value)[] data)
        {
            PressHome();
            BackToTheApp(data);
        }

        // Home pressed: the app goes to the background and closes its connection (the widget is tapped there).
        static void PressHome()
        {
            AndroidHost.Launcher.PressHome();
            SignedInApp.Until(() => !ZenriDex.App.WebsocketManager.IsRunning, "the app's connection closed");
        }

        // A tapped push (without data, the app's icon) brings the app back to the front, which connects again.
        static void BackToTheApp(params (string key, string value)[] data)
        {
            TapPush(data);
            SignedInApp.Until(() => ZenriDex.App.WebsocketManager.IsRunning, "the app connected again");
        }

        // A tapped push: the launcher (splash) hands it to the main activity, which comes (back) to the front.
        static void TapPush(params (string key, string value)[] data)
        {
            var intent = Context.PackageManager.GetLaunchIntentForPackage(Context.PackageName);
            foreach (var (key, value) in data)
                intent.PutExtra(key, value);
            Context.StartActivity(intent);
        }

        // A "what's new" push tapped while the app is shown opens what's new once the app is back in front.
        [Fact]
        public void WhatsNewPushOpensWhatsNew()
        {
            TapPush(("type", "whats_new"));
            var whatsNew = (WhatsNewPageViewModel)app.WaitFor<WhatsNewPage>().BindingContext;
            OnMain(() => whatsNew.CloseCommand.Execute(null));
            app.WaitFor<QuickViewPage>();
            SignedInApp.Until(() => ZenriDex.App.WebsocketManager.IsRunning, "the app connected again");
        }

        // An alert push opens the alert; the next push, of a device in the other home, switches to that home and opens
        // the device, not the alert again.
        [Fact]
        public void DevicePushOfTheOtherHomeSwitchesHomeAndOpensTheDevice()
        {
            var alert = app.Store(s => s.AddDoc(s.Gateway(Seed.Home), new JsonObject
            {
                ["tags"] = new JsonArray("alert"), ["deviceId"] = "000d6f0000000005", ["deviceName"] = "Smart plug", ["endpoint"] = "01", ["cluster_id"] = "0006",
                ["defaultText"] = "Plug overload", ["alertMsg"] = "Plug overload", ["retired"] = false, ["sourceReports"] = new JsonArray()
            }));
            var state = app.App.State;
            try
            {
                TapPushInTheBackground(("gId", Seed.Home), ("aId", Ctx.Str(alert["id"])));
                var details = (AlertDetailsViewModel)app.WaitFor<AlertDetailsPage>().BindingContext;
                SignedInApp.Until(() => details.AlertDetailsPageModelProp?.alertName == "Plug overload", "the alert shown");
                OnMain(() => ((LandingPage)app.App.MainPage).Detail.Navigation.PopToRootAsync());

                TapPushInTheBackground(("gId", Seed.Holiday), ("deviceId", "000d6f0000000101"), ("endpointId", "01"));
                var device = (DeviceDetailsPageViewModel)app.WaitFor<DeviceDetailsPage>().BindingContext;
                Assert.Equal("Kitchen light", device.DeviceName);
                Assert.Equal(Seed.Holiday, state.CurrentGatewayId);
            }
            finally
            {
                app.Home();
                DependencyService.Get<IGatewayService>().SelectGatewayAsync(Seed.Home).Wait();
            }
        }

        // An invitation link opens the invitation popup; accepting it joins the home and switches to it.
        [Fact]
        public void InvitationLinkJoinsTheInvitedHome()
        {
            const string id = "aa:bb:cc:00:00:72", link = "http://127.0.0.1/invite/k72";
            app.Store(s =>
            {
                var gw = s.Gateways[id] = new Gw { Info = (JsonObject)s.Gateway(Seed.Holiday).Info.DeepClone() };
                gw.Info["id"] = id;
                gw.Members["anna"] = "owner";
                gw.Invites.Add(new JsonObject { ["username"] = "demo", ["since"] = 0, ["rsaKey"] = "k72" });
                return gw;
            });
            var state = app.App.State;
            var gateways = state.GetLoginResponse.data.gateways;
            Context.StartActivity(Context.PackageManager.GetLaunchIntentForPackage(Context.PackageName).SetAction(Intent.ActionView).SetData(global::Android.Net.Uri.Parse(link)));
            var invitation = app.WaitFor<GatewayInvitationControl>().ViewModel;
            SignedInApp.Until(() => invitation.IsNextVisible && !invitation.IsBusy && invitation.IsDismissVisible, "the invitation checked");
            OnMain(() => invitation.GoNextCommand.Execute(null));
            SignedInApp.Until(() => state.CurrentGatewayId == id && !invitation.IsBusy, "the invited home selected");
            Assert.Equal("user", app.Store(s => s.Gateways[id].Members["demo"]));

            OnMain(() => invitation.DismissCommand.Execute(null));
            var service = DependencyService.Get<IGatewayService>();
            service.SelectGatewayAsync(Seed.Home, true).Wait();
            app.Store(s => s.Gateways.Remove(id));
            state.GetLoginResponse.data.gateways = gateways;
            service.RequestMetadata(state.GetLoginResponse).Wait();
        }

        // The app's start message runs the geofence service in the foreground with its notification; the stop message ends it.
        [Fact]
        public void GeofenceServiceShowsItsNotificationWhileRunning()
        {
            OnMain(() => MessagingCenter.Send<object, bool>(this, "StopService", false));
            SignedInApp.Until(() => Shown("Brivalia") != null, "the geofence service's notification");
            OnMain(() => MessagingCenter.Send<object, bool>(this, "StopService", true));
            SignedInApp.Until(() => Shown("Brivalia") == null, "the notification gone");
        }

        // A local notification broadcast shows a system notification with its title and message.
        [Fact]
        public void AlarmBroadcastShowsANotification()
        {
            OnMain(() => new AlarmHandler().OnReceive(Context, new Intent().PutExtra("title", "Window open").PutExtra("message", "The kitchen window is open")));
            Assert.Equal("The kitchen window is open", Shown("Window open")?.Extras.GetString("android.text"));
        }
    }
}
