// Stand-in for Xamarin.Essentials (device and app facts, main thread, launcher, clipboard, display):
// values come from Xamarin.Forms' Device / platform services and from the running process.
using System;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        readonly string name;

        DevicePlatform(string name) => this.name = name;

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");
        public static DevicePlatform Unknown { get; } = new DevicePlatform("Unknown");

        public static DevicePlatform Create(string platform) => new DevicePlatform(platform);

        public bool Equals(DevicePlatform other) => string.Equals(name, other.name, StringComparison.Ordinal);
        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);
        public override int GetHashCode() => name?.GetHashCode() ?? 0;
        public override string ToString() => name ?? string.Empty;
        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);
        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }

    public readonly struct DeviceIdiom
    {
        readonly string name;

        DeviceIdiom(string name) => this.name = name;

        public static DeviceIdiom Create(string idiom) => new DeviceIdiom(idiom);

        public override string ToString() => name ?? string.Empty;
    }

    public enum DeviceType
    {
        Unknown,
        Physical,
        Virtual
    }

    public static class DeviceInfo
    {
        /// <summary>The Xamarin.Forms runtime platform (Device.RuntimePlatform).</summary>
        public static DevicePlatform Platform => DevicePlatform.Create(Device.RuntimePlatform);

        public static DeviceIdiom Idiom => DeviceIdiom.Create(Device.Idiom.ToString());

        public static Version Version => Environment.OSVersion.Version;

        public static string VersionString => Version.ToString();

        /// <summary>
        /// Gives the name of the runtime's PlatformID value, where Xamarin.Essentials reports the
        /// device maker.
        /// </summary>
        public static string Manufacturer => Environment.OSVersion.Platform.ToString();

        public static string Model => Environment.MachineName;

        /// <summary>
        /// Always Physical here; Xamarin.Essentials reports Virtual on an emulator.
        /// </summary>
        public static DeviceType DeviceType => DeviceType.Physical;
    }

    public enum AppTheme
    {
        Unspecified,
        Light,
        Dark
    }

    public static class AppInfo
    {
        static AssemblyName App => (Assembly.GetEntryAssembly() ?? typeof(AppInfo).Assembly).GetName();

        public static string Name => App.Name;

        /// <summary>
        /// The entry assembly's name, not the Android package name that Xamarin.Essentials gives.
        /// </summary>
        public static string PackageName => App.Name;

        /// <summary>Opens the system settings page of the app; a plain process has none, so nothing opens.</summary>
        public static void ShowSettingsUI()
        {
        }

        public static Version Version => App.Version;

        public static string VersionString => Version.ToString();

        public static string BuildString => Version.Build.ToString();

        /// <summary>The theme the Xamarin.Forms platform services report.</summary>
        public static AppTheme RequestedTheme => (AppTheme)(int)Device.PlatformServices.RequestedTheme;
    }

    public static class MainThread
    {
        /// <summary>Runs the action at once on the main thread, else posts it there.</summary>
        public static Task InvokeOnMainThreadAsync(Action action)
        {
            if (!Device.IsInvokeRequired)
            {
                action();
                return Task.CompletedTask;
            }
            var done = new TaskCompletionSource<bool>();
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    action();
                    done.SetResult(true);
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
            });
            return done.Task;
        }
    }

    public static class Launcher
    {
        /// <summary>Hands the address to the Xamarin.Forms platform (Device.OpenUri).</summary>
        public static Task OpenAsync(string uri)
        {
            Device.OpenUri(new Uri(uri));
            return Task.CompletedTask;
        }
    }

    public static class Clipboard
    {
        /// <summary>
        /// Text lives only in this static field, so no other app sees it; Xamarin.Essentials uses
        /// the system clipboard.
        /// </summary>
        static string text;

        public static Task SetTextAsync(string value)
        {
            text = value;
            return Task.CompletedTask;
        }

        public static Task<string> GetTextAsync() => Task.FromResult(text);
    }

    public readonly struct DisplayInfo
    {
    }

    public static class DeviceDisplay
    {
        /// <summary>
        /// An empty default here, without the size and density that Xamarin.Essentials reports.
        /// </summary>
        public static DisplayInfo MainDisplayInfo => default;
    }
}
