// Stands in for Xamarin.Forms.Platform.Android (can't be had here): Forms.Init sets Xamarin.Forms up
// without a device. Work sent to the main thread, timers and animation frames run on the main looper's
// thread (Android.OS.Looper), and the idiom is Phone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	public static class Forms
	{
		static string [] flags = new string [0];

		public static bool IsInitialized { get; private set; }

		[Obsolete ("Context is obsolete as of version 2.5. Please use a local context instead.")]
		public static Context Context { get; private set; }

		public static void SetFlags (params string [] flags) => Forms.flags = flags;

		public static void Init (Context activity, Bundle bundle)
		{
			Context = activity;
			Device.SetFlags (flags);
			Device.PlatformServices = new HeadlessPlatformServices ();
			Device.Info = new HeadlessDeviceInfo ();
			Device.SetIdiom (TargetIdiom.Phone);
			DependencyService.RegisterSingleton<ISystemResourcesProvider> (new HeadlessResourcesProvider ());
			Registrar.RegisterAll (new [] { typeof (ExportRendererAttribute), typeof (ExportFontAttribute) });
			IsInitialized = true;
		}

		sealed class HeadlessPlatformServices : IPlatformServices
		{
			static readonly HttpClient http = new HttpClient ();

			static readonly Handler main = new Handler (Looper.MainLooper);

			public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;
			public string RuntimePlatform => Device.Android;
			public OSAppTheme RequestedTheme => OSAppTheme.Light;

			// As on Android: posted to the main looper, which runs one action at a time, in order.
			public void BeginInvokeOnMainThread (Action action) => main.Post (action);
			public Ticker CreateTicker () => new HeadlessTicker ();
			public Assembly [] GetAssemblies () => AppDomain.CurrentDomain.GetAssemblies ();
			public string GetHash (string input) => GetMD5Hash (input);

			public string GetMD5Hash (string input)
			{
				using (var md5 = MD5.Create ())
					return string.Concat (md5.ComputeHash (Encoding.UTF8.GetBytes (input)).Select (b => b.ToString ("x2")));
			}

			// Android's sizes in sp.
			public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes)
			{
				switch (size) {
				case NamedSize.Micro: return 10;
				case NamedSize.Small: return 14;
				case NamedSize.Medium: return 17;
				case NamedSize.Large: return 22;
				case NamedSize.Body: return 16;
				case NamedSize.Caption: return 12;
				case NamedSize.Header: return 96;
				case NamedSize.Subtitle: return 16;
				case NamedSize.Title: return 24;
				default: return 14;
				}
			}

			public Color GetNamedColor (string name) => Color.Default;

			public async Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken)
			{
				var response = await http.GetAsync (uri, cancellationToken).ConfigureAwait (false);
				return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync ().ConfigureAwait (false) : null;
			}

			public IIsolatedStorageFile GetUserStoreForApplication () => new AppStorage ();
			public void OpenUriAction (Uri uri) => Console.WriteLine ("[Open] " + uri);
			public void QuitApplication () { }

			// Nothing is measured without a display.
			public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest (Size.Zero);

			// The callback runs on the main thread after each interval, for as long as it returns true.
			public void StartTimer (TimeSpan interval, Func<bool> callback)
			{
				main.PostDelayed (() => {
					if (callback ())
						StartTimer (interval, callback);
				}, (long) interval.TotalMilliseconds);
			}
		}

		// Animation frames every 16 ms, on the main thread; a frame waits while the previous one hasn't run.
		sealed class HeadlessTicker : Ticker
		{
			Timer timer;
			int pending;
			protected override void EnableTimer () => timer = new Timer (_ => {
				if (Interlocked.Exchange (ref pending, 1) == 0)
					Device.BeginInvokeOnMainThread (() => {
						pending = 0;
						SendSignals ();
					});
			}, null, 16, 16);
			protected override void DisableTimer ()
			{
				timer?.Dispose ();
				timer = null;
			}
		}

		// A phone-sized portrait screen.
		sealed class HeadlessDeviceInfo : DeviceInfo
		{
			public HeadlessDeviceInfo () { CurrentOrientation = DeviceOrientation.Portrait; }
			public override Size PixelScreenSize => new Size (1080, 1920);
			public override Size ScaledScreenSize => new Size (360, 640);
			public override double ScalingFactor => 3;
		}

		sealed class HeadlessResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources () => new ResourceDictionary ();
		}

		// The application's isolated store: a folder under the user's local application data.
		sealed class AppStorage : IIsolatedStorageFile
		{
			static readonly string root = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), AppDomain.CurrentDomain.FriendlyName);

			static string Full (string path) => Path.Combine (root, path);

			public Task CreateDirectoryAsync (string path)
			{
				Directory.CreateDirectory (Full (path));
				return Task.CompletedTask;
			}
			public Task<bool> GetDirectoryExistsAsync (string path) => Task.FromResult (Directory.Exists (Full (path)));
			public Task<bool> GetFileExistsAsync (string path) => Task.FromResult (File.Exists (Full (path)));
			public Task<DateTimeOffset> GetLastWriteTimeAsync (string path) => Task.FromResult (new DateTimeOffset (File.GetLastWriteTimeUtc (Full (path))));
			public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access) => OpenFileAsync (path, mode, access, FileShare.Read);
			public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access, FileShare share)
			{
				Directory.CreateDirectory (Path.GetDirectoryName (Full (path)));
				return Task.FromResult<Stream> (new FileStream (Full (path), mode, access, share));
			}
		}
	}

	public static class FormsMaterial
	{
		public static void Init (Context context, Bundle bundle) { }
	}
}

namespace Xamarin
{
	// Stands in for the Xamarin.Forms.Maps Android initialiser: there is no map view to set up here.
	public static class FormsMaps
	{
		public static bool IsInitialized { get; private set; }
		public static void Init (Android.App.Activity activity, Bundle bundle) => IsInitialized = true;
	}
}
