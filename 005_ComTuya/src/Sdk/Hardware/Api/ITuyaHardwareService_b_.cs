/*
 * Wraps a Java object that implements the hardware service interface so managed code can call it
 * through JNI, and also supplies static entry points through which Java can call a managed
 * implementation of the same interface. Each outward method looks up its Java method ID against
 * class_ref the first time it runs, then reuses it. It turns strings and arrays into temporary
 * local references, calls the Java method and frees those references. Each inward path pairs a
 * cached delegate getter with an n_ method that turns raw JNI handles back into managed objects
 * and forwards the call. Every call depends on class_ref and the object's handle, both set up by
 * the constructor and cleared by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Tuya.Sdk.Hardware.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']"
	[Register ("com/tuya/sdk/hardware/api/ITuyaHardwareService", DoNotGenerateAcw=true)]
	internal class ITuyaHardwareServiceInvoker : global::Java.Lang.Object, global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService {

		/// <summary>
		/// Peer-member cache keyed by the Java interface name; it is shared by all instances and
		/// backs both JniPeerMembers and java_class_ref.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/hardware/api/ITuyaHardwareService", typeof (ITuyaHardwareServiceInvoker));

		/// <summary>
		/// Handle of the interface class itself, not of any implementing class; Validate uses it to
		/// check that an incoming handle implements the interface.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the runtime the shared member cache so its own lookups resolve against the
		/// interface's Java type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance runtime class of the wrapped object rather than the interface
		/// class, so threshold checks see the concrete Java type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type recorded in the member cache, which is this wrapper type as passed to
		/// the XAPeerMembers constructor.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class, owned by this instance. It
		/// is created in the constructor, used by every GetMethodID call, and deleted in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Gets a managed wrapper for a raw handle; the transfer value says whether the wrapper
		/// takes over the caller's reference or leaves it to the caller.
		/// </summary>
		public static global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle of the wrong Java type is
		/// rejected before any wrapper state exists. The exception message names the handle's
		/// actual Java class and the expected interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// JNI instance check against the interface class; a handle whose class does not
			// implement the interface fails here.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tuya.sdk.hardware.api.ITuyaHardwareService"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base object gives up its own handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check makes a second Dispose skip the delete, because the field is reset
			// right after the first release.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Resetting to zero keeps a later Dispose from deleting the same global reference
			// twice.
			this.class_ref = IntPtr.Zero;
			// Runs last, so the base wrapper still holds its handle while class_ref is being
			// released.
			base.Dispose (disposing);
		}

		/// <summary>
		/// The base constructor has already validated and stored the handle, so Handle can be read
		/// here to find the object's class.
		/// </summary>
		public ITuyaHardwareServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only within the current
			// native frame, so it cannot be stored as is.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Promotes the class to a global reference so that it outlives this call and can back
			// every later method-ID lookup.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists; deleting it
			// keeps the JNI local table from growing.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the native-callable delegate of the one-argument addHgw; a static field
		/// keeps the delegate reachable for as long as the type is loaded.
		/// </summary>
		static Delegate cb_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the same instance afterwards.
		/// CreateDelegate wraps n_AddHgw so that it can be handed to native registration.
		/// </summary>
		static Delegate GetAddHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler ()
		{
			if (cb_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_ == null)
				cb_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_);
			return cb_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
		}

		/// <summary>
		/// Inward entry point. jnienv and native__this come from the JNI caller; both the target
		/// and the argument are looked up with DoNotTransfer, so the caller keeps ownership of its
		/// local references.
		/// </summary>
		static void n_AddHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddHgw (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the one-argument addHgw, cached per instance; IntPtr.Zero means it has not
		/// been looked up yet.
		/// </summary>
		IntPtr id_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='addHgw' and count(parameter)=1 and parameter[1][@type='com.tuya.smart.android.hardware.bean.HgwBean']]"
		public unsafe void AddHgw (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0)
		{
			// The lookup happens once per instance. The signature means one HgwBean argument and a
			// void return, and it must match the Java declaration exactly or the lookup fails.
			if (id_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_ == IntPtr.Zero)
				id_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_ = JNIEnv.GetMethodID (class_ref, "addHgw", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V");
			// The argument block lives on the stack for this call only, so nothing needs to be
			// freed afterwards.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Calls through the wrapped object's handle; the ID found against class_ref dispatches
			// to the concrete Java implementation.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_, __args);
		}

		/// <summary>
		/// Delegate cache for the addHgw overload that also takes a string, kept apart from the
		/// one-argument cache because the JNI signatures differ.
		/// </summary>
		static Delegate cb_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_Handler ()
		{
			if (cb_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ == null)
				cb_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_);
			return cb_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_;
		}

		/// <summary>
		/// Inward path for the two-argument addHgw. The JNI string is copied into a managed string
		/// before the call, so the managed implementation never sees the raw handle.
		/// </summary>
		static void n_AddHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetString with DoNotTransfer reads the Java string but leaves its local reference to
			// the JNI caller.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AddHgw (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate ID field for the two-argument overload; the two overloads share a Java name, so
		/// only the signature tells them apart.
		/// </summary>
		IntPtr id_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='addHgw' and count(parameter)=2 and parameter[1][@type='com.tuya.smart.android.hardware.bean.HgwBean'] and parameter[2][@type='java.lang.String']]"
		public unsafe void AddHgw (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0, string p1)
		{
			// The signature is HgwBean then String, with a void return; the order must match the
			// __args slots filled below.
			if (id_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ == IntPtr.Zero)
				id_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addHgw", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;Ljava/lang/String;)V");
			// NewString creates a Java string as a local reference that this method owns, so it is
			// deleted after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_, __args);
			// Frees the temporary string once the Java method has returned. Without this, repeated
			// calls on one thread would fill the JNI local reference table.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for control, whose native shape adds an int and two handles to the usual
		/// environment and target pointers.
		/// </summary>
		static Delegate cb_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_;
#pragma warning disable 0169
		static Delegate GetControl_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_Handler ()
		{
			if (cb_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_ == null)
				cb_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_Control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_);
			return cb_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_;
		}

		/// <summary>
		/// Inward path for control. The byte array is copied into a new managed array for the call,
		/// then copied back so that the Java caller sees any writes the managed implementation
		/// made.
		/// </summary>
		static void n_Control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte[] into a managed byte[]. A null handle yields null
			// here, which the check below relies on.
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The callback is wrapped without ownership transfer; the implementation receives it
			// as the managed interface type.
			global::Com.Tuya.Sdk.Hardware.Api.ITransferResultCallback p3 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITransferResultCallback> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.Control (p0, p1, p2, p3);
			// Copies the managed array back into the Java array. For example, if Java passes the
			// bytes 1,2,3 and the implementation sets element 0 to 7, Java then sees 7,2,3. A null
			// array is skipped.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for control, found once against class_ref.
		/// </summary>
		IntPtr id_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='control' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.tuya.sdk.hardware.api.ITransferResultCallback']]"
		public unsafe void Control (string p0, int p1, byte[] p2, global::Com.Tuya.Sdk.Hardware.Api.ITransferResultCallback p3)
		{
			// The signature reads String, int, byte[], the callback interface, then a void return;
			// the __args slots below follow the same order.
			if (id_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_ == IntPtr.Zero)
				id_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_ = JNIEnv.GetMethodID (class_ref, "control", "(Ljava/lang/String;I[BLcom/tuya/sdk/hardware/api/ITransferResultCallback;)V");
			// Temporary Java string owned by this method and deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// NewArray copies the managed bytes into a new Java byte[] local reference; the Java
			// side works on that copy, not on p2 itself.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			// The int travels by value, with no reference to manage.
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			// The callback goes as its Java peer handle, so the Java service can call it later.
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_, __args);
			// The string handle is freed as soon as the call returns.
			JNIEnv.DeleteLocalRef (native_p0);
			// The Java array is copied back into p2 before its reference is freed, so writes made
			// by the Java side reach the caller's array. For example, with a 2-byte array, if Java
			// overwrites index 1, p2[1] holds the new value afterwards.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for deleteDev, which takes a single string.
		/// </summary>
		static Delegate cb_deleteDev_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDeleteDev_Ljava_lang_String_Handler ()
		{
			if (cb_deleteDev_Ljava_lang_String_ == null)
				cb_deleteDev_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteDev_Ljava_lang_String_);
			return cb_deleteDev_Ljava_lang_String_;
		}

		/// <summary>
		/// Inward deleteDev: the string is read without ownership transfer and passed straight
		/// through.
		/// </summary>
		static void n_DeleteDev_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteDev (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for deleteDev; zero until the first call.
		/// </summary>
		IntPtr id_deleteDev_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='deleteDev' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe void DeleteDev (string p0)
		{
			// The signature is one String and a void return.
			if (id_deleteDev_Ljava_lang_String_ == IntPtr.Zero)
				id_deleteDev_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "deleteDev", "(Ljava/lang/String;)V");
			// Local Java string owned here and released after the Java call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_deleteDev_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for getDevId. Its delegate is a Func, because the native side must return
		/// an object handle.
		/// </summary>
		static Delegate cb_getDevId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetDevId_Ljava_lang_String_Handler ()
		{
			if (cb_getDevId_Ljava_lang_String_ == null)
				cb_getDevId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDevId_Ljava_lang_String_);
			return cb_getDevId_Ljava_lang_String_;
		}

		/// <summary>
		/// Inward getDevId: the managed result is turned into a new local JNI handle, which is what
		/// the Java caller receives as the return value; a null result becomes a null handle.
		/// </summary>
		static IntPtr n_GetDevId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates the reference the JNI return expects; the managed wrapper
			// keeps its own reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetDevId (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getDevId, looked up on first use.
		/// </summary>
		IntPtr id_getDevId_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='getDevId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean GetDevId (string p0)
		{
			// The signature takes a String and returns an HgwBean object, so CallObjectMethod is
			// used below instead of CallVoidMethod.
			if (id_getDevId_Ljava_lang_String_ == IntPtr.Zero)
				id_getDevId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getDevId", "(Ljava/lang/String;)Lcom/tuya/smart/android/hardware/bean/HgwBean;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// TransferLocalRef hands the returned local reference to the new wrapper, so the
			// result needs no separate DeleteLocalRef. A null Java result gives a null HgwBean.
			global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean __ret = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getDevId_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// Only the argument string is freed here; the result reference already belongs to
			// __ret.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for justStopService, which takes an Android Context.
		/// </summary>
		static Delegate cb_justStopService_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetJustStopService_Landroid_content_Context_Handler ()
		{
			if (cb_justStopService_Landroid_content_Context_ == null)
				cb_justStopService_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_JustStopService_Landroid_content_Context_);
			return cb_justStopService_Landroid_content_Context_;
		}

		/// <summary>
		/// Inward justStopService: the Context handle is wrapped without ownership transfer and
		/// forwarded.
		/// </summary>
		static void n_JustStopService_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.JustStopService (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for justStopService.
		/// </summary>
		IntPtr id_justStopService_Landroid_content_Context_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='justStopService' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		public unsafe void JustStopService (global::Android.Content.Context p0)
		{
			// The signature is one android.content.Context and a void return; the Context is
			// passed as its Java handle with no temporary reference to free.
			if (id_justStopService_Landroid_content_Context_ == IntPtr.Zero)
				id_justStopService_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "justStopService", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_justStopService_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Delegate cache for queryDev, which has no arguments and returns a list handle.
		/// </summary>
		static Delegate cb_queryDev;
#pragma warning disable 0169
		static Delegate GetQueryDevHandler ()
		{
			if (cb_queryDev == null)
				cb_queryDev = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_QueryDev);
			return cb_queryDev;
		}

		/// <summary>
		/// Inward queryDev: the managed list is turned into a local Java list handle that becomes
		/// the JNI return value.
		/// </summary>
		static IntPtr n_QueryDev (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList handles the list conversion so that the Java caller receives a
			// java.util.List of HgwBean elements.
			return global::Android.Runtime.JavaList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>.ToLocalJniHandle (__this.QueryDev ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for queryDev.
		/// </summary>
		IntPtr id_queryDev;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='queryDev' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> QueryDev ()
		{
			// The signature has no parameters and returns java.util.List; the element type is not
			// part of the JNI signature and is applied only on the managed side.
			if (id_queryDev == IntPtr.Zero)
				id_queryDev = JNIEnv.GetMethodID (class_ref, "queryDev", "()Ljava/util/List;");
			// FromJniHandle takes ownership of the returned local reference through
			// TransferLocalRef and exposes it as an IList of HgwBean, so no reference is freed
			// here.
			return global::Android.Runtime.JavaList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_queryDev), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for registering a device-configuration listener.
		/// </summary>
		static Delegate cb_registerDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_;
#pragma warning disable 0169
		static Delegate GetRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_Handler ()
		{
			if (cb_registerDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ == null)
				cb_registerDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_);
			return cb_registerDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_;
		}

		/// <summary>
		/// Inward registration: the listener handle is wrapped as the managed listener interface
		/// without taking ownership.
		/// </summary>
		static void n_RegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterDevConfigListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for registerDevConfigListener, separate from the unregister ID further down.
		/// </summary>
		IntPtr id_registerDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='registerDevConfigListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevConfigResultListener']]"
		public unsafe void RegisterDevConfigListener (global::Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener p0)
		{
			// The signature is one IDevConfigResultListener and a void return; the listener is
			// passed as its Java peer handle.
			if (id_registerDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ == IntPtr.Zero)
				id_registerDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ = JNIEnv.GetMethodID (class_ref, "registerDevConfigListener", "(Lcom/tuya/sdk/hardware/api/IDevConfigResultListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_registerDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_, __args);
		}

		/// <summary>
		/// Delegate cache for registering a device-find listener.
		/// </summary>
		static Delegate cb_registerDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_;
#pragma warning disable 0169
		static Delegate GetRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_Handler ()
		{
			if (cb_registerDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ == null)
				cb_registerDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_);
			return cb_registerDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_;
		}

		/// <summary>
		/// Inward find-listener registration, with the same ownership rule as the other listener
		/// entry points.
		/// </summary>
		static void n_RegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterDevFindListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for registerDevFindListener.
		/// </summary>
		IntPtr id_registerDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='registerDevFindListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevFindListener']]"
		public unsafe void RegisterDevFindListener (global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener p0)
		{
			// The signature's only parameter is IDevFindListener; passing another listener type
			// would not match it.
			if (id_registerDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ == IntPtr.Zero)
				id_registerDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ = JNIEnv.GetMethodID (class_ref, "registerDevFindListener", "(Lcom/tuya/sdk/hardware/api/IDevFindListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_registerDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_, __args);
		}

		/// <summary>
		/// Delegate cache for registering a device-response listener.
		/// </summary>
		static Delegate cb_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
#pragma warning disable 0169
		static Delegate GetRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler ()
		{
			if (cb_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ == null)
				cb_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_);
			return cb_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
		}

		/// <summary>
		/// Inward response-listener registration: it wraps the handle and forwards it unchanged.
		/// </summary>
		static void n_RegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterDevResponseListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for registerDevResponseListener.
		/// </summary>
		IntPtr id_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='registerDevResponseListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevResponseListener']]"
		public unsafe void RegisterDevResponseListener (global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener p0)
		{
			// The signature is one IDevResponseListener and a void return.
			if (id_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ == IntPtr.Zero)
				id_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ = JNIEnv.GetMethodID (class_ref, "registerDevResponseListener", "(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_, __args);
		}

		/// <summary>
		/// Delegate cache for registering a hardware log listener.
		/// </summary>
		static Delegate cb_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_;
#pragma warning disable 0169
		static Delegate GetRegisterHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_Handler ()
		{
			if (cb_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_ == null)
				cb_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_);
			return cb_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_;
		}

		/// <summary>
		/// Inward log-listener registration; the listener reference stays owned by the JNI caller.
		/// </summary>
		static void n_RegisterHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Hardware.Api.IHardwareLogListener p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IHardwareLogListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterHardwareLogListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for registerHardwareLogListener.
		/// </summary>
		IntPtr id_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='registerHardwareLogListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IHardwareLogListener']]"
		public unsafe void RegisterHardwareLogListener (global::Com.Tuya.Sdk.Hardware.Api.IHardwareLogListener p0)
		{
			// The signature's parameter is IHardwareLogListener. The shown code has no matching
			// unregister method for this listener type.
			if (id_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_ == IntPtr.Zero)
				id_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_ = JNIEnv.GetMethodID (class_ref, "registerHardwareLogListener", "(Lcom/tuya/sdk/hardware/api/IHardwareLogListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_, __args);
		}

		/// <summary>
		/// Delegate cache for registering a TCP service status listener.
		/// </summary>
		static Delegate cb_registerTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_;
#pragma warning disable 0169
		static Delegate GetRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_Handler ()
		{
			if (cb_registerTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ == null)
				cb_registerTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_);
			return cb_registerTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_;
		}

		/// <summary>
		/// Inward status-listener registration, forwarding an IServiceStatusListener.
		/// </summary>
		static void n_RegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterTCPServiceStatusListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for registerTCPServiceStatusListener.
		/// </summary>
		IntPtr id_registerTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='registerTCPServiceStatusListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IServiceStatusListener']]"
		public unsafe void RegisterTCPServiceStatusListener (global::Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener p0)
		{
			// The signature's parameter is IServiceStatusListener; the unregister counterpart
			// below uses the same parameter type.
			if (id_registerTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ == IntPtr.Zero)
				id_registerTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ = JNIEnv.GetMethodID (class_ref, "registerTCPServiceStatusListener", "(Lcom/tuya/sdk/hardware/api/IServiceStatusListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_registerTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_, __args);
		}

		/// <summary>
		/// Delegate cache for removeHgwFromMonitorService, which takes a string.
		/// </summary>
		static Delegate cb_removeHgwFromMonitorService_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveHgwFromMonitorService_Ljava_lang_String_Handler ()
		{
			if (cb_removeHgwFromMonitorService_Ljava_lang_String_ == null)
				cb_removeHgwFromMonitorService_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveHgwFromMonitorService_Ljava_lang_String_);
			return cb_removeHgwFromMonitorService_Ljava_lang_String_;
		}

		/// <summary>
		/// Inward path: copies the string argument into a managed string and forwards it.
		/// </summary>
		static void n_RemoveHgwFromMonitorService_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveHgwFromMonitorService (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for removeHgwFromMonitorService.
		/// </summary>
		IntPtr id_removeHgwFromMonitorService_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='removeHgwFromMonitorService' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe void RemoveHgwFromMonitorService (string p0)
		{
			// The signature is one String and a void return.
			if (id_removeHgwFromMonitorService_Ljava_lang_String_ == IntPtr.Zero)
				id_removeHgwFromMonitorService_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeHgwFromMonitorService", "(Ljava/lang/String;)V");
			// Temporary Java string, freed right after the call returns, following the same
			// pattern as deleteDev.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_removeHgwFromMonitorService_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for startService.
		/// </summary>
		static Delegate cb_startService_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetStartService_Landroid_content_Context_Handler ()
		{
			if (cb_startService_Landroid_content_Context_ == null)
				cb_startService_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartService_Landroid_content_Context_);
			return cb_startService_Landroid_content_Context_;
		}

		/// <summary>
		/// Inward startService: wraps the Context without ownership transfer.
		/// </summary>
		static void n_StartService_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartService (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for startService.
		/// </summary>
		IntPtr id_startService_Landroid_content_Context_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='startService' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		public unsafe void StartService (global::Android.Content.Context p0)
		{
			// The signature takes android.content.Context; the Context goes as its handle, so
			// there is nothing to free afterwards.
			if (id_startService_Landroid_content_Context_ == IntPtr.Zero)
				id_startService_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "startService", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_startService_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Delegate cache for stopService, a different Java method from justStopService despite the
		/// identical parameter list.
		/// </summary>
		static Delegate cb_stopService_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetStopService_Landroid_content_Context_Handler ()
		{
			if (cb_stopService_Landroid_content_Context_ == null)
				cb_stopService_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopService_Landroid_content_Context_);
			return cb_stopService_Landroid_content_Context_;
		}

		/// <summary>
		/// Inward stopService: wraps the Context and forwards it.
		/// </summary>
		static void n_StopService_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StopService (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for stopService, separate from the justStopService ID.
		/// </summary>
		IntPtr id_stopService_Landroid_content_Context_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='stopService' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		public unsafe void StopService (global::Android.Content.Context p0)
		{
			// The signature is one Context and a void return; the ID is found by the name
			// stopService, so it never resolves to justStopService.
			if (id_stopService_Landroid_content_Context_ == IntPtr.Zero)
				id_stopService_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "stopService", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_stopService_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Delegate cache for unregistering a device-configuration listener.
		/// </summary>
		static Delegate cb_unRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_;
#pragma warning disable 0169
		static Delegate GetUnRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_Handler ()
		{
			if (cb_unRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ == null)
				cb_unRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_);
			return cb_unRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_;
		}

		/// <summary>
		/// Inward unregistration, the mirror of the register path with the same listener type.
		/// </summary>
		static void n_UnRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnRegisterDevConfigListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for unRegisterDevConfigListener.
		/// </summary>
		IntPtr id_unRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='unRegisterDevConfigListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevConfigResultListener']]"
		public unsafe void UnRegisterDevConfigListener (global::Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener p0)
		{
			// The signature matches registerDevConfigListener's parameter type; the listener is
			// passed as its Java peer handle.
			if (id_unRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ == IntPtr.Zero)
				id_unRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ = JNIEnv.GetMethodID (class_ref, "unRegisterDevConfigListener", "(Lcom/tuya/sdk/hardware/api/IDevConfigResultListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_unRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_, __args);
		}

		/// <summary>
		/// Delegate cache for unregistering a device-find listener.
		/// </summary>
		static Delegate cb_unRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_;
#pragma warning disable 0169
		static Delegate GetUnRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_Handler ()
		{
			if (cb_unRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ == null)
				cb_unRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_);
			return cb_unRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_;
		}

		/// <summary>
		/// Inward find-listener unregistration.
		/// </summary>
		static void n_UnRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnRegisterDevFindListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for unRegisterDevFindListener.
		/// </summary>
		IntPtr id_unRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='unRegisterDevFindListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevFindListener']]"
		public unsafe void UnRegisterDevFindListener (global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener p0)
		{
			// The signature's parameter is IDevFindListener, the same type used at registration.
			if (id_unRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ == IntPtr.Zero)
				id_unRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ = JNIEnv.GetMethodID (class_ref, "unRegisterDevFindListener", "(Lcom/tuya/sdk/hardware/api/IDevFindListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_unRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_, __args);
		}

		/// <summary>
		/// Delegate cache for unregistering a device-response listener.
		/// </summary>
		static Delegate cb_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
#pragma warning disable 0169
		static Delegate GetUnRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler ()
		{
			if (cb_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ == null)
				cb_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_);
			return cb_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
		}

		/// <summary>
		/// Inward response-listener unregistration.
		/// </summary>
		static void n_UnRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnRegisterDevResponseListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for unRegisterDevResponseListener.
		/// </summary>
		IntPtr id_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='unRegisterDevResponseListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevResponseListener']]"
		public unsafe void UnRegisterDevResponseListener (global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener p0)
		{
			// The signature's parameter is IDevResponseListener, with a void return.
			if (id_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ == IntPtr.Zero)
				id_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ = JNIEnv.GetMethodID (class_ref, "unRegisterDevResponseListener", "(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_, __args);
		}

		/// <summary>
		/// Delegate cache for unregistering a TCP service status listener.
		/// </summary>
		static Delegate cb_unRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_;
#pragma warning disable 0169
		static Delegate GetUnRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_Handler ()
		{
			if (cb_unRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ == null)
				cb_unRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_);
			return cb_unRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_;
		}

		/// <summary>
		/// Inward status-listener unregistration; ownership stays with the JNI caller.
		/// </summary>
		static void n_UnRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnRegisterTCPServiceStatusListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for unRegisterTCPServiceStatusListener, the last method ID this wrapper
		/// caches.
		/// </summary>
		IntPtr id_unRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']/method[@name='unRegisterTCPServiceStatusListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IServiceStatusListener']]"
		public unsafe void UnRegisterTCPServiceStatusListener (global::Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener p0)
		{
			// The signature's parameter is IServiceStatusListener, matching the register method
			// above.
			if (id_unRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ == IntPtr.Zero)
				id_unRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ = JNIEnv.GetMethodID (class_ref, "unRegisterTCPServiceStatusListener", "(Lcom/tuya/sdk/hardware/api/IServiceStatusListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_unRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_, __args);
		}
	}
}
