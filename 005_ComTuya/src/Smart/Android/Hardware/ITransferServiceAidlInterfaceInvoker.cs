/*
 * Wraps a Java object that implements the transfer-service AIDL interface so managed code can call
 * it through JNI, and supplies static n_ callbacks so Java can call into a managed implementation
 * of the same interface. The constructor checks the handle against the Java interface type and
 * keeps a global reference to the instance's runtime class. Each public member looks up its JNI
 * method ID against that class once and caches it, marshals arguments into a JValue block, makes
 * the call, and frees the local references it created. Each Get…Handler method builds a
 * native-callable delegate once and caches it in a static field. The matching n_ method turns JNI
 * handles into managed values, calls the managed implementation, and converts the result back.
 * Dispose releases the class reference before the base object is torn down.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Hardware {

	[global::Android.Runtime.Register ("com/tuya/smart/android/hardware/ITransferServiceAidlInterface", DoNotGenerateAcw=true)]
	internal class ITransferServiceAidlInterfaceInvoker : global::Java.Lang.Object, global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface {
		/// <summary>
		/// Global reference to the runtime class of the wrapped instance, not to the interface
		/// class. Every method-ID lookup below resolves against it, ThresholdClass hands it to the
		/// base type, and Dispose frees it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a Java handle. The transfer flag decides whether the
		/// caller's reference is adopted or left alone.
		/// </summary>
		public static ITransferServiceAidlInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface> (handle, transfer);
		}

		/// <summary>
		/// Called inside the base-constructor argument list, so a handle whose object does not
		/// implement the Java interface throws InvalidCastException before anything is wrapped. The
		/// check uses java_class_ref, the interface class from _members.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tuya.smart.android.hardware.ITransferServiceAidlInterface"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference is deleted before base.Dispose, while the JNI environment for
			// this peer is still usable.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field keeps a second Dispose call from deleting the same global
			// reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITransferServiceAidlInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame.
			// It is promoted to a global reference so the cached method lookups keep working
			// across calls, and the local one is released at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The delegate cache is static and shared by every instance. The method ID beside it is
		/// per instance because it is resolved against this instance's class_ref.
		/// </summary>
		static Delegate cb_getServiceVersion;
		IntPtr id_getServiceVersion;

		static Delegate GetGetServiceVersionHandler ()
		{
			// The delegate is built on first request and the same object is reused afterwards,
			// which also keeps it referenced and out of garbage collection.
			if (cb_getServiceVersion == null)
				cb_getServiceVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServiceVersion);
			return cb_getServiceVersion;
		}

		static IntPtr n_GetServiceVersion (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the this-handle belongs to the Java caller, so the peer lookup must
			// not take ownership of or delete it.
			global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a fresh local reference that becomes the Java return value, and
			// Java takes it over from there.
			return JNIEnv.NewString (__this.ServiceVersion);
		}

		public string ServiceVersion {
			get {
				// IntPtr.Zero marks an ID that has not been looked up yet. The first call pays for
				// GetMethodID, and later calls reuse the cached value.
				if (id_getServiceVersion == IntPtr.Zero)
					id_getServiceVersion = JNIEnv.GetMethodID (class_ref, "getServiceVersion", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString free the local reference that CallObjectMethod
				// returned once the text has been copied into a managed string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getServiceVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_;
		IntPtr id_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_;

		static Delegate GetAddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_Handler ()
		{
			if (cb_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ == null)
				cb_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_);
			return cb_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_;
		}

		static void n_AddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arguments belong to the Java caller, so they are read with DoNotTransfer and
			// never released here.
			global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AddGw (p0, p1);
		}

		public unsafe void AddGw (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0, string p1)
		{
			if (id_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ == IntPtr.Zero)
				id_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addGw", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;Ljava/lang/String;)V");
			// Only the string needs a new local reference. The bean passes its existing handle,
			// and a null bean becomes IntPtr.Zero, which Java receives as null.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_, __args);
			// The string reference is freed after the call. Without this, local references would
			// pile up in the current JNI frame on repeated calls.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_closeService;
		IntPtr id_closeService;

		static Delegate GetCloseServiceHandler ()
		{
			if (cb_closeService == null)
				cb_closeService = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseService);
			return cb_closeService;
		}

		static void n_CloseService (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloseService ();
		}

		public void CloseService ()
		{
			if (id_closeService == IntPtr.Zero)
				id_closeService = JNIEnv.GetMethodID (class_ref, "closeService", "()V");
			JNIEnv.CallVoidMethod (Handle, id_closeService);
		}

		static Delegate cb_controlByBinary_Ljava_lang_String_IarrayB;
		IntPtr id_controlByBinary_Ljava_lang_String_IarrayB;

		static Delegate GetControlByBinary_Ljava_lang_String_IarrayBHandler ()
		{
			if (cb_controlByBinary_Ljava_lang_String_IarrayB == null)
				cb_controlByBinary_Ljava_lang_String_IarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, bool>) n_ControlByBinary_Ljava_lang_String_IarrayB);
			return cb_controlByBinary_Ljava_lang_String_IarrayB;
		}

		static bool n_ControlByBinary_Ljava_lang_String_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Java byte array is copied into a new managed array, so the implementation works
			// on a copy rather than on Java memory.
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = __this.ControlByBinary (p0, p1, p2);
			// After the implementation returns, its changes are copied back into the Java array so
			// the caller sees in-place edits. For example, if the implementation sets p2[0] = 7,
			// the Java array holds 7 afterwards. A null array skips this step.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}

		public unsafe bool ControlByBinary (string p0, int p1, byte[] p2)
		{
			if (id_controlByBinary_Ljava_lang_String_IarrayB == IntPtr.Zero)
				id_controlByBinary_Ljava_lang_String_IarrayB = JNIEnv.GetMethodID (class_ref, "controlByBinary", "(Ljava/lang/String;I[B)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// NewArray copies the managed bytes into a new Java array, and the JValue block
			// carries that array's reference as the third argument.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_controlByBinary_Ljava_lang_String_IarrayB, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			// When p2 is not null, whatever the Java method wrote into the array is copied back
			// into the caller's byte[] before the local reference is released. When p2 is null, no
			// array was passed, so there is nothing to copy or free.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		static Delegate cb_deleteGw_Ljava_lang_String_;
		IntPtr id_deleteGw_Ljava_lang_String_;

		static Delegate GetDeleteGw_Ljava_lang_String_Handler ()
		{
			if (cb_deleteGw_Ljava_lang_String_ == null)
				cb_deleteGw_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteGw_Ljava_lang_String_);
			return cb_deleteGw_Ljava_lang_String_;
		}

		static void n_DeleteGw_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteGw (p0);
		}

		public unsafe void DeleteGw (string p0)
		{
			if (id_deleteGw_Ljava_lang_String_ == IntPtr.Zero)
				id_deleteGw_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "deleteGw", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_deleteGw_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_getGw_Ljava_lang_String_;
		IntPtr id_getGw_Ljava_lang_String_;

		static Delegate GetGetGw_Ljava_lang_String_Handler ()
		{
			if (cb_getGw_Ljava_lang_String_ == null)
				cb_getGw_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetGw_Ljava_lang_String_);
			return cb_getGw_Ljava_lang_String_;
		}

		static IntPtr n_GetGw_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a new local reference for the bean, or IntPtr.Zero when the
			// implementation returns null, and ownership passes to Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetGw (p0));
			return __ret;
		}

		public unsafe global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean GetGw (string p0)
		{
			if (id_getGw_Ljava_lang_String_ == IntPtr.Zero)
				id_getGw_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getGw", "(Ljava/lang/String;)Lcom/tuya/smart/android/hardware/bean/HgwBean;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The returned bean's local reference is adopted by the wrapper through
			// TransferLocalRef. The argument string is freed only after the call has completed.
			global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean __ret = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (JNIEnv.CallObjectMethod (Handle, id_getGw_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_queryGw;
		IntPtr id_queryGw;

		static Delegate GetQueryGwHandler ()
		{
			if (cb_queryGw == null)
				cb_queryGw = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_QueryGw);
			return cb_queryGw;
		}

		static IntPtr n_QueryGw (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed list is converted into a Java list handle that Java receives as the
			// return value.
			return global::Android.Runtime.JavaList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>.ToLocalJniHandle (__this.QueryGw ());
		}

		public System.Collections.Generic.IList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> QueryGw ()
		{
			if (id_queryGw == IntPtr.Zero)
				id_queryGw = JNIEnv.GetMethodID (class_ref, "queryGw", "()Ljava/util/List;");
			// FromJniHandle wraps the Java list returned by queryGw and takes over its local
			// reference. The result is exposed as an IList of beans.
			return global::Android.Runtime.JavaList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_queryGw), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_registerCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_;
		IntPtr id_registerCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_;

		static Delegate GetRegisterCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_Handler ()
		{
			if (cb_registerCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_ == null)
				cb_registerCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_);
			return cb_registerCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_;
		}

		static void n_RegisterCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The callback argument is resolved to its managed peer without taking ownership of
			// the Java caller's reference.
			global::Com.Tuya.Smart.Android.Hardware.ITransferAidlInterface p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.ITransferAidlInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterCallback (p0);
		}

		public unsafe void RegisterCallback (global::Com.Tuya.Smart.Android.Hardware.ITransferAidlInterface p0)
		{
			if (id_registerCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_ == IntPtr.Zero)
				id_registerCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_ = JNIEnv.GetMethodID (class_ref, "registerCallback", "(Lcom/tuya/smart/android/hardware/ITransferAidlInterface;)V");
			JValue* __args = stackalloc JValue [1];
			// The callback's existing handle is passed directly, and null becomes a Java null. No
			// reference is created here, so there is nothing to free after the call.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_registerCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_, __args);
		}

		static Delegate cb_unRegisterCallback_Ljava_lang_String_;
		IntPtr id_unRegisterCallback_Ljava_lang_String_;

		static Delegate GetUnRegisterCallback_Ljava_lang_String_Handler ()
		{
			if (cb_unRegisterCallback_Ljava_lang_String_ == null)
				cb_unRegisterCallback_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnRegisterCallback_Ljava_lang_String_);
			return cb_unRegisterCallback_Ljava_lang_String_;
		}

		static void n_UnRegisterCallback_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnRegisterCallback (p0);
		}

		public unsafe void UnRegisterCallback (string p0)
		{
			if (id_unRegisterCallback_Ljava_lang_String_ == IntPtr.Zero)
				id_unRegisterCallback_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "unRegisterCallback", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_unRegisterCallback_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_asBinder;
		IntPtr id_asBinder;

		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The binder's handle is returned to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AsBinder ());
			return __ret;
		}

		public global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// The returned binder's local reference passes to the wrapper through
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// OnTransact has a cached method ID but no delegate or n_ callback pair, so this class
		/// only uses it for calls from managed code into Java.
		/// </summary>
		IntPtr id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		public unsafe bool OnTransact (int p0, global::Android.OS.Parcel p1, global::Android.OS.Parcel p2, int p3)
		{
			if (id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z");
			// The four values are packed in the order of the Java signature: an int, two Parcels,
			// then an int. The Parcels are passed as their existing object references.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			return JNIEnv.CallBooleanMethod (Handle, id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I, __args);
		}

		/// <summary>
		/// Peer metadata for the Java interface type, created once per process. java_class_ref and
		/// ThresholdType both read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/android/hardware/ITransferServiceAidlInterface", typeof (ITransferServiceAidlInterfaceInvoker));
		
		/// <summary>
		/// This is the interface class reference, in contrast to class_ref, which is the concrete
		/// runtime class of one wrapped instance.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass returns the instance's runtime class, so base-type calls resolve against
		/// the actual Java class of the wrapped object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
