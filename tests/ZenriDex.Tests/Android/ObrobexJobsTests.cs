// Jobs of the Obrobex head (the brand that ships the Tuya library, 001) and starts of a closed app. Xamarin.Forms keeps
// one application per process and the shared test app is Brivalia, so each job runs in its own process
// (`dotnet ZenriDex.Tests.dll <job>`, with empty storage): it starts its own backend stand-in, stores the demo user's
// tokens (job A1), starts Obrobex on the Android host and goes through the app's pages; the exit code tells the
// outcome, the error output why.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using AndroidHost;
using Backend;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using PCLAppConfig;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;
using Xunit;
using ZenriDex.Tests.App;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Devices.Pairing.Wizard;
using ZenriDex.ViewModels.Devices.Tuya;
using ZenriDex.Views;
using ZenriDex.Views.Devices.Pairing.Wizard;
using ZenriDex.Views.Devices.Tuya;

namespace ZenriDex.Tests.Android
{
    public class ObrobexJobsTests
    {
        // Wizard > Tuya > a Tuya device > Wi-Fi details > help > next: the Android Tuya service (001, registered by its
        // [assembly: Dependency]) starts the Tuya SDK's EZ configuration with the home Wi-Fi and the backend's token.
        [Fact]
        public void TuyaWizardStartsEzPairingInTheTuyaSdk() => Run(nameof(TuyaWizardStartsEzPairingInTheTuyaSdk));

        // A tapped push starts the closed app (the launcher, the splash, hands it to the main activity): once the
        // landing page is up, the app switches to the push's home, the second one, and opens the push's device there.
        [Fact]
        public void PushThatStartsTheAppOpensItsDeviceInItsHome() => Run(nameof(PushThatStartsTheAppOpensItsDeviceInItsHome));

        // A device push in the background: Home is pressed and a device push tapped; the splash's hand-off creates a second main
        // activity (SingleTop, the splash on top), whose app comes up signed in and opens the push's device.
        [Fact]
        public void DevicePushTappedInTheBackgroundOpensItsDevice() => Run(nameof(DevicePushTappedInTheBackgroundOpensItsDevice));

        // After the README start: a new user (nothing stored) signs in at the login page's web form and lands on the
        // dashboard; when the backend is then lost, the app keeps trying with the reconnecting popup up.
        [Fact]
        public void NewUserSignedInKeepsReconnectingWhenTheBackendIsLost() => Run(nameof(NewUserSignedInKeepsReconnectingWhenTheBackendIsLost));

        static void Run(string job)
        {
            var start = new ProcessStartInfo("dotnet", $"\"{typeof(ObrobexJobsTests).Assembly.Location}\" {job}")
            {
                RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false
            };
            start.Environment["XAMARIN_ESSENTIALS_DATA"] = Path.Combine(Path.GetTempPath(), "ZenriDex.Tests", Guid.NewGuid().ToString("N"));
            using var host = Process.Start(start);
            _ = host.StandardOutput.ReadToEndAsync(); // the app's log
            var errors = host.StandardError.ReadToEndAsync();
            if (!host.WaitForExit(120000))
                host.Kill(true);
            host.WaitForExit();
            Assert.True(host.ExitCode == 0, job + ": " + errors.Result);
        }

        /// <summary>The job's own process: runs the job named on the command line.</summary>
        public static int Main(string[] args)
        {
            var jobs = new Dictionary<string, Action>
            {
                [nameof(TuyaWizardStartsEzPairingInTheTuyaSdk)] = TuyaWizard,
                [nameof(PushThatStartsTheAppOpensItsDeviceInItsHome)] = PushStart,
                [nameof(DevicePushTappedInTheBackgroundOpensItsDevice)] = PushInTheBackground,
                [nameof(NewUserSignedInKeepsReconnectingWhenTheBackendIsLost)] = NewUserReconnects,
            };
            try
            {
                using var server = BackendServer.StartAsync("http://127.0.0.1:0").GetAwaiter().GetResult();
                backend = server;
                // The shipped settings, with the stand-in's address where they name 127.0.0.1:5080.
                ConfigurationManager.Initialise(typeof(ZenriDex.App).Assembly.GetManifestResourceStream("ZenriDex.App.config"));
                var address = new Uri(server.Url).Authority;
                foreach (var setting in ConfigurationManager.AppSettings.Where(s => s.Value.Contains("127.0.0.1:5080")))
                    setting.Value = setting.Value.Replace("127.0.0.1:5080", address);
                var demo = server.Store.UserByName("demo");
                Xamarin.Essentials.SecureStorage.SetAsync("accessToken", server.Tokens.Issue(demo, "access")).Wait();
                Xamarin.Essentials.SecureStorage.SetAsync("refreshToken", server.Tokens.Issue(demo, "refresh")).Wait();
                jobs[args[0]]();
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return 1;
            }
        }

        static BackendServer backend;

        static T Shown<T>() where T : Page
        {
            try
            {
                SignedInApp.Until(() => Launcher.ShownPage() is T, typeof(T).Name);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message + " (shown: " + Launcher.ShownPage()?.GetType().Name + ")");
            }
            return (T)Launcher.ShownPage();
        }

        static void TuyaWizard()
        {
            Launcher.Start("Obrobex", Console.WriteLine, TimeSpan.FromSeconds(60));
            Shown<QuickViewPage>();
            var nav = ((LandingPage)Application.Current.MainPage).Detail.Navigation;
            var calls = new List<string>();
            JniPeerMembers.MethodInvoked += (type, member) => { lock (calls) calls.Add(type + "." + member); };
            // No page of the app opens the pairing wizard.
            SignedInApp.OnMain(() => nav.PushAsync(new AddDeviceWizardSelectPairingType()));
            var wizard = (AddDeviceWizardSelectPairingTypeViewModel)Shown<AddDeviceWizardSelectPairingType>().BindingContext;
            SignedInApp.OnMain(() => wizard.CategoriesList.First(c => c.ManufacturerId == "tuya").CategorySelectedCommand.Execute(null));
            var devices = (ListView)Shown<AddDeviceWizardSelectDevice>().Content;
            SignedInApp.OnMain(() => devices.NotifyRowTapped(0, null));
            var wifi = (AddTuyaDeviceConfirmWifiDetailsPageViewModel)Shown<AddTuyaDeviceConfirmWifiDetailsPage>().BindingContext;
            SignedInApp.OnMain(() =>
            {
                wifi.SSID = "Attic-5G";
                wifi.Password = "k3ttle-drum";
                wifi.OnConfirmClickCommand.Execute(null);
            });
            var help = (AddTuyaDeviceHelpPageViewModel)Shown<AddTuyaDeviceHelpPage>().BindingContext;
            SignedInApp.OnMain(() => help.OnNextClickCommand.Execute(null));
            Shown<AddTuyaDevicePairingProgress>();
            SignedInApp.Until(() => { lock (calls) return calls.Contains("com/tuya/smart/config/TuyaEZConfig.startConfig.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V"); }, "the SDK's EZ configuration");
        }

        static void PushStart()
        {
            // What Android does with the tapped push's intent while the app is closed: on the main thread, creates the
            // application and starts the launcher with the push's data.
            new Handler(Looper.MainLooper).Post(() =>
            {
                var application = new Obrobex.Droid.MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
                application.OnCreate();
                application.StartActivity(application.PackageManager.GetLaunchIntentForPackage(application.PackageName).SetFlags(ActivityFlags.NewTask)
                    .PutExtra("gId", Seed.Holiday).PutExtra("deviceId", "000d6f0000000101").PutExtra("endpointId", "01"));
            });
            SpinWait.SpinUntil(() => Forms.IsInitialized, TimeSpan.FromSeconds(30));
            var device = (DeviceDetailsPageViewModel)Shown<DeviceDetailsPage>().BindingContext;
            Assert.Equal("Kitchen light", device.DeviceName);
            Assert.Equal(Seed.Holiday, ((ZenriDex.App)Application.Current).State.CurrentGatewayId);
        }

        static void PushInTheBackground()
        {
            Launcher.Start("Obrobex", Console.WriteLine, TimeSpan.FromSeconds(60));
            Shown<QuickViewPage>();
            Launcher.PressHome();
            SignedInApp.Until(() => !ZenriDex.App.WebsocketManager.IsRunning, "the app's connection closed");
            var context = global::Android.App.Application.Context;
            context.StartActivity(context.PackageManager.GetLaunchIntentForPackage(context.PackageName).SetFlags(ActivityFlags.NewTask)
                .PutExtra("gId", Seed.Holiday).PutExtra("deviceId", "000d6f0000000101").PutExtra("endpointId", "01"));
            var device = (DeviceDetailsPageViewModel)Shown<DeviceDetailsPage>().BindingContext;
            Assert.Equal("Kitchen light", device.DeviceName);
        }

        static void NewUserReconnects()
        {
            // A new user: no tokens stored.
            Xamarin.Essentials.SecureStorage.Remove("accessToken");
            Xamarin.Essentials.SecureStorage.Remove("refreshToken");
            Launcher.Start("Obrobex", Console.WriteLine, TimeSpan.FromSeconds(60));
            var login = (LoginPageV2ViewModel)Shown<LoginPageV2>().BindingContext;
            SignedInApp.OnMain(() => login.LoginButtonClickCommand.Execute(null));
            var element = Shown<OAuthPage2>().FindByName<ZenriDex.Controls.OAuthPageWebViewControl>("webView");
            var web = LaunchAndSettingsTests.WebViewOf(element);
            SignedInApp.Until(() => element.IsVisible && web.Html.Contains("name=\"password\""), "the sign-in form");
            LaunchAndSettingsTests.SubmitLoginForm(web, "demo", "demo");
            Shown<QuickViewPage>();
            backend.Dispose();
            Shown<ZenriDex.Views.Popups.ReconnectingPopupPage>();
        }
    }
}
