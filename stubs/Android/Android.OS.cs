// Stands in for Android.OS of Mono.Android (can't be had here): the main looper, handlers, binders and
// parcels as the code names them. Nothing reaches a device.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
	[Register ("android/os/IInterface", "", "Android.OS.IInterfaceInvoker")]
	public interface IInterface : IJavaObject, IJavaPeerable
	{
		IBinder AsBinder ();
	}

	[Register ("android/os/IBinder", "", "Android.OS.IBinderInvoker")]
	public interface IBinder : IJavaObject, IJavaPeerable { }

	[Register ("android/os/Binder", DoNotGenerateAcw = true)]
	public class Binder : Java.Lang.Object, IBinder
	{
		public Binder () { }
		protected Binder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public void PutString (string key, string value) => values [key] = value;
		public string GetString (string key) => values.TryGetValue (key, out var v) ? v as string : null;
		public ICollection<string> KeySet () => values.Keys;
		public object Get (string key) => values.TryGetValue (key, out var v) ? v : null;
		internal void Put (string key, object value) => values [key] = value;
		internal void PutAll (Bundle bundle)
		{
			foreach (var kv in bundle.values)
				values [kv.Key] = kv.Value;
		}
	}

	// The main looper: one thread, named "main", runs the app's main-thread work one message at a time, in the
	// order posted. Its SynchronizationContext posts to it, so an await in code on the main thread continues
	// there. An exception a message throws ends the app, as on Android.
	[Register ("android/os/Looper", DoNotGenerateAcw = true)]
	public sealed class Looper : Java.Lang.Object
	{
		public static Looper MainLooper { get; } = new Looper ();

		public static Looper MyLooper () => MainLooper.IsCurrentThread ? MainLooper : null;

		readonly BlockingCollection<Action> queue = new BlockingCollection<Action> ();
		readonly Thread thread;

		Looper ()
		{
			thread = new Thread (Loop) { IsBackground = true, Name = "main" };
			thread.Start ();
		}

		public bool IsCurrentThread => Thread.CurrentThread == thread;

		internal void Post (Action action) => queue.Add (action);

		void Loop ()
		{
			SynchronizationContext.SetSynchronizationContext (new MainContext (this));
			foreach (var action in queue.GetConsumingEnumerable ())
				action ();
		}

		sealed class MainContext : SynchronizationContext
		{
			readonly Looper looper;

			public MainContext (Looper looper) { this.looper = looper; }

			public override void Post (SendOrPostCallback d, object state) => looper.Post (() => d (state));

			public override void Send (SendOrPostCallback d, object state)
			{
				if (looper.IsCurrentThread) {
					d (state);
					return;
				}
				Exception failure = null;
				using (var done = new ManualResetEventSlim ()) {
					looper.Post (() => {
						try {
							d (state);
						} catch (Exception e) {
							failure = e;
						} finally {
							done.Set ();
						}
					});
					done.Wait ();
				}
				if (failure != null)
					ExceptionDispatchInfo.Capture (failure).Throw ();
			}

			public override SynchronizationContext CreateCopy () => this;
		}
	}

	public static class Build
	{
		public static class VERSION
		{
			/// <summary>
			/// Always reports API level 33, unlike Android, where this is the running device's
			/// level. Every version check therefore takes the newest branch.
			/// </summary>
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
		}
	}

	public enum BuildVersionCodes { Kitkat = 19, M = 23, O = 26, Q = 29, Tiramisu = 33 }

	public enum Pattern { Literal = 0, Prefix = 1 }

	[Register ("android/os/PatternMatcher", DoNotGenerateAcw = true)]
	public class PatternMatcher : Java.Lang.Object
	{
		public PatternMatcher (string pattern, Pattern type)
		{
			Path = pattern;
			Type = type;
		}
		public string Path { get; }
		public Pattern Type { get; }
	}

	[Register ("android/os/Message", DoNotGenerateAcw = true)]
	public sealed class Message : Java.Lang.Object { }

	[Register ("android/os/Parcel", DoNotGenerateAcw = true)]
	public sealed class Parcel : Java.Lang.Object { }

	[Flags]
	public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

	[Register ("android/os/Parcelable", "", "Android.OS.IParcelableInvoker")]
	public interface IParcelable : IJavaObject, IJavaPeerable
	{
		int DescribeContents ();
		void WriteToParcel (Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
	}

	[Register ("android/os/Parcelable$Creator", "", "Android.OS.IParcelableCreatorInvoker")]
	public interface IParcelableCreator : IJavaObject, IJavaPeerable { }

	// Posts to its looper (the main looper: the only one here).
	[Register ("android/os/Handler", DoNotGenerateAcw = true)]
	public class Handler : Java.Lang.Object
	{
		public Handler () : this (Looper.MainLooper) { }
		public Handler (Looper looper) { Looper = looper; }
		protected Handler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { Looper = Looper.MainLooper; }

		public Looper Looper { get; }

		CancellationTokenSource pending = new CancellationTokenSource ();

		public bool Post (Action action) => PostDelayed (action, 0);

		public bool PostDelayed (Action action, long delayMillis)
		{
			var token = pending.Token;
			Action run = () => { if (!token.IsCancellationRequested) action (); };
			if (delayMillis <= 0)
				Looper.Post (run);
			else
				System.Threading.Tasks.Task.Delay (TimeSpan.FromMilliseconds (delayMillis)).ContinueWith (_ => Looper.Post (run));
			return true;
		}

		// Drops the callbacks posted so far that have not run yet (the token is not looked at: all of them).
		public void RemoveCallbacksAndMessages (Java.Lang.Object token) => Interlocked.Exchange (ref pending, new CancellationTokenSource ()).Cancel ();

		[Register ("android/os/Handler$Callback", "", "Android.OS.Handler/ICallbackInvoker")]
		public interface ICallback : IJavaObject, IJavaPeerable
		{
			bool HandleMessage (Message msg);
		}
	}
}
