/*
 * Lets managed code call a Java object that implements the hardware transfer-model interface
 * through JNI, and lets Java call back into a managed implementation of the same interface.
 * Construction first checks the Java object against the interface, then keeps a global reference
 * to its runtime class. Each public method looks up its Java method ID against that class on first
 * use, converts the arguments into JNI values, makes the call and releases the temporary local
 * references. The static n_ methods run the other way: Java invokes them, they wrap the raw
 * handles as managed objects and call the managed interface method. The static handler getters
 * supply these n_ methods as delegates, built once per type and then reused.
 */
using System;
using Android.Runtime;

namespace Com.Tuya.Sdk.Hardware.Model {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/interface[@name='ITransferModel']"
	[global::Android.Runtime.RegisterAttribute ("com/tuya/sdk/hardware/model/ITransferModel", DoNotGenerateAcw=true)]
	internal class ITransferModelInvoker : global::Java.Lang.Object, global::Com.Tuya.Sdk.Hardware.Model.ITransferModel {
		/// <summary>
		/// Ties the Java interface name to this managed type. Every instance shares it for class
		/// lookup and peer bookkeeping.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/hardware/model/ITransferModel", typeof (ITransferModelInvoker));

		static IntPtr java_class_ref {
			// Handle of the interface class itself. Validate uses it for the instance check, while
			// method lookups use class_ref instead.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, taken in the constructor
		/// and released in Dispose. Method IDs are resolved against it, so every id_ field below
		/// depends on it staying valid.
		/// </summary>
		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Returns the concrete runtime class captured at construction rather than the
			// interface class.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Tuya.Sdk.Hardware.Model.ITransferModel GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// The transfer value says whether the wrapper takes over the given reference or leaves
			// it with the caller.
			return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.ITransferModel> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor stores the handle, so a Java object that does not
			// implement the interface is rejected before any wrapper state exists. The exception
			// message names the object's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.tuya.sdk.hardware.model.ITransferModel"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference once and then zeroes it, so a second Dispose call
			// skips the delete and does not free it twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	#pragma warning disable 0169
		public ITransferModelInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid inside the current JNI
			// frame. It is promoted to a global one so later calls from other frames can still use
			// it. The local reference is then released so it does not take up a slot in the local
			// reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The static cb_ fields hold one delegate per Java method for the whole type. The id_
		/// fields are per instance, because each method ID is looked up against that instance's own
		/// class_ref.
		/// </summary>
		static Delegate cb_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_;
		IntPtr id_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_;
		static Delegate cb_deleteDev_Ljava_lang_String_;
		IntPtr id_deleteDev_Ljava_lang_String_;
		static Delegate cb_getDevId_Ljava_lang_String_;
		IntPtr id_getDevId_Ljava_lang_String_;
		static Delegate cb_queryDev;
		IntPtr id_queryDev;
		static Delegate cb_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
		IntPtr id_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
		static Delegate cb_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_;
		IntPtr id_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_;
		static Delegate cb_startService_Landroid_content_Context_;
		IntPtr id_startService_Landroid_content_Context_;
		static Delegate cb_stopService_Landroid_content_Context_;
		IntPtr id_stopService_Landroid_content_Context_;
		static Delegate cb_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
		IntPtr id_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
	#pragma warning restore 0169

		static Delegate GetControl_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_Handler ()
		{
			// Builds the delegate on the first request and returns the same one after that.
			// JNINativeWrapper wraps it so Java can invoke it as a native callback.
			if (cb_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_ == null)
				cb_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_Control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_);
			return cb_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_;
		}

		/// <summary>
		/// Called from Java. Every argument uses DoNotTransfer because the Java caller still owns
		/// those references.
		/// </summary>
		static void n_Control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Tuya.Sdk.Hardware.Model.ITransferModel __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.ITransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Tuya.Sdk.Hardware.Api.ITransferResultCallback p3 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITransferResultCallback> (native_p3, JniHandleOwnership.DoNotTransfer);
			// After the managed implementation returns, the byte array is copied back into the
			// Java array. Any changes it made to p2 then reach the Java caller. The copy is
			// skipped when Java passed no array.
			__this.Control (p0, p1, p2, p3);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}

		/// <summary>
		/// The JValue order must match the JNI signature string: String, int, byte[], callback,
		/// returning void. For example, a call with p1 = 3 puts the string handle in slot 0, 3 in
		/// slot 1, the array handle in slot 2 and the callback peer in slot 3.
		/// </summary>
		public unsafe void Control (string p0, int p1, byte[] p2, global::Com.Tuya.Sdk.Hardware.Api.ITransferResultCallback p3)
		{
			if (id_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_ == IntPtr.Zero)
				id_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_ = JNIEnv.GetMethodID (class_ref, "control", "(Ljava/lang/String;I[BLcom/tuya/sdk/hardware/api/ITransferResultCallback;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Copies the managed bytes into a new Java array and gets a local reference to it.
			// That reference has to be deleted once the call finishes.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			// If a byte array was given, whatever the Java method wrote into it is copied back
			// into p2 before the local array reference is freed. The caller's array therefore
			// reflects the Java side's changes.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate GetDeleteDev_Ljava_lang_String_Handler ()
		{
			if (cb_deleteDev_Ljava_lang_String_ == null)
				cb_deleteDev_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteDev_Ljava_lang_String_);
			return cb_deleteDev_Ljava_lang_String_;
		}

		static void n_DeleteDev_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Model.ITransferModel __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.ITransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The string is converted to a managed copy before the call, and the Java string
			// reference is left to its owner.
			__this.DeleteDev (p0);
		}

		public unsafe void DeleteDev (string p0)
		{
			if (id_deleteDev_Ljava_lang_String_ == IntPtr.Zero)
				id_deleteDev_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "deleteDev", "(Ljava/lang/String;)V");
			// The local string reference made here is freed right after the call, so repeated
			// calls do not pile up local references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_deleteDev_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate GetGetDevId_Ljava_lang_String_Handler ()
		{
			if (cb_getDevId_Ljava_lang_String_ == null)
				cb_getDevId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDevId_Ljava_lang_String_);
			return cb_getDevId_Ljava_lang_String_;
		}

		static IntPtr n_GetDevId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Model.ITransferModel __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.ITransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a new local JNI reference. Java receives it as the
			// method's return value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetDevId (p0));
			return __ret;
		}

		public unsafe global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean GetDevId (string p0)
		{
			if (id_getDevId_Ljava_lang_String_ == IntPtr.Zero)
				id_getDevId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getDevId", "(Ljava/lang/String;)Lcom/tuya/smart/android/hardware/bean/HgwBean;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The returned local reference is handed to the wrapper with TransferLocalRef, so the
			// wrapper now owns it and there is no separate delete for it. Only the argument string
			// is freed below.
			global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean __ret = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getDevId_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate GetQueryDevHandler ()
		{
			if (cb_queryDev == null)
				cb_queryDev = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_QueryDev);
			return cb_queryDev;
		}

		static IntPtr n_QueryDev (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Hardware.Model.ITransferModel __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.ITransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed list back into a Java list handle, because Java expects a
			// java.util.List reference as the return value.
			return JavaList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>.ToLocalJniHandle (__this.QueryDev ());
		}

		/// <summary>
		/// This method has no arguments, so it creates no temporary references and needs no unsafe
		/// argument buffer.
		/// </summary>
		public global::System.Collections.Generic.IList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> QueryDev ()
		{
			if (id_queryDev == IntPtr.Zero)
				id_queryDev = JNIEnv.GetMethodID (class_ref, "queryDev", "()Ljava/util/List;");
			// The Java list comes back as a local reference, which TransferLocalRef hands over to
			// the JavaList wrapper. Callers get that wrapper as an IList of HgwBean.
			return JavaList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>.FromJniHandle (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_queryDev), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler ()
		{
			if (cb_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ == null)
				cb_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_);
			return cb_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
		}

		static void n_RegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Model.ITransferModel __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.ITransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Java passes its own listener object here. The wrapper resolved from its handle is
			// what the managed implementation receives.
			__this.RegisterDevResponseListener (p0);
		}

		/// <summary>
		/// The listener is passed as its Java peer handle, with no temporary reference created.
		/// That means there is nothing to release after the call. The listener must be a Java-bound
		/// object for JValue to carry it.
		/// </summary>
		public unsafe void RegisterDevResponseListener (global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener p0)
		{
			if (id_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ == IntPtr.Zero)
				id_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ = JNIEnv.GetMethodID (class_ref, "registerDevResponseListener", "(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_, __args);
		}

		static Delegate GetRegisterHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_Handler ()
		{
			if (cb_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_ == null)
				cb_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_);
			return cb_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_;
		}

		static void n_RegisterHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Model.ITransferModel __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.ITransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Hardware.Api.IHardwareLogListener p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IHardwareLogListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterHardwareLogListener (p0);
		}

		/// <summary>
		/// Works the same way as the device-response registration: the listener's peer handle goes
		/// straight into the single argument slot. The call creates no local references.
		/// </summary>
		public unsafe void RegisterHardwareLogListener (global::Com.Tuya.Sdk.Hardware.Api.IHardwareLogListener p0)
		{
			if (id_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_ == IntPtr.Zero)
				id_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_ = JNIEnv.GetMethodID (class_ref, "registerHardwareLogListener", "(Lcom/tuya/sdk/hardware/api/IHardwareLogListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_, __args);
		}

		static Delegate GetStartService_Landroid_content_Context_Handler ()
		{
			if (cb_startService_Landroid_content_Context_ == null)
				cb_startService_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartService_Landroid_content_Context_);
			return cb_startService_Landroid_content_Context_;
		}

		static void n_StartService_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Model.ITransferModel __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.ITransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartService (p0);
		}

		/// <summary>
		/// The Android Context crosses as its existing peer handle. Its lifetime stays with the
		/// caller, and this method frees nothing.
		/// </summary>
		public unsafe void StartService (global::Android.Content.Context p0)
		{
			if (id_startService_Landroid_content_Context_ == IntPtr.Zero)
				id_startService_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "startService", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_startService_Landroid_content_Context_, __args);
		}

		static Delegate GetStopService_Landroid_content_Context_Handler ()
		{
			if (cb_stopService_Landroid_content_Context_ == null)
				cb_stopService_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopService_Landroid_content_Context_);
			return cb_stopService_Landroid_content_Context_;
		}

		static void n_StopService_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Model.ITransferModel __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.ITransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StopService (p0);
		}

		/// <summary>
		/// Mirrors StartService and uses the same one-argument Context signature. It does nothing
		/// of its own to check whether StartService was called first.
		/// </summary>
		public unsafe void StopService (global::Android.Content.Context p0)
		{
			if (id_stopService_Landroid_content_Context_ == IntPtr.Zero)
				id_stopService_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "stopService", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_stopService_Landroid_content_Context_, __args);
		}

		static Delegate GetUnRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler ()
		{
			if (cb_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ == null)
				cb_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_);
			return cb_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
		}

		static void n_UnRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Model.ITransferModel __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.ITransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnRegisterDevResponseListener (p0);
		}

		/// <summary>
		/// The listener is passed as its peer handle, just as in RegisterDevResponseListener. Which
		/// registration gets removed is decided entirely by the Java implementation.
		/// </summary>
		public unsafe void UnRegisterDevResponseListener (global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener p0)
		{
			if (id_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ == IntPtr.Zero)
				id_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ = JNIEnv.GetMethodID (class_ref, "unRegisterDevResponseListener", "(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_, __args);
		}

	}
}
