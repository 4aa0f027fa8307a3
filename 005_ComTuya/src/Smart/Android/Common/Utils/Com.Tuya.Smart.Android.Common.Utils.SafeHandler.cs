/*
 * Wraps a Java subclass of Android's Handler so managed code can construct it from any mix of
 * Activity, Context, Looper and Handler.Callback, and can call or override its clearMsg and
 * destroy methods. Each constructor builds the Java object through JNI and binds its handle to
 * this wrapper. When a managed subclass overrides ClearMsg or Destroy, the runtime asks the
 * Get...Handler methods for delegates and registers them as native methods. A call starting in
 * Java then enters the n_ methods, which find the managed peer and dispatch to the override.
 * SetDebugMode calls a Java static method and needs no instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Common.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='SafeHandler']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/common/utils/SafeHandler", DoNotGenerateAcw=true)]
	public class SafeHandler : global::Android.OS.Handler
	{
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Delegates for the two overridable Java methods, each built on first request and reused
		/// for every later native registration.
		/// </summary>
		static Delegate? cb_clearMsg_Landroid_os_Message_;
		static Delegate? cb_destroy;

		/// <summary>
		/// _members holds the class handle and the method ID cache used by every call below.
		/// </summary>
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets the base tell a plain SafeHandler from a managed subclass, which decides how
		/// virtual Java calls below are made.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java handler; transfer says whether the wrapper takes ownership of the
		/// reference.
		/// </summary>
		protected SafeHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='SafeHandler']/constructor[@name='SafeHandler' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SafeHandler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A set handle means this wrapper is being built for a Java handler that already
			// exists, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The new local reference must be adopted by SetHandle before FinishCreateInstance
				// runs the Java constructor on it.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='SafeHandler']/constructor[@name='SafeHandler' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.os.Looper']]"
		[Register (".ctor", "(Landroid/app/Activity;Landroid/os/Looper;)V", "")]
		public unsafe SafeHandler (global::Android.App.Activity? activity, global::Android.OS.Looper? looper) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Arguments must sit in the order of the descriptor string; a null Activity or
				// Looper is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue (looper == null ? IntPtr.Zero : ((global::Java.Lang.Object) looper).Handle);
				// The descriptor selects which Java constructor runs, so it has to match the
				// argument block in count, order and type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Landroid/os/Looper;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Landroid/os/Looper;)V", this, __args);
			} finally {
				// Keeps the arguments reachable until the Java constructor has returned, so their
				// references stay valid during the call.
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (looper);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='SafeHandler']/constructor[@name='SafeHandler' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.os.Looper'] and parameter[3][@type='android.os.Handler.Callback']]"
		[Register (".ctor", "(Landroid/app/Activity;Landroid/os/Looper;Landroid/os/Handler$Callback;)V", "")]
		public unsafe SafeHandler (global::Android.App.Activity? activity, global::Android.OS.Looper? looper, global::Android.OS.Handler.ICallback? callback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue (looper == null ? IntPtr.Zero : ((global::Java.Lang.Object) looper).Handle);
				// The callback is itself a Java object, so its handle is passed directly; null
				// becomes a Java null.
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Landroid/os/Looper;Landroid/os/Handler$Callback;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Landroid/os/Looper;Landroid/os/Handler$Callback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (looper);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='SafeHandler']/constructor[@name='SafeHandler' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.os.Handler.Callback']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/os/Handler$Callback;)V", "")]
		public unsafe SafeHandler (global::Android.Content.Context? activity, global::Android.OS.Handler.ICallback? callback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The parameter named activity is typed Context, so any Context is accepted and
				// passed as the first Java argument.
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/os/Handler$Callback;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/os/Handler$Callback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='SafeHandler']/constructor[@name='SafeHandler' and count(parameter)=1 and parameter[1][@type='android.os.Handler.Callback']]"
		[Register (".ctor", "(Landroid/os/Handler$Callback;)V", "")]
		public unsafe SafeHandler (global::Android.OS.Handler.ICallback? callback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only a callback is given, so the Java constructor for the one-argument
				// Handler$Callback descriptor runs.
				__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Handler$Callback;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Handler$Callback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='SafeHandler']/constructor[@name='SafeHandler' and count(parameter)=1 and parameter[1][@type='android.os.Looper']]"
		[Register (".ctor", "(Landroid/os/Looper;)V", "")]
		public unsafe SafeHandler (global::Android.OS.Looper? looper) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only a Looper is given; it is passed by handle, and a null looper reaches Java
				// as null.
				__args [0] = new JniArgumentValue (looper == null ? IntPtr.Zero : ((global::Java.Lang.Object) looper).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Looper;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Looper;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (looper);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='SafeHandler']/constructor[@name='SafeHandler' and count(parameter)=2 and parameter[1][@type='android.os.Looper'] and parameter[2][@type='android.os.Handler.Callback']]"
		[Register (".ctor", "(Landroid/os/Looper;Landroid/os/Handler$Callback;)V", "")]
		public unsafe SafeHandler (global::Android.OS.Looper? looper, global::Android.OS.Handler.ICallback? callback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Looper first, then callback, matching the order in the descriptor below.
				__args [0] = new JniArgumentValue (looper == null ? IntPtr.Zero : ((global::Java.Lang.Object) looper).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Looper;Landroid/os/Handler$Callback;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Looper;Landroid/os/Handler$Callback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (looper);
				global::System.GC.KeepAlive (callback);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on ClearMsg, so the runtime calls it when registering
		/// natives for a managed subclass; the null check keeps a single delegate for all
		/// registrations.
		/// </summary>
		static Delegate GetClearMsg_Landroid_os_Message_Handler ()
		{
			if (cb_clearMsg_Landroid_os_Message_ == null)
				cb_clearMsg_Landroid_os_Message_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ClearMsg_Landroid_os_Message_);
			return cb_clearMsg_Landroid_os_Message_;
		}

		/// <summary>
		/// Runs when Java calls clearMsg on an instance of a managed subclass; DoNotTransfer is
		/// used because Java keeps ownership of both references it passes in.
		/// </summary>
		static void n_ClearMsg_Landroid_os_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Utils.SafeHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var msg = global::Java.Lang.Object.GetObject<global::Android.OS.Message> (native_msg, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch here reaches the subclass override, which may call base.ClearMsg to
			// run the Java implementation.
			__this.ClearMsg (msg);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='SafeHandler']/method[@name='clearMsg' and count(parameter)=1 and parameter[1][@type='android.os.Message']]"
		[Register ("clearMsg", "(Landroid/os/Message;)V", "GetClearMsg_Landroid_os_Message_Handler")]
		public virtual unsafe void ClearMsg (global::Android.OS.Message? msg)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (msg == null ? IntPtr.Zero : ((global::Java.Lang.Object) msg).Handle);
				// For a managed subclass this calls the Java method non-virtually, so
				// base.ClearMsg runs the Java code instead of looping back into the override; for
				// a plain SafeHandler it dispatches normally.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("clearMsg.(Landroid/os/Message;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (msg);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on Destroy; builds its delegate once and returns the
		/// cached one on later calls.
		/// </summary>
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Destroy);
			return cb_destroy;
		}

		/// <summary>
		/// Entry point from Java for destroy on a managed subclass; Java keeps ownership of the
		/// instance reference, hence DoNotTransfer.
		/// </summary>
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Utils.SafeHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Destroy ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='SafeHandler']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			try {
				// No arguments are passed, so the argument block is null; dispatch follows the
				// same subclass rule as ClearMsg.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("destroy.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='SafeHandler']/method[@name='setDebugMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDebugMode", "(Z)V", "")]
		public static unsafe void SetDebugMode (bool mode)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is sent as a JNI boolean to a Java static method, so no handler
				// instance is involved.
				__args [0] = new JniArgumentValue (mode);
				_members.StaticMethods.InvokeVoidMethod ("setDebugMode.(Z)V", __args);
			} finally {
			}
		}

		/// <summary>
		/// Keyed by the Java class path; every constructor and method above looks up its ID through
		/// this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/tuya/smart/android/common/utils/SafeHandler", typeof (SafeHandler));
	}
}
