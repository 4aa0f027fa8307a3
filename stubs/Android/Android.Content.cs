// Stands in for Android.Content (+ .PM, .Res) of Mono.Android (can't be had here): contexts, intents,
// package information and resources as the code uses them. Without a device, a context answers from
// this process: the package is the entry assembly, assets are files under the app's Assets folder (or
// the folder ANDROID_ASSETS names, a run's own copy),
// every permission is granted, and starting an activity or service runs it in-process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		public const string AlarmService = "alarm";
		public const string AudioService = "audio";
		public const string ConnectivityService = "connectivity";
		public const string LocationService = "location";
		public const string NotificationService = "notification";
		public const string WifiService = "wifi";

		static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object> ();

		protected Context () { }
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual Context ApplicationContext => Application.Context;
		public virtual string PackageName => (Assembly.GetEntryAssembly () ?? typeof (Context).Assembly).GetName ().Name;
		public virtual PackageManager PackageManager { get; } = new PackageManager ();
		public virtual ApplicationInfo ApplicationInfo { get; } = new ApplicationInfo ();
		public virtual Resources Resources { get; } = new Resources ();
		public virtual Resources.Theme Theme { get; } = new Resources.Theme ();
		public virtual AssetManager Assets { get; } = new AssetManager ();
		public virtual ContentResolver ContentResolver { get; } = new ContentResolver ();

		public virtual Java.Lang.Object GetSystemService (string name)
		{
			lock (services) {
				if (!services.TryGetValue (name, out var service))
					services [name] = service = CreateService (name);
				return service;
			}
		}

		static Java.Lang.Object CreateService (string name)
		{
			switch (name) {
			case AlarmService: return new AlarmManager ();
			case AudioService: return new Android.Media.AudioManager ();
			case ConnectivityService: return new Android.Net.ConnectivityManager ();
			case LocationService: return new Android.Locations.LocationManager ();
			case NotificationService: return new NotificationManager ();
			case WifiService: return new Android.Net.Wifi.WifiManager ();
			default: return null;
			}
		}

		// As the framework does, the activity or service is started afterwards on the main thread.
		public virtual void StartActivity (Intent intent) => new Handler (Looper.MainLooper).Post (() => Activity.Launch (intent));

		public virtual ComponentName StartService (Intent service)
		{
			new Handler (Looper.MainLooper).Post (() => Android.App.Service.Start (service));
			return new ComponentName (this, service.Component.FullName);
		}

		/// <summary>
		/// Same as StartService here; Android also expects the started service to call
		/// StartForeground within a few seconds and stops the app when it does not, which nothing
		/// here checks.
		/// </summary>
		public virtual ComponentName StartForegroundService (Intent service) => StartService (service);

		[return: GeneratedEnum]
		public virtual Permission CheckSelfPermission (string permission) => Permission.Granted;
	}

	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public class ContextWrapper : Context
	{
		public ContextWrapper () { }
		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionView = "android.intent.action.VIEW";
		public const string CategoryHome = "android.intent.category.HOME";

		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (Context packageContext, Type type) { Component = type; }

		internal Type Component { get; }
		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public ActivityFlags Flags { get; set; }
		public Bundle Extras { get; private set; }
		public ICollection<string> Categories { get; private set; }

		public string GetStringExtra (string name) => Extras?.GetString (name);
		public Intent PutExtra (string name, string value) => Put (name, value);
		public Intent PutExtra (string name, int value) => Put (name, value);
		public Intent PutExtras (Bundle extras)
		{
			if (extras != null)
				(Extras ?? (Extras = new Bundle ())).PutAll (extras);
			return this;
		}
		public Intent AddCategory (string category)
		{
			(Categories ?? (Categories = new List<string> ())).Add (category);
			return this;
		}
		public Intent SetAction (string action) { Action = action; return this; }
		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }
		public Intent SetFlags ([GeneratedEnum] ActivityFlags flags) { Flags = flags; return this; }

		Intent Put (string name, object value)
		{
			(Extras ?? (Extras = new Bundle ())).Put (name, value);
			return this;
		}
	}

	[Flags]
	public enum ActivityFlags { NewTask = 268435456, SingleTop = 536870912 }

	[Register ("android/content/ComponentName", DoNotGenerateAcw = true)]
	public sealed class ComponentName : Java.Lang.Object
	{
		/// <summary>
		/// The package context is ignored and only the class name is kept, whereas Android's
		/// ComponentName also holds the package name.
		/// </summary>
		public ComponentName (Context pkg, string cls) { ClassName = cls; }
		public string ClassName { get; }
	}

	[Register ("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive (Context context, Intent intent);
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
		public bool Enabled { get; set; }
		public string Label { get; set; }
	}

	// Content URIs name local files here.
	[Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
	public class ContentResolver : Java.Lang.Object
	{
		public Stream OpenInputStream (Android.Net.Uri uri) => File.OpenRead (uri.ToString ());
	}
}

namespace Android.Content.PM
{
	[Flags] public enum ConfigChanges { Orientation = 128, ScreenSize = 1024 }
	public enum ScreenOrientation { Unspecified = -1, Portrait = 1 }
	public enum LaunchMode { SingleTop = 1, SingleInstance = 3 }
	public enum Permission { Denied = -1, Granted = 0 }
	[Flags] public enum PackageInfoFlags { MetaData = 128 }
	[Flags] public enum ForegroundService { TypeDataSync = 1, TypeLocation = 8 }

	// The installed package is this program: its entry assembly.
	[Register ("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
	public class PackageManager : Java.Lang.Object
	{
		static AssemblyName App => (Assembly.GetEntryAssembly () ?? typeof (PackageManager).Assembly).GetName ();

		public PackageInfo GetPackageInfo (string packageName, int flags)
		{
			var version = App.Version ?? new Version (1, 0);
			return new PackageInfo { PackageName = packageName, VersionName = version.ToString (3), VersionCode = version.Major * 10000 + version.Minor * 100 + version.Build };
		}
		public PackageInfo GetPackageInfo (string packageName, [GeneratedEnum] PackageInfoFlags flags) => GetPackageInfo (packageName, (int) flags);
		public ApplicationInfo GetApplicationInfo (string packageName, [GeneratedEnum] PackageInfoFlags flags) => new ApplicationInfo ();
		/// <summary>
		/// The label is the assembly name, not the manifest's android:label as on Android.
		/// </summary>
		public string GetApplicationLabel (ApplicationInfo info) => App.Name;
		// The package's launcher is the MainLauncher activity of the running application's assembly.
		public Intent GetLaunchIntentForPackage (string packageName)
		{
			foreach (var type in Application.Current?.GetType ().Assembly.GetTypes () ?? Type.EmptyTypes)
				if (type.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true)
					return new Intent (Application.Current, type).SetAction (Intent.ActionMain);
			return null;
		}
	}

	[Register ("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; }
		public int VersionCode { get; set; }
	}

	[Register ("android/content/pm/ApplicationInfo", DoNotGenerateAcw = true)]
	public class ApplicationInfo : Java.Lang.Object
	{
		/// <summary>
		/// Set to the process id, whereas on Android Uid is the Linux user id the app was installed
		/// under.
		/// </summary>
		public int Uid { get; set; } = System.Diagnostics.Process.GetCurrentProcess ().Id;
	}
}

namespace Android.Content.Res
{
	public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

	[Register ("android/content/res/Configuration", DoNotGenerateAcw = true)]
	public sealed class Configuration : Java.Lang.Object
	{
		public Orientation Orientation { get; set; } = Orientation.Portrait;
	}

	[Register ("android/content/res/ColorStateList", DoNotGenerateAcw = true)]
	public class ColorStateList : Java.Lang.Object
	{
		public ColorStateList (int [][] states, int [] colors)
		{
			States = states;
			Colors = colors;
		}
		public int [][] States { get; }
		public int [] Colors { get; }
		public static ColorStateList ValueOf (Android.Graphics.Color color) => new ColorStateList (new [] { new int [0] }, new [] { color.ToArgb () });
	}

	// The running app's resources: an identifier is the field of its Resource class (as aapt assigned it), and a
	// string's text comes from its res/values/strings.xml, which the build embeds in the app as the APK carries it.
	// What the app doesn't hold is not found (0), and its text is empty.
	[Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
	public class Resources : Java.Lang.Object
	{
		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics ();

		static Assembly App => Android.App.Application.Current?.GetType ().Assembly;

		static Type Kind (string defType) => App?.GetTypes ().FirstOrDefault (t => t.Name == "Resource" && t.IsClass && !t.IsNested)
			?.GetNestedType (char.ToUpperInvariant (defType [0]) + defType.Substring (1));

		public int GetIdentifier (string name, string defType, string defPackage) =>
			Kind (defType)?.GetField (name.Replace ('.', '_'))?.GetValue (null) is int id ? id : 0;

		public string GetText (int id)
		{
			var name = Kind ("string")?.GetFields ().FirstOrDefault (f => f.GetValue (null) is int value && value == id)?.Name;
			using (var strings = name == null ? null : App.GetManifestResourceStream ("res/values/strings.xml")) {
				// An unknown id gives an empty string here, where Android throws
				// Resources.NotFoundException.
				if (strings == null)
					return string.Empty;
				return XDocument.Load (strings).Root.Elements ("string").FirstOrDefault (e => (string) e.Attribute ("name") == name)?.Value ?? string.Empty;
			}
		}

		[Register ("android/content/res/Resources$Theme", DoNotGenerateAcw = true)]
		public sealed class Theme : Java.Lang.Object
		{
			/// <summary>
			/// Answers false for every attribute and leaves outValue untouched, whereas Android
			/// resolves the attribute from the theme and fills outValue.
			/// </summary>
			public bool ResolveAttribute (int resid, Android.Util.TypedValue outValue, bool resolveRefs) => false;
		}
	}

	// Assets are the files under the Assets folder beside the program.
	[Register ("android/content/res/AssetManager", DoNotGenerateAcw = true)]
	public sealed class AssetManager : Java.Lang.Object
	{
		public Stream Open (string fileName) => File.OpenRead (Path.Combine (System.Environment.GetEnvironmentVariable ("ANDROID_ASSETS") ?? Path.Combine (AppContext.BaseDirectory, "Assets"), fileName));
	}
}
