/*
 * Binds the Java service class com/tuya/smart/android/hardware/service/DevTransferService, an
 * Android Service, so managed code can create it, call it and override its instance methods. Each
 * virtual method copies its arguments into JNI form and calls the Java method by a
 * "name.signature" key through _members. In a finally block it then frees the local references it
 * made and keeps managed argument objects alive. For each overridable method, a static Get*Handler
 * builds and caches a delegate to an n_* connector. When Java calls that method on an instance
 * backed by a managed object, the connector finds the managed peer, converts the arguments and
 * calls the managed method. ControlByBinary also copies a byte array back in both directions so
 * changes to it are seen by the caller. CheckHgwVersion is static and has no handler, so it can
 * only be called, never overridden.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Hardware.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.hardware.service']/class[@name='DevTransferService']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/hardware/service/DevTransferService", DoNotGenerateAcw=true)]
	public partial class DevTransferService : global::Android.App.Service {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.smart.android.hardware.service']/class[@name='DevTransferService']/field[@name='SERVICE_VERSION']"
		[Register ("SERVICE_VERSION")]
		public const string ServiceVersion = (string) "2.5";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.smart.android.hardware.service']/class[@name='DevTransferService']/field[@name='TAG']"
		[Register ("TAG")]
		public const string Tag = (string) "DevTransferService";

		/// <summary>
		/// The Java class of DevTransferService itself. It is shared by all instances through
		/// _members, unlike the per-object class reference in the invoker.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Points at the Java class declared for this binding, not at the runtime class of a
		/// subclass instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java DevTransferService that already exists. The transfer
		/// argument decides who owns the passed reference.
		/// </summary>
		protected DevTransferService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.hardware.service']/class[@name='DevTransferService']/constructor[@name='DevTransferService' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DevTransferService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already attached to this peer. Creating
			// another one would leave two Java objects for one managed object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The Java instance is created for GetType(), so a managed subclass gets an
				// instance of its own Java type. SetHandle must run before FinishCreateInstance,
				// which completes construction on the now-attached instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for addDev, built on first request and then reused.
		/// </summary>
		static Delegate? cb_addDev_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddDev_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_Handler ()
		{
			if (cb_addDev_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ == null)
				cb_addDev_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddDev_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_);
			return cb_addDev_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point when Java calls addDev on a managed instance. Neither the HgwBean nor the
		/// string reference is owned here, so both are read with DoNotTransfer.
		/// </summary>
		static void n_AddDev_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gw, IntPtr native_localKey)
		{
			global::Com.Tuya.Smart.Android.Hardware.Service.DevTransferService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Service.DevTransferService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_gw, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_localKey, JniHandleOwnership.DoNotTransfer)!;
			__this.AddDev (p0, p1);
		}
#pragma warning restore 0169

		[Register ("addDev", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;Ljava/lang/String;)V", "GetAddDev_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_Handler")]
		public virtual unsafe void AddDev (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? gw, string? localKey)
		{
			// The Java copy of localKey is a local reference. The finally block deletes it even if
			// the call throws.
			IntPtr native_localKey = JNIEnv.NewString (localKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null gw is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (gw == null ? IntPtr.Zero : ((global::Java.Lang.Object) gw).Handle);
				__args [1] = new JniArgumentValue (native_localKey);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addDev.(Lcom/tuya/smart/android/hardware/bean/HgwBean;Ljava/lang/String;)V", this, __args);
			} finally {
				// Keeps gw's managed wrapper from being collected before the Java call that uses
				// its handle has finished.
				global::System.GC.KeepAlive (gw);
				JNIEnv.DeleteLocalRef (native_localKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware.service']/class[@name='DevTransferService']/method[@name='checkHgwVersion' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
		[Register ("checkHgwVersion", "(Ljava/lang/String;F)Z", "")]
		public static unsafe bool CheckHgwVersion (string? v1, float v2)
		{
			// Static call with no managed override: the string is copied to Java, the float is
			// passed as is, and the Java boolean result is returned. The temporary string
			// reference is freed in finally.
			IntPtr native_v1 = JNIEnv.NewString (v1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_v1);
				__args [1] = new JniArgumentValue (v2);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("checkHgwVersion.(Ljava/lang/String;F)Z", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_v1);
			}
		}

		static Delegate? cb_controlByBinary_Ljava_lang_String_IarrayB;
#pragma warning disable 0169
		static Delegate GetControlByBinary_Ljava_lang_String_IarrayBHandler ()
		{
			if (cb_controlByBinary_Ljava_lang_String_IarrayB == null)
				cb_controlByBinary_Ljava_lang_String_IarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, bool>) n_ControlByBinary_Ljava_lang_String_IarrayB);
			return cb_controlByBinary_Ljava_lang_String_IarrayB;
		}

		/// <summary>
		/// Runs when Java calls controlByBinary on a managed instance. The Java byte array is
		/// copied into a managed array for the call. Afterwards that managed array is copied back
		/// into the same Java array, so any bytes the managed override changed reach the Java
		/// caller. With a null array, p2 is null and nothing is copied back.
		/// </summary>
		static bool n_ControlByBinary_Ljava_lang_String_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_devId, int type, IntPtr native_data)
		{
			global::Com.Tuya.Smart.Android.Hardware.Service.DevTransferService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Service.DevTransferService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_devId, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.ControlByBinary (p0, type, p2);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_data);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("controlByBinary", "(Ljava/lang/String;I[B)Z", "GetControlByBinary_Ljava_lang_String_IarrayBHandler")]
		public virtual unsafe bool ControlByBinary (string? devId, int type, byte[]? data)
		{
			IntPtr native_devId = JNIEnv.NewString (devId);
			// A Java byte array holding a copy of data is made for the call. With a 4-byte data
			// array, the Java side gets a 4-element byte[].
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_devId);
				__args [1] = new JniArgumentValue (type);
				__args [2] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("controlByBinary.(Ljava/lang/String;I[B)Z", this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (data);
				JNIEnv.DeleteLocalRef (native_devId);
				// After the call, the Java array's contents are copied back into data, so changes
				// made by the Java method show up in the caller's array. With a null data array,
				// neither the copy-back nor the delete runs.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
			}
		}

		static Delegate? cb_deleteDev_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDeleteDev_Ljava_lang_String_Handler ()
		{
			if (cb_deleteDev_Ljava_lang_String_ == null)
				cb_deleteDev_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteDev_Ljava_lang_String_);
			return cb_deleteDev_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards Java's deleteDev to the managed DeleteDev after converting the device id string
		/// without taking its reference.
		/// </summary>
		static void n_DeleteDev_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_devId)
		{
			global::Com.Tuya.Smart.Android.Hardware.Service.DevTransferService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Service.DevTransferService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_devId, JniHandleOwnership.DoNotTransfer)!;
			__this.DeleteDev (p0);
		}
#pragma warning restore 0169

		[Register ("deleteDev", "(Ljava/lang/String;)V", "GetDeleteDev_Ljava_lang_String_Handler")]
		public virtual unsafe void DeleteDev (string? devId)
		{
			// The device id is copied to a Java string for the call and deleted in finally.
			IntPtr native_devId = JNIEnv.NewString (devId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_devId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("deleteDev.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_devId);
			}
		}

		static Delegate? cb_hardwareLog_ILjava_lang_String_II;
#pragma warning disable 0169
		static Delegate GetHardwareLog_ILjava_lang_String_IIHandler ()
		{
			if (cb_hardwareLog_ILjava_lang_String_II == null)
				cb_hardwareLog_ILjava_lang_String_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int, int>) n_HardwareLog_ILjava_lang_String_II);
			return cb_hardwareLog_ILjava_lang_String_II;
		}

		/// <summary>
		/// The three int arguments pass through unchanged; only the device id string needs
		/// converting before the managed HardwareLog is called.
		/// </summary>
		static void n_HardwareLog_ILjava_lang_String_II (IntPtr jnienv, IntPtr native__this, int logType, IntPtr native_devId, int errorCode, int frameType)
		{
			global::Com.Tuya.Smart.Android.Hardware.Service.DevTransferService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Service.DevTransferService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_devId, JniHandleOwnership.DoNotTransfer)!;
			__this.HardwareLog (logType, p1, errorCode, frameType);
		}
#pragma warning restore 0169

		[Register ("hardwareLog", "(ILjava/lang/String;II)V", "GetHardwareLog_ILjava_lang_String_IIHandler")]
		public virtual unsafe void HardwareLog (int logType, string? devId, int errorCode, int frameType)
		{
			IntPtr native_devId = JNIEnv.NewString (devId);
			try {
				// Argument order must match the signature (ILjava/lang/String;II)V: logType,
				// devId, errorCode, frameType.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (logType);
				__args [1] = new JniArgumentValue (native_devId);
				__args [2] = new JniArgumentValue (errorCode);
				__args [3] = new JniArgumentValue (frameType);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("hardwareLog.(ILjava/lang/String;II)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_devId);
			}
		}

		static Delegate? cb_onBind_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetOnBind_Landroid_content_Intent_Handler ()
		{
			if (cb_onBind_Landroid_content_Intent_ == null)
				cb_onBind_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnBind_Landroid_content_Intent_);
			return cb_onBind_Landroid_content_Intent_;
		}

		/// <summary>
		/// Java calls onBind through here when the managed side overrides OnBind. The returned
		/// managed binder is handed back to Java as a new local reference.
		/// </summary>
		static IntPtr n_OnBind_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
		{
			global::Com.Tuya.Smart.Android.Hardware.Service.DevTransferService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Service.DevTransferService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Intent? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnBind (p0));
			return __ret;
		}
#pragma warning restore 0169

		[Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler")]
		public override unsafe global::Android.OS.IBinder? OnBind (global::Android.Content.Intent? intent)
		{
			// Key of the form "name.signature" that _members uses to find the Java onBind method.
			const string __id = "onBind.(Landroid/content/Intent;)Landroid/os/IBinder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned object reference is taken over (TransferLocalRef) and wrapped as a
				// managed IBinder for the caller.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the intent's managed wrapper alive until the Java call that reads its
				// handle has returned.
				global::System.GC.KeepAlive (intent);
			}
		}

		/// <summary>
		/// Holds the Java class name and managed type that every JNI call and handle lookup in this
		/// class depends on.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/android/hardware/service/DevTransferService", typeof (DevTransferService));
	}
}
