/*
 * Wraps a Java object that implements the BLE Wi-Fi configuration interface, so managed code can
 * call its debug, scan and configuration methods through JNI. Calls go two ways. The public
 * methods look up a JNI method ID on the object's runtime class, pack their arguments into a
 * stack-allocated JValue array and call the Java method. The static n_ methods handle calls from
 * Java: each resolves the managed peer for the incoming handle and forwards to the matching
 * interface method, and the Get…Handler methods create and cache the delegates for them. The
 * constructor sets class_ref before any method ID lookup, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Sdk.Config.Ble.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='ITuyaBleWifiConfig']"
	[global::Android.Runtime.Register ("com/tuya/smart/sdk/config/ble/api/ITuyaBleWifiConfig", DoNotGenerateAcw=true)]
	internal class ITuyaBleWifiConfigInvoker : global::Java.Lang.Object, global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfig {
		/// <summary>
		/// Peer members keyed on the Java interface name; java_class_ref resolves the interface
		/// class from them, and Validate checks handles against that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/sdk/config/ble/api/ITuyaBleWifiConfig", typeof (ITuyaBleWifiConfigInvoker));

		/// <summary>
		/// Global reference to the concrete runtime class of the wrapped object, not to the
		/// interface, so method IDs resolve to that class's implementations. It stays valid from
		/// the constructor until Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete class held in class_ref rather than the interface class from
		/// _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Converts a raw handle into the interface type, with ownership set by transfer.
		/// </summary>
		public static global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfig GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ITuyaBleWifiConfig> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs while the base constructor's arguments are evaluated, so a handle whose object
			// does not implement the interface throws InvalidCastException before any wrapper is
			// set up.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tuya.smart.sdk.config.ble.api.ITuyaBleWifiConfig"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deleting the reference means a second Dispose skips
			// DeleteGlobalRef.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITuyaBleWifiConfigInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame, so it is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of debug(Z)V, created on first request and then
		/// reused.
		/// </summary>
		static Delegate cb_debug_Z;
#pragma warning disable 0169
		static Delegate GetDebug_ZHandler ()
		{
			if (cb_debug_Z == null)
				cb_debug_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Debug_Z);
			return cb_debug_Z;
		}

		/// <summary>
		/// Entry point for calls from Java: the handle stays owned by the Java caller
		/// (DoNotTransfer), and the call goes to whichever managed object is the peer of
		/// native__this.
		/// </summary>
		static void n_Debug_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Debug (p0);
		}
#pragma warning restore 0169

		IntPtr id_debug_Z;
		public unsafe void Debug (bool p0)
		{
			// Zero means the ID has not been looked up yet; after the first call each instance
			// reuses the ID it found on class_ref.
			if (id_debug_Z == IntPtr.Zero)
				id_debug_Z = JNIEnv.GetMethodID (class_ref, "debug", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// The bool is sent as a JNI jboolean in the single argument slot, matching the "(Z)V"
			// signature.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_debug_Z, __args);
		}

		static Delegate cb_startConfig_Lcom_tuya_smart_sdk_config_ble_api_bean_ConfigParams_Lcom_tuya_smart_sdk_config_ble_api_TuyaBleConfigListener_;
#pragma warning disable 0169
		static Delegate GetStartConfig_Lcom_tuya_smart_sdk_config_ble_api_bean_ConfigParams_Lcom_tuya_smart_sdk_config_ble_api_TuyaBleConfigListener_Handler ()
		{
			if (cb_startConfig_Lcom_tuya_smart_sdk_config_ble_api_bean_ConfigParams_Lcom_tuya_smart_sdk_config_ble_api_TuyaBleConfigListener_ == null)
				cb_startConfig_Lcom_tuya_smart_sdk_config_ble_api_bean_ConfigParams_Lcom_tuya_smart_sdk_config_ble_api_TuyaBleConfigListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StartConfig_Lcom_tuya_smart_sdk_config_ble_api_bean_ConfigParams_Lcom_tuya_smart_sdk_config_ble_api_TuyaBleConfigListener_);
			return cb_startConfig_Lcom_tuya_smart_sdk_config_ble_api_bean_ConfigParams_Lcom_tuya_smart_sdk_config_ble_api_TuyaBleConfigListener_;
		}

		static void n_StartConfig_Lcom_tuya_smart_sdk_config_ble_api_bean_ConfigParams_Lcom_tuya_smart_sdk_config_ble_api_TuyaBleConfigListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both object arguments stay owned by Java, and a null Java reference becomes a null
			// managed argument.
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParams? p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParams> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleConfigListener? p1 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleConfigListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StartConfig (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_startConfig_Lcom_tuya_smart_sdk_config_ble_api_bean_ConfigParams_Lcom_tuya_smart_sdk_config_ble_api_TuyaBleConfigListener_;
		public unsafe void StartConfig (global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParams? p0, global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleConfigListener? p1)
		{
			// Lazy lookup as in Debug, with the full JNI signature: one ConfigParams argument and
			// one listener argument, returning void.
			if (id_startConfig_Lcom_tuya_smart_sdk_config_ble_api_bean_ConfigParams_Lcom_tuya_smart_sdk_config_ble_api_TuyaBleConfigListener_ == IntPtr.Zero)
				id_startConfig_Lcom_tuya_smart_sdk_config_ble_api_bean_ConfigParams_Lcom_tuya_smart_sdk_config_ble_api_TuyaBleConfigListener_ = JNIEnv.GetMethodID (class_ref, "startConfig", "(Lcom/tuya/smart/sdk/config/ble/api/bean/ConfigParams;Lcom/tuya/smart/sdk/config/ble/api/TuyaBleConfigListener;)V");
			JValue* __args = stackalloc JValue [2];
			// A null managed argument is sent as a zero handle, which Java receives as null;
			// otherwise the wrapped Java object's handle is sent.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (Handle, id_startConfig_Lcom_tuya_smart_sdk_config_ble_api_bean_ConfigParams_Lcom_tuya_smart_sdk_config_ble_api_TuyaBleConfigListener_, __args);
		}

		static Delegate cb_startScan_ILcom_tuya_smart_sdk_config_ble_api_TuyaBleScanCallback_;
#pragma warning disable 0169
		static Delegate GetStartScan_ILcom_tuya_smart_sdk_config_ble_api_TuyaBleScanCallback_Handler ()
		{
			if (cb_startScan_ILcom_tuya_smart_sdk_config_ble_api_TuyaBleScanCallback_ == null)
				cb_startScan_ILcom_tuya_smart_sdk_config_ble_api_TuyaBleScanCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_StartScan_ILcom_tuya_smart_sdk_config_ble_api_TuyaBleScanCallback_);
			return cb_startScan_ILcom_tuya_smart_sdk_config_ble_api_TuyaBleScanCallback_;
		}

		static void n_StartScan_ILcom_tuya_smart_sdk_config_ble_api_TuyaBleScanCallback_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int arrives as a plain JNI int; only the callback needs a handle-to-peer
			// conversion.
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleScanCallback? p1 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleScanCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StartScan (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_startScan_ILcom_tuya_smart_sdk_config_ble_api_TuyaBleScanCallback_;
		public unsafe void StartScan (int p0, global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleScanCallback? p1)
		{
			if (id_startScan_ILcom_tuya_smart_sdk_config_ble_api_TuyaBleScanCallback_ == IntPtr.Zero)
				id_startScan_ILcom_tuya_smart_sdk_config_ble_api_TuyaBleScanCallback_ = JNIEnv.GetMethodID (class_ref, "startScan", "(ILcom/tuya/smart/sdk/config/ble/api/TuyaBleScanCallback;)V");
			JValue* __args = stackalloc JValue [2];
			// The int goes straight into the first slot and the callback handle, or zero for null,
			// into the second, matching "(ILcom/…/TuyaBleScanCallback;)V".
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (Handle, id_startScan_ILcom_tuya_smart_sdk_config_ble_api_TuyaBleScanCallback_, __args);
		}

		static Delegate cb_stopConfig_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStopConfig_Ljava_lang_String_Handler ()
		{
			if (cb_stopConfig_Ljava_lang_String_ == null)
				cb_stopConfig_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopConfig_Ljava_lang_String_);
			return cb_stopConfig_Ljava_lang_String_;
		}

		static void n_StopConfig_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string without taking ownership of its
			// reference.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.StopConfig (p0);
		}
#pragma warning restore 0169

		IntPtr id_stopConfig_Ljava_lang_String_;
		public unsafe void StopConfig (string? p0)
		{
			if (id_stopConfig_Ljava_lang_String_ == IntPtr.Zero)
				id_stopConfig_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "stopConfig", "(Ljava/lang/String;)V");
			// NewString creates a local Java string reference that exists only for this call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_stopConfig_Ljava_lang_String_, __args);
			// Frees the string reference once the Java method has returned.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_stopScan;
#pragma warning disable 0169
		static Delegate GetStopScanHandler ()
		{
			if (cb_stopScan == null)
				cb_stopScan = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopScan);
			return cb_stopScan;
		}

		static void n_StopScan (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StopScan ();
		}
#pragma warning restore 0169

		IntPtr id_stopScan;
		public void StopScan ()
		{
			if (id_stopScan == IntPtr.Zero)
				id_stopScan = JNIEnv.GetMethodID (class_ref, "stopScan", "()V");
			// The method takes no arguments, so the overload without an argument array is used.
			JNIEnv.CallVoidMethod (Handle, id_stopScan);
		}

	}
}
