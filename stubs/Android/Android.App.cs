// Stands in for Android.App of Mono.Android (can't be had here): activities, services, the
// application object and the notification/alarm managers as the code uses them. Without a device,
// the framework's part is done in-process: starting an activity or service creates it and runs its
// lifecycle callbacks on the main looper's thread, the activities in one back stack, the one in front
// resumed and the ones it covers paused and stopped; notifications are kept as posted, alarms are not set.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : ContextWrapper
	{
		public Activity () { }
		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Intent Intent { get; set; }
		public Application Application => Application.Current;
		public Window Window { get; } = new Window ();
		public virtual ScreenOrientation RequestedOrientation { get; set; }

		// As on Android, the base callbacks report to the application's lifecycle callbacks.
		protected virtual void OnCreate (Bundle savedInstanceState) => Application.Current?.Dispatch (c => c.OnActivityCreated (this, savedInstanceState));
		protected virtual void OnStart () => Application.Current?.Dispatch (c => c.OnActivityStarted (this));
		protected virtual void OnResume () => Application.Current?.Dispatch (c => c.OnActivityResumed (this));
		protected virtual void OnPause () => Application.Current?.Dispatch (c => c.OnActivityPaused (this));
		protected virtual void OnStop () => Application.Current?.Dispatch (c => c.OnActivityStopped (this));
		protected virtual void OnRestart () { }
		protected virtual void OnDestroy () => Application.Current?.Dispatch (c => c.OnActivityDestroyed (this));
		protected virtual void OnNewIntent (Intent intent) { }
		protected virtual void OnActivityResult (int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
		public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig) { }
		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, [GeneratedEnum] Permission [] grantResults) { }
		public virtual void OnBackPressed () => Finish ();
		public virtual void SetContentView (int layoutResID) { }
		// As the framework does, afterwards on the main thread: a finished activity in front is paused, the one below
		// comes back (restarted, started, resumed), and the finished one is stopped and destroyed.
		public virtual void Finish () => new Handler (Looper.MainLooper).Post (Close);
		public virtual void FinishAndRemoveTask () => Finish ();
		public void RequestPermissions (string [] permissions, int requestCode)
		{
			var granted = new Permission [permissions.Length];
			for (int i = 0; i < granted.Length; i++)
				granted [i] = Permission.Granted;
			OnRequestPermissionsResult (requestCode, permissions, granted);
		}

		// The task's back stack, the activity in front last. Only the main thread works on it.
		static readonly List<Activity> stack = new List<Activity> ();
		bool resumed, stopped;

		void Pause ()
		{
			if (resumed) {
				resumed = false;
				OnPause ();
			}
		}

		void Stop ()
		{
			if (!stopped) {
				stopped = true;
				OnStop ();
			}
		}

		void Close ()
		{
			if (!stack.Remove (this))
				return;
			var inFront = resumed;
			Pause ();
			if (inFront && stack.Count > 0)
				stack [stack.Count - 1].Resume ();
			Stop ();
			OnDestroy ();
		}

		void Resume ()
		{
			if (stopped) {
				stopped = false;
				OnRestart ();
				OnStart ();
			}
			resumed = true;
			OnResume ();
		}

		// What the framework does for Context.StartActivity. The activity in front is paused; an activity of launch mode
		// SingleInstance that runs, or one of launch mode SingleTop (or started with the SingleTop flag) that is in front,
		// comes to the front and gets the intent through OnNewIntent; else a new one is created and started on top. The
		// new front is resumed, and the one it covers stopped (and destroyed when it keeps no history). The home screen
		// (another app's activity, not run here) covers the activity in front: it is paused and stopped.
		internal static void Launch (Intent intent)
		{
			var top = stack.Count > 0 ? stack [stack.Count - 1] : null;
			if (intent.Component == null) {
				if (intent.Categories?.Contains (Intent.CategoryHome) == true && top != null) {
					top.Pause ();
					top.Stop ();
				}
				return;
			}
			var launchMode = System.Reflection.CustomAttributeExtensions.GetCustomAttribute<ActivityAttribute> (intent.Component)?.LaunchMode;
			var activity = launchMode == LaunchMode.SingleInstance ? stack.Find (a => a.GetType () == intent.Component)
				: (launchMode == LaunchMode.SingleTop || intent.Flags.HasFlag (ActivityFlags.SingleTop)) && top?.GetType () == intent.Component ? top : null;
			top?.Pause ();
			if (activity != null) {
				stack.Remove (activity);
				stack.Add (activity);
				if (activity.stopped) {
					activity.stopped = false;
					activity.OnRestart ();
					activity.OnStart ();
				}
				activity.OnNewIntent (intent);
			} else {
				activity = (Activity) Activator.CreateInstance (intent.Component);
				activity.Intent = intent;
				stack.Add (activity);
				activity.OnCreate (null);
				activity.OnStart ();
			}
			activity.resumed = true;
			activity.OnResume ();
			if (top == null || top == activity)
				return;
			top.Stop ();
			if (System.Reflection.CustomAttributeExtensions.GetCustomAttribute<ActivityAttribute> (top.GetType ())?.NoHistory == true) {
				stack.Remove (top);
				top.OnDestroy ();
			}
		}
	}

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : ContextWrapper
	{
		internal static Application Current;
		static Context context;
		readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks> ();

		public Application () { Current = this; }
		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { Current = this; }

		public static Context Context => Current ?? (context ?? (context = new ContextWrapper ()));

		public virtual void OnCreate () { }
		public virtual void OnTerminate () { }
		public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback) => callbacks.Add (callback);
		public void UnregisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback) => callbacks.Remove (callback);
		internal void Dispatch (Action<IActivityLifecycleCallbacks> call)
		{
			foreach (var callback in callbacks.ToArray ())
				call (callback);
		}

		[Register ("android/app/Application$ActivityLifecycleCallbacks", "", "Android.App.Application/IActivityLifecycleCallbacksInvoker")]
		public interface IActivityLifecycleCallbacks : IJavaObject
		{
			void OnActivityCreated (Activity activity, Bundle savedInstanceState);
			void OnActivityDestroyed (Activity activity);
			void OnActivityPaused (Activity activity);
			void OnActivityResumed (Activity activity);
			void OnActivitySaveInstanceState (Activity activity, Bundle outState);
			void OnActivityStarted (Activity activity);
			void OnActivityStopped (Activity activity);
		}
	}

	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public abstract class Service : ContextWrapper
	{
		static readonly Dictionary<Type, Service> running = new Dictionary<Type, Service> ();
		int lastStartId;

		public Service () { }
		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract Android.OS.IBinder OnBind (Intent intent);
		public virtual void OnCreate () { }
		public virtual void OnDestroy () { }
		[return: GeneratedEnum]
		public virtual StartCommandResult OnStartCommand (Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
		int foregroundId;

		// A foreground service's notification is shown while it runs in the foreground.
		public void StartForeground (int id, Notification notification)
		{
			foregroundId = id;
			((NotificationManager) GetSystemService (NotificationService)).Notify (id, notification);
		}

		public void StopForeground (bool removeNotification)
		{
			if (removeNotification)
				((NotificationManager) GetSystemService (NotificationService)).Cancel (foregroundId);
		}
		public bool StopSelfResult (int startId)
		{
			if (startId != lastStartId)
				return false;
			running.Remove (GetType ());
			OnDestroy ();
			return true;
		}

		// What the framework does for Context.StartService: create the service once, then deliver the start.
		internal static void Start (Intent intent)
		{
			if (!running.TryGetValue (intent.Component, out var service)) {
				service = (Service) Activator.CreateInstance (intent.Component);
				running [intent.Component] = service;
				service.OnCreate ();
			}
			service.OnStartCommand (intent, 0, ++service.lastStartId);
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public LaunchMode LaunchMode { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public bool Exported { get; set; }
		public bool Enabled { get; set; }
		public ForegroundService ForegroundServiceType { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string [] actions) { Actions = actions; }
		public string [] Actions { get; }
		public string [] Categories { get; set; }
		public string DataScheme { get; set; }
		public string DataHost { get; set; }
		public string DataPathPrefix { get; set; }
		public bool AutoVerify { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class MetaDataAttribute : Attribute
	{
		public MetaDataAttribute (string name) { Name = name; }
		public string Name { get; }
		public string Resource { get; set; }
	}

	public enum StartCommandResult { NotSticky = 2, Sticky = 1 }
	[Flags] public enum StartCommandFlags { Redelivery = 1, Retry = 2 }
	public enum Result { Canceled = 0, Ok = -1 }
	public enum Importance { Foreground = 100 }
	public enum NotificationImportance { Low = 2, Default = 3, High = 4 }
	[Flags] public enum PendingIntentFlags { Immutable = 67108864, Mutable = 33554432 }

	// As on Android, the texts a builder set are in the extras under "android.title" and "android.text".
	[Register ("android/app/Notification", DoNotGenerateAcw = true)]
	public class Notification : Java.Lang.Object
	{
		public Bundle Extras { get; } = new Bundle ();
	}

	[Register ("android/app/NotificationChannel", DoNotGenerateAcw = true)]
	public sealed class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel (string id, string name, [GeneratedEnum] NotificationImportance importance) { }
	}

	// No status bar here: the notifications posted and not cancelled are kept, as the status bar would show them.
	[Register ("android/app/NotificationManager", DoNotGenerateAcw = true)]
	public class NotificationManager : Java.Lang.Object
	{
		readonly SortedDictionary<int, Notification> active = new SortedDictionary<int, Notification> ();

		public void CreateNotificationChannel (NotificationChannel channel) { }

		public void Notify (int id, Notification notification)
		{
			lock (active)
				active [id] = notification;
		}

		public void Cancel (int id)
		{
			lock (active)
				active.Remove (id);
		}

		public Android.Service.Notification.StatusBarNotification [] GetActiveNotifications ()
		{
			lock (active) {
				var shown = new List<Android.Service.Notification.StatusBarNotification> ();
				foreach (var kv in active)
					shown.Add (new Android.Service.Notification.StatusBarNotification (kv.Value));
				return shown.ToArray ();
			}
		}
	}

	// A pending intent only carries the intent; nothing fires it here.
	[Register ("android/app/PendingIntent", DoNotGenerateAcw = true)]
	public sealed class PendingIntent : Java.Lang.Object
	{
		PendingIntent (Intent intent) { Intent = intent; }
		internal Intent Intent { get; }
		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent (intent);
		public static PendingIntent GetBroadcast (Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent (intent);
		public static PendingIntent GetService (Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent (intent);
	}

	[Register ("android/app/AlarmManager", DoNotGenerateAcw = true)]
	public class AlarmManager : Java.Lang.Object
	{
		public void Cancel (PendingIntent operation) { }
	}

	[Register ("android/app/ActivityManager", DoNotGenerateAcw = true)]
	public class ActivityManager : Java.Lang.Object
	{
		// This process runs in the foreground: it is the only thing running.
		public static void GetMyMemoryState (RunningAppProcessInfo outState) => outState.Importance = Importance.Foreground;

		public class RunningAppProcessInfo : Java.Lang.Object
		{
			public Importance Importance { get; set; }
		}
	}
}

namespace Android.Service.Notification
{
	[Register ("android/service/notification/StatusBarNotification", DoNotGenerateAcw = true)]
	public class StatusBarNotification : Java.Lang.Object
	{
		public StatusBarNotification (Android.App.Notification notification) { Notification = notification; }
		public Android.App.Notification Notification { get; }
	}
}
