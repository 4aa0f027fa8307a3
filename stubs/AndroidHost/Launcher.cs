// Stands in for the Android OS starting an app (no device here): on the main thread, as the manifest would
// say, the brand assembly's [Application] class is created and gets OnCreate, then its launcher activity is started
// (created, started, resumed) the way Context.StartActivity does it; whatever that activity starts
// follows. The page the Xamarin.Forms application then shows is described by its title and the texts
// of its labels, entries and buttons.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace AndroidHost
{
    public static class Launcher
    {
        // The brand's name on the command line and its app assembly.
        public static readonly IReadOnlyDictionary<string, string> Brands = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["Brivalia"] = "Brivalia",
            ["Obrobex"] = "Obrobex",
            ["ZenriDex"] = "ZenriDex.Droid",
        };

        /// <summary>
        /// Starts the brand and waits until its page has stayed the same for a while (or the time is up);
        /// returns that page, or null when no page came. Each step is written to log.
        /// </summary>
        public static Xamarin.Forms.Page Start(string brand, Action<string> log, TimeSpan timeout)
        {
            var failures = new List<Exception>();
            TaskScheduler.UnobservedTaskException += (sender, e) => failures.Add(e.Exception.GetBaseException());

            var assembly = Assembly.Load(Brands[brand]);
            var types = assembly.GetTypes();
            // The process's main thread creates the application and runs the launcher activity; the caller watches.
            var started = new TaskCompletionSource<bool>();
            new Handler(Looper.MainLooper).Post(() =>
            {
                try
                {
                    started.SetResult(Launch(types, assembly, log));
                }
                catch (Exception e)
                {
                    started.SetException(e);
                }
            });
            if (!started.Task.GetAwaiter().GetResult())
                return null;

            var page = WaitForPage(timeout);
            if (page == null)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                foreach (var failure in failures)
                    log("[Failed] " + failure);
                log("[Page] none shown");
            }
            return page;
        }

        static bool Launch(Type[] types, Assembly assembly, Action<string> log)
        {

            var applicationType = types.FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
            log(applicationType == null
                ? $"[Application] none in {assembly.GetName().Name}: android.app.Application"
                : $"[Application] {applicationType.FullName}");
            var application = applicationType == null
                ? new Application()
                : (Application)Activator.CreateInstance(applicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            application.RegisterActivityLifecycleCallbacks(new LifecycleLog(log));
            application.OnCreate();
            log("[Application] OnCreate done");

            var activities = types.Where(t => t.GetCustomAttribute<ActivityAttribute>() != null).ToList();
            var launcher = activities.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>().MainLauncher)
                ?? activities.FirstOrDefault(t => t.Name == "MainActivity");
            if (launcher == null)
            {
                log($"[Launcher] no launcher activity in {assembly.GetName().Name}");
                return false;
            }
            log($"[Launcher] {launcher.FullName}");
            application.StartActivity(new Intent(application, launcher).SetFlags(ActivityFlags.NewTask));
            return true;
        }

        /// <summary>The user presses Home: the home screen comes to the front, over the app's activity.</summary>
        public static void PressHome() =>
            Application.Context.StartActivity(new Intent(Intent.ActionMain).AddCategory(Intent.CategoryHome).SetFlags(ActivityFlags.NewTask));

        // The page on screen: the top modal page, else the main page, followed into navigation, flyout and tab pages.
        public static Xamarin.Forms.Page ShownPage()
        {
            var page = Xamarin.Forms.Application.Current?.MainPage;
            if (page == null)
                return null;
            page = page.Navigation.ModalStack.LastOrDefault() ?? page;
            while (true)
            {
                switch (page)
                {
                    case Xamarin.Forms.NavigationPage navigation when navigation.CurrentPage != null:
                        page = navigation.CurrentPage;
                        continue;
                    case Xamarin.Forms.FlyoutPage flyout when flyout.Detail != null:
                        page = flyout.Detail;
                        continue;
                    case Xamarin.Forms.TabbedPage tabbed when tabbed.CurrentPage != null:
                        page = tabbed.CurrentPage;
                        continue;
                }
                return page;
            }
        }

        static Xamarin.Forms.Page WaitForPage(TimeSpan timeout)
        {
            var settle = TimeSpan.FromSeconds(3);
            var end = DateTime.UtcNow + timeout;
            Xamarin.Forms.Page last = null;
            var since = DateTime.UtcNow;
            while (DateTime.UtcNow < end)
            {
                var page = ShownPage();
                if (page != last)
                {
                    last = page;
                    since = DateTime.UtcNow;
                }
                else if (page != null && DateTime.UtcNow - since >= settle)
                    return page;
                Thread.Sleep(100);
            }
            return last;
        }

        public static string Describe(Xamarin.Forms.Page page)
        {
            var text = new StringBuilder();
            text.AppendLine($"Page: {page.GetType().FullName} \"{page.Title}\"");
            Walk(page, text);
            return text.ToString();
        }

        static void Walk(Xamarin.Forms.Element element, StringBuilder text)
        {
            switch (element)
            {
                case Xamarin.Forms.Label label:
                    text.AppendLine("  Label: " + (label.Text ?? label.FormattedText?.ToString()));
                    break;
                case Xamarin.Forms.Entry entry:
                    text.AppendLine($"  Entry: {entry.Text} ({entry.Placeholder})");
                    break;
                case Xamarin.Forms.Button button:
                    text.AppendLine("  Button: " + button.Text);
                    break;
            }
            foreach (var child in element.LogicalChildren)
                Walk(child, text);
        }

        sealed class LifecycleLog : Java.Lang.Object, Application.IActivityLifecycleCallbacks
        {
            readonly Action<string> log;

            public LifecycleLog(Action<string> log) { this.log = log; }

            public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => log($"[Activity] {activity.GetType().Name} created");
            public void OnActivityStarted(Activity activity) => log($"[Activity] {activity.GetType().Name} started");
            public void OnActivityResumed(Activity activity) => log($"[Activity] {activity.GetType().Name} resumed");
            public void OnActivityPaused(Activity activity) => log($"[Activity] {activity.GetType().Name} paused");
            public void OnActivityStopped(Activity activity) => log($"[Activity] {activity.GetType().Name} stopped");
            public void OnActivitySaveInstanceState(Activity activity, Bundle outState) { }
            public void OnActivityDestroyed(Activity activity) => log($"[Activity] {activity.GetType().Name} destroyed");
        }
    }
}
