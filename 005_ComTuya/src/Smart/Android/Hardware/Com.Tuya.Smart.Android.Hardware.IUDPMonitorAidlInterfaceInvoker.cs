/*
 * Wraps a Java object that implements IUDPMonitorAidlInterface so managed code can call it, and
 * carries the connectors Java uses to call managed implementations. For calls out to Java, each
 * member looks up its JNI method ID on first use, against the wrapped object's own class. It then
 * invokes the method through JNIEnv and frees any local references it made for arguments. For
 * calls in from Java, a static Get*Handler builds and caches a delegate to an n_* function. That
 * function finds the managed peer for the Java "this" and forwards the converted arguments. The
 * constructor must succeed, setting class_ref, before any member runs; Dispose releases class_ref.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Hardware {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPMonitorAidlInterface']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/hardware/IUDPMonitorAidlInterface", DoNotGenerateAcw=true)]
	internal class IUDPMonitorAidlInterfaceInvoker : global::Java.Lang.Object, global::Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterface {
		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object, not to the interface
		/// class. Every cached method ID is looked up against it, so it must stay valid until
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface's own Java class, taken from _members. Validate checks incoming handles
		/// against it.
		/// </summary>
		static IntPtr java_class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		/// <summary>
		/// Reports the object's concrete class (class_ref) rather than the static interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get => class_ref;
		}

		protected override global::System.Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		/// <summary>
		/// Returns the managed peer for a JNI handle. The transfer argument decides whether the
		/// passed reference is taken over or left with the caller.
		/// </summary>
		public static new global::Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterface> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, so a handle that does not implement the
		/// interface is rejected before the base object takes ownership of it. The error text names
		/// the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tuya.smart.android.hardware.IUDPMonitorAidlInterface"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting it makes a second Dispose skip the delete instead of
		/// freeing the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is only valid in the current JNI frame. It
		/// is promoted to a global reference so the class outlives the call, and the local one is
		/// then freed.
		/// </summary>
		public IUDPMonitorAidlInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Built on first request by GetGetAppIdHandler and shared by all instances afterwards.
		/// </summary>
		static Delegate cb_getAppId;
#pragma warning disable 0169
		static Delegate GetGetAppIdHandler ()
		{
			if (cb_getAppId == null)
				cb_getAppId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppId);
			return cb_getAppId;
		}

		/// <summary>
		/// Entry point when Java calls getAppId on a managed implementation. The Java "this"
		/// reference is not owned here, hence DoNotTransfer. The managed string is returned to Java
		/// as a new local string reference.
		/// </summary>
		static IntPtr n_GetAppId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.AppId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first AppId read, after which the looked-up method ID is reused for this
		/// instance.
		/// </summary>
		IntPtr id_getAppId;
		public string AppId {
			get {
				if (id_getAppId == IntPtr.Zero)
					id_getAppId = JNIEnv.GetMethodID (class_ref, "getAppId", "()Ljava/lang/String;");
				// TransferLocalRef frees the local string reference returned by the call once it
				// has been converted to a managed string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_closeService;
#pragma warning disable 0169
		static Delegate GetCloseServiceHandler ()
		{
			if (cb_closeService == null)
				cb_closeService = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseService);
			return cb_closeService;
		}

		static void n_CloseService (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CloseService ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the closeService method ID, filled on first call.
		/// </summary>
		IntPtr id_closeService;
		public void CloseService ()
		{
			if (id_closeService == IntPtr.Zero)
				id_closeService = JNIEnv.GetMethodID (class_ref, "closeService", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_closeService);
		}

		static Delegate cb_onConfigResult_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnConfigResult_Ljava_lang_String_Handler ()
		{
			if (cb_onConfigResult_Ljava_lang_String_ == null)
				cb_onConfigResult_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnConfigResult_Ljava_lang_String_);
			return cb_onConfigResult_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument without taking its reference, since the JNI caller
		/// still owns it. It then forwards to the managed OnConfigResult.
		/// </summary>
		static void n_OnConfigResult_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnConfigResult (p0);
		}
#pragma warning restore 0169

		IntPtr id_onConfigResult_Ljava_lang_String_;
		public unsafe void OnConfigResult (string p0)
		{
			if (id_onConfigResult_Ljava_lang_String_ == IntPtr.Zero)
				id_onConfigResult_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onConfigResult", "(Ljava/lang/String;)V");
			// A Java copy of p0 is made as a local reference. It is passed as the single argument
			// and freed right after the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_onConfigResult_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_update_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetUpdate_Ljava_util_List_Handler ()
		{
			if (cb_update_Ljava_util_List_ == null)
				cb_update_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Update_Ljava_util_List_);
			return cb_update_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps the incoming java.util.List as a JavaList of HgwBean without taking ownership, so
		/// the managed Update sees the same Java list rather than a copy.
		/// </summary>
		static void n_Update_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.JavaList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Update (p0);
		}
#pragma warning restore 0169

		IntPtr id_update_Ljava_util_List_;
		public unsafe void Update (global::System.Collections.Generic.IList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>? p0)
		{
			if (id_update_Ljava_util_List_ == IntPtr.Zero)
				id_update_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "update", "(Ljava/util/List;)V");
			// Converts the managed list into a Java list local reference for the call. That
			// reference is deleted once the Java method returns.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_update_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local reference to the binder that the managed AsBinder returned.
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		public global::Android.OS.IBinder? AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// The object reference returned by asBinder is taken over (TransferLocalRef) and
			// wrapped as a managed IBinder.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Single shared description of the Java interface type. Every instance uses it for
		/// JniPeerMembers, ThresholdType and the class handle used in Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/android/hardware/IUDPMonitorAidlInterface", typeof (IUDPMonitorAidlInterfaceInvoker));
	}
}
