// Test helper: the backend stand-in on a free port and one brand app started against it on the Android host,
// with the demo user's tokens already stored (job A1), so it lands on the landing page. Xamarin.Forms keeps one
// application per process, so every test that drives the app shares this one, in the "App settings" collection.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using AndroidHost;
using Backend;
using PCLAppConfig;
using Xamarin.Forms;
using Xunit;

namespace ZenriDex.Tests.App
{
    [CollectionDefinition("App settings")]
    public class AppCollection : ICollectionFixture<SignedInApp> { }

    public sealed class SignedInApp : IDisposable
    {
        public const string Brand = "Brivalia";

        public BackendServer Server { get; }

        public SignedInApp()
        {
            Server = BackendServer.StartAsync("http://127.0.0.1:0").GetAwaiter().GetResult();
            var data = Path.Combine(Path.GetTempPath(), "ZenriDex.Tests", Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XAMARIN_ESSENTIALS_DATA", data);

            // The shipped settings, with the stand-in's address where they name 127.0.0.1:5080.
            ConfigurationManager.Initialise(typeof(ZenriDex.App).Assembly.GetManifestResourceStream("ZenriDex.App.config"));
            var address = new Uri(Server.Url).Authority;
            foreach (var setting in ConfigurationManager.AppSettings.Where(s => s.Value.Contains("127.0.0.1:5080")))
                setting.Value = setting.Value.Replace("127.0.0.1:5080", address);
            // The brand's App.config asset (which the widget reads beside them) too, by host name: the widget's
            // WebSocket library loses a connect to an IP address that completes at once (see WidgetJobsTests).
            // The run's own copy of the assets, so that runs side by side each name their own stand-in.
            var assets = Directory.CreateDirectory(Path.Combine(data, "Assets")).FullName;
            foreach (var file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Assets")))
                File.Copy(file, Path.Combine(assets, Path.GetFileName(file)));
            Environment.SetEnvironmentVariable("ANDROID_ASSETS", assets);
            var asset = Path.Combine(assets, "App.config");
            File.WriteAllText(asset, Regex.Replace(File.ReadAllText(asset), @"(127\.0\.0\.1|localhost):\d+", "localhost:" + new Uri(Server.Url).Port));

            var demo = Server.Store.UserByName("demo");
            Xamarin.Essentials.SecureStorage.SetAsync("accessToken", Server.Tokens.Issue(demo, "access")).Wait();
            Xamarin.Essentials.SecureStorage.SetAsync("refreshToken", Server.Tokens.Issue(demo, "refresh")).Wait();

            Launcher.Start(Brand, _ => { }, TimeSpan.FromSeconds(60));
            Until(() => Xamarin.Forms.Application.Current?.MainPage is ZenriDex.Views.LandingPage, "the landing page");
        }

        public ZenriDex.App App => (ZenriDex.App)Xamarin.Forms.Application.Current;

        /// <summary>The page on screen (top modal, else the landing page's detail navigation).</summary>
        public Page Shown => Launcher.ShownPage();

        /// <summary>
        /// Brings the shared app back to the home's dashboard before a test: the landing page, no modal page,
        /// the detail navigation at its root and the first tab.
        /// </summary>
        public SignedInApp Home()
        {
            Until(() => App.MainPage is ZenriDex.Views.LandingPage, "the landing page");
            var landing = (ZenriDex.Views.LandingPage)App.MainPage;
            OnMain(async () =>
            {
                while (landing.Navigation.ModalStack.Count > 0)
                    await landing.Navigation.PopModalAsync();
                await landing.Detail.Navigation.PopToRootAsync();
                if (((NavigationPage)landing.Detail).RootPage is TabbedPage tabs)
                    tabs.CurrentPage = tabs.Children[0];
            });
            WaitFor<ZenriDex.Views.QuickViewPage>();
            return this;
        }

        /// <summary>Runs f on the app's main thread, as a user's tap runs there, and returns its result.</summary>
        public static T OnMain<T>(Func<T> f) => Device.InvokeOnMainThreadAsync(f).GetAwaiter().GetResult();

        /// <summary>Runs f on the app's main thread and waits for the task it starts there.</summary>
        public static void OnMain(Func<System.Threading.Tasks.Task> f) => Device.InvokeOnMainThreadAsync(f).GetAwaiter().GetResult();

        /// <summary>Runs a on the app's main thread, as a user's tap runs there.</summary>
        public static void OnMain(Action a) => Device.InvokeOnMainThreadAsync(a).GetAwaiter().GetResult();

        /// <summary>
        /// Waits up to 20 s for the condition, checked on the main thread, else fails with what was awaited. A list the app
        /// changes on another thread while the condition reads it is read again at the next check.
        /// </summary>
        public static void Until(Func<bool> condition, string what)
        {
            if (!Device.IsInvokeRequired)
                throw new InvalidOperationException("Waiting for " + what + " on the main thread would block it");
            var end = DateTime.UtcNow.AddSeconds(20);
            bool Check()
            {
                try { return condition(); }
                catch (InvalidOperationException) { return false; }
            }
            while (!OnMain(Check))
            {
                if (DateTime.UtcNow > end)
                    throw new Xunit.Sdk.XunitException("Timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        /// <summary>Waits for a page of type T to be on screen and returns it.</summary>
        public T WaitFor<T>() where T : Page
        {
            try { Until(() => Shown is T, typeof(T).Name); }
            catch (Xunit.Sdk.XunitException e) { throw new Xunit.Sdk.XunitException(e.Message + " (shown: " + OnMain(() => Shown)?.GetType().Name + ")"); }
            return (T)Shown;
        }

        /// <summary>Runs f on the stand-in's store under its lock.</summary>
        public T Store<T>(Func<Store, T> f)
        {
            lock (Server.Store) return f(Server.Store);
        }

        public void Dispose() => Server.Dispose();
    }
}
