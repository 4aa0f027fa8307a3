/*
 * Lets managed code call a Java object that implements a Bluetooth LE connection interface through
 * JNI, and gives Java static callbacks that route calls into a managed implementation of the same
 * interface. Each operation has three parts. A static Get…Handler builds and caches a delegate
 * once. A static n_ bridge turns raw JNI handles into managed objects and calls the interface
 * method. A public instance method looks up the Java method ID once, packs its arguments into a
 * JValue array and calls CallVoidMethod. Each instance keeps a global reference to its Java
 * runtime class in class_ref, taken in the constructor and released in Dispose, and every method
 * ID is resolved against that class. Byte-array operations copy the data across in both directions
 * around the call.
 */
using System;
using Android.Runtime;
using Com.Tuya.Sdk.Blelib.Connect.Options;
using Com.Tuya.Sdk.Blelib.Connect.Response;
using Java.Util;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Connect {
	/// <summary>
	/// Binds this managed type to the Java interface name. DoNotGenerateAcw tells the build not to
	/// create a Java wrapper class for it, because it only wraps Java objects that already exist.
	/// </summary>
	[Register ("com/tuya/sdk/blelib/connect/IBleConnectMaster", DoNotGenerateAcw = true)]
	internal class IBleConnectMasterInvoker : global::Java.Lang.Object, global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectMaster, IJavaPeerable {
		/// <summary>
		/// Peer-member table keyed by the interface's JNI name and shared by all instances. It
		/// supplies the interface class handle that Validate uses and the managed peer type that
		/// ThresholdType reports.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/connect/IBleConnectMaster", typeof (IBleConnectMasterInvoker));

		/// <summary>
		/// JNI handle of the interface class itself, not of any implementing class. Validate uses
		/// it to check that an incoming object implements the interface.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the shared static table, so member lookups made by the base class use the
		/// interface's peer members.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the per-instance runtime class held in class_ref, not
		/// the interface class from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed peer type recorded in the shared table.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object. It is set in the
		/// constructor and zeroed in Dispose. Every GetMethodID lookup below uses it, so method IDs
		/// come from the class that actually implements the interface.
		/// </summary>
		private IntPtr class_ref;
		/// <summary>
		/// Each static cb_ field caches the delegate for one Java-to-managed callback. It is built
		/// the first time its handler getter is called and is then shared by all instances.
		/// </summary>
		static Delegate cb_clearRequest_I;
		/// <summary>
		/// Each id_ field caches one JNI method ID for this instance, and IntPtr.Zero means it has
		/// not been looked up yet. They are instance fields because class_ref, the class they are
		/// resolved on, can differ from one wrapped object to the next.
		/// </summary>
		IntPtr id_clearRequest_I;
		static Delegate cb_configMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		IntPtr id_configMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		static Delegate cb_connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		IntPtr id_connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		static Delegate cb_disconnect;
		IntPtr id_disconnect;
		static Delegate cb_discoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		IntPtr id_discoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		static Delegate cb_indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		IntPtr id_indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		static Delegate cb_notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		IntPtr id_notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		static Delegate cb_notifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		IntPtr id_notifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		static Delegate cb_onlyDisconnect;
		IntPtr id_onlyDisconnect;
		static Delegate cb_read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		IntPtr id_read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		static Delegate cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		IntPtr id_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		static Delegate cb_readRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		IntPtr id_readRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		static Delegate cb_refreshCache;
		IntPtr id_refreshCache;
		static Delegate cb_requestPriority_I;
		IntPtr id_requestPriority_I;
		static Delegate cb_unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		IntPtr id_unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		static Delegate cb_write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		IntPtr id_write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		static Delegate cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		IntPtr id_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		static Delegate cb_writeNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		IntPtr id_writeNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		/// <summary>
		/// Returns the managed object for a raw JNI handle, typed as the interface. transfer says
		/// whether this call takes over the handle's reference or leaves it with the caller. The
		/// new modifier hides the base version with the same signature.
		/// </summary>
		public static new IBleConnectMaster GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBleConnectMaster> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor. A handle whose Java object does not
		/// implement the interface is therefore rejected before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// On failure the message names the object's real Java class and the expected
			// interface. For example, a handle to a java.lang.String would report
			// 'java.lang.String' as the source type.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tuya.sdk.blelib.connect.IBleConnectMaster"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before base disposal releases the object's own handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field means a second Dispose call finds IntPtr.Zero and skips
			// DeleteGlobalRef, so the same global reference is never deleted twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The handle is checked by Validate before the base constructor stores it. The body then
		/// records the object's runtime class, which every later method lookup depends on.
		/// </summary>
		public IBleConnectMasterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only until the current JNI
			// frame ends.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) (object) this).Handle);
			// A global reference keeps the class usable in later calls, on any thread, for as long
			// as this wrapper lives.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is released right away so it does not hold a slot in the JNI
			// local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Returns the delegate through which Java invokes ClearRequest on a managed
		/// implementation. Every Get…Handler below follows the same pattern.
		/// </summary>
		static Delegate GetClearRequest_IHandler ()
		{
			// Built only once. CreateDelegate wraps n_ClearRequest_I so that a managed exception
			// is turned into a Java exception instead of crossing the JNI boundary unhandled. The
			// result is kept in the static field.
			if (cb_clearRequest_I == null)
				cb_clearRequest_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ClearRequest_I);
			return cb_clearRequest_I;
		}

		/// <summary>
		/// Entry point from Java. jnienv and the receiver handle come first, then the Java
		/// arguments, here one int passed by value.
		/// </summary>
		static void n_ClearRequest_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer leaves ownership of the reference with the Java caller, and the
			// wrapper only finds or creates the managed peer. The ! silences the nullable warning
			// and does not check for null.
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearRequest (p0);
		}

		/// <summary>
		/// Calls clearRequest on the Java object with the int unchanged. Its ID is resolved on
		/// class_ref the first time.
		/// </summary>
		public unsafe void ClearRequest (int p0)
		{
			if (id_clearRequest_I == IntPtr.Zero)
				id_clearRequest_I = JNIEnv.GetMethodID (class_ref, "clearRequest", "(I)V");
			// Stack memory for the JNI argument array. It has one slot per Java parameter and is
			// freed when the method returns.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_clearRequest_I, __args);
		}

		/// <summary>
		/// The Action lists JNIEnv, receiver, int and one object handle, matching the parameters of
		/// the n_ bridge it wraps.
		/// </summary>
		static Delegate GetConfigMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_configMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_configMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_ConfigMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_configMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// The response arrives as a raw handle and is wrapped as the managed interface before the
		/// call. The int needs no conversion.
		/// </summary>
		static void n_ConfigMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			IBleGeneralResponse p1 = global::Java.Lang.Object.GetObject<IBleGeneralResponse> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.ConfigMtu (p0, p1);
		}

		/// <summary>
		/// Sends the int first and the response second, in the order the descriptor declares.
		/// </summary>
		public unsafe void ConfigMtu (int p0, IBleGeneralResponse p1)
		{
			// The descriptor lists an int followed by the response class and a void return. It
			// must match the Java method exactly, or the lookup fails.
			if (id_configMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == IntPtr.Zero)
				id_configMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNIEnv.GetMethodID (class_ref, "configMtu", "(ILcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			// A null managed response is passed as IntPtr.Zero, which Java receives as null. Every
			// object argument in this class is handled the same way.
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_configMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_, __args);
		}

		/// <summary>
		/// Both parameters arrive as object handles, so the Action takes four IntPtr values.
		/// </summary>
		static Delegate GetConnect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		static void n_Connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The options argument is converted to its managed class type, not to an interface.
			BleConnectOptions p0 = global::Java.Lang.Object.GetObject<BleConnectOptions> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IBleGeneralResponse p1 = global::Java.Lang.Object.GetObject<IBleGeneralResponse> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.Connect (p0, p1);
		}

		/// <summary>
		/// Forwards the options and the response to the Java connect method. Either one may be null
		/// and is then sent as a Java null.
		/// </summary>
		public unsafe void Connect (BleConnectOptions p0, IBleGeneralResponse p1)
		{
			// Two object parameters, options then response, with a void return. Its ID is cached
			// separately from every other method.
			if (id_connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == IntPtr.Zero)
				id_connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNIEnv.GetMethodID (class_ref, "connect", "(Lcom/tuya/sdk/blelib/connect/options/BleConnectOptions;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_, __args);
		}

		/// <summary>
		/// The Action takes only JNIEnv and the receiver because the Java method has no parameters.
		/// </summary>
		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Disconnect);
			return cb_disconnect;
		}

		/// <summary>
		/// Only the receiver is converted, since there are no arguments to wrap.
		/// </summary>
		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Disconnect ();
		}

		/// <summary>
		/// No arguments, so the call uses the CallVoidMethod overload without an argument array,
		/// and no stackalloc is needed.
		/// </summary>
		public void Disconnect ()
		{
			if (id_disconnect == IntPtr.Zero)
				id_disconnect = JNIEnv.GetMethodID (class_ref, "disconnect", "()V");
			// Descriptor "()V" above means no parameters and a void return.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_disconnect);
		}

		/// <summary>
		/// Single response parameter, so the Action takes three IntPtr values.
		/// </summary>
		static Delegate GetDiscoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_discoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_discoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DiscoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_discoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		static void n_DiscoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The only argument is the response handle, wrapped without taking ownership.
			IBleGeneralResponse p0 = global::Java.Lang.Object.GetObject<IBleGeneralResponse> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.DiscoveryService (p0);
		}

		/// <summary>
		/// Passes only the response object to the Java discoveryService method.
		/// </summary>
		public unsafe void DiscoveryService (IBleGeneralResponse p0)
		{
			if (id_discoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == IntPtr.Zero)
				id_discoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNIEnv.GetMethodID (class_ref, "discoveryService", "(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V");
			JValue* __args = stackalloc JValue [1];
			// One slot, which holds the response handle or IntPtr.Zero for null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_discoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_, __args);
		}

		/// <summary>
		/// Two UUIDs and a response give five IntPtr parameters in total.
		/// </summary>
		static Delegate GetIndicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		static void n_Indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// The three argument handles are wrapped in the order Java passes them: two UUIDs,
			// then the response.
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			UUID p0 = global::Java.Lang.Object.GetObject<UUID> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			UUID p1 = global::Java.Lang.Object.GetObject<UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			IBleGeneralResponse p2 = global::Java.Lang.Object.GetObject<IBleGeneralResponse> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.Indicate (p0, p1, p2);
		}

		/// <summary>
		/// Places the two UUIDs and the response in the same positions the n_ bridge reads them
		/// from.
		/// </summary>
		public unsafe void Indicate (UUID p0, UUID p1, IBleGeneralResponse p2)
		{
			if (id_indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == IntPtr.Zero)
				id_indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNIEnv.GetMethodID (class_ref, "indicate", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V");
			// Three slots for three Java parameters. A wrong count would not match the descriptor.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_, __args);
		}

		/// <summary>
		/// Same delegate shape as Indicate. Only the target method differs.
		/// </summary>
		static Delegate GetNotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		static void n_Notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Converts the receiver, both UUIDs and the response before dispatching to the managed
			// Notify.
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			UUID p0 = global::Java.Lang.Object.GetObject<UUID> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			UUID p1 = global::Java.Lang.Object.GetObject<UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			IBleGeneralResponse p2 = global::Java.Lang.Object.GetObject<IBleGeneralResponse> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.Notify (p0, p1, p2);
		}

		/// <summary>
		/// Same argument layout as Indicate but a different Java method name, so it keeps its own
		/// cached ID.
		/// </summary>
		public unsafe void Notify (UUID p0, UUID p1, IBleGeneralResponse p2)
		{
			if (id_notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == IntPtr.Zero)
				id_notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNIEnv.GetMethodID (class_ref, "notify", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_, __args);
		}

		/// <summary>
		/// Uses the same five-handle delegate shape as Notify.
		/// </summary>
		static Delegate GetNotifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_notifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_notifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_NotifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_notifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		static void n_NotifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Wraps the same three arguments as Notify and dispatches to NotifyMesh.
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			UUID p0 = global::Java.Lang.Object.GetObject<UUID> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			UUID p1 = global::Java.Lang.Object.GetObject<UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			IBleGeneralResponse p2 = global::Java.Lang.Object.GetObject<IBleGeneralResponse> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.NotifyMesh (p0, p1, p2);
		}

		/// <summary>
		/// Same parameter list as Notify. It resolves the separate Java method notifyMesh and
		/// caches it in its own field.
		/// </summary>
		public unsafe void NotifyMesh (UUID p0, UUID p1, IBleGeneralResponse p2)
		{
			if (id_notifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == IntPtr.Zero)
				id_notifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNIEnv.GetMethodID (class_ref, "notifyMesh", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_notifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_, __args);
		}

		/// <summary>
		/// Parameterless like Disconnect, but it uses its own delegate and bridge.
		/// </summary>
		static Delegate GetOnlyDisconnectHandler ()
		{
			if (cb_onlyDisconnect == null)
				cb_onlyDisconnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnlyDisconnect);
			return cb_onlyDisconnect;
		}

		/// <summary>
		/// Calls OnlyDisconnect on the managed implementation after wrapping only the receiver.
		/// </summary>
		static void n_OnlyDisconnect (IntPtr jnienv, IntPtr native__this)
		{
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnlyDisconnect ();
		}

		/// <summary>
		/// Has its own cached ID, separate from Disconnect. The two differ only in the Java method
		/// they name.
		/// </summary>
		public void OnlyDisconnect ()
		{
			if (id_onlyDisconnect == IntPtr.Zero)
				id_onlyDisconnect = JNIEnv.GetMethodID (class_ref, "onlyDisconnect", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_onlyDisconnect);
		}

		/// <summary>
		/// Two UUIDs plus a response, the same shape as the notify family.
		/// </summary>
		static Delegate GetRead_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		static void n_Read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Each handle is wrapped in argument order before Read is called.
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			UUID p0 = global::Java.Lang.Object.GetObject<UUID> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			UUID p1 = global::Java.Lang.Object.GetObject<UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			IBleGeneralResponse p2 = global::Java.Lang.Object.GetObject<IBleGeneralResponse> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.Read (p0, p1, p2);
		}

		/// <summary>
		/// Passes two UUIDs and the response to the Java read method.
		/// </summary>
		public unsafe void Read (UUID p0, UUID p1, IBleGeneralResponse p2)
		{
			if (id_read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == IntPtr.Zero)
				id_read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNIEnv.GetMethodID (class_ref, "read", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_, __args);
		}

		/// <summary>
		/// Three UUIDs plus a response give six IntPtr parameters in total.
		/// </summary>
		static Delegate GetReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Four argument handles follow jnienv and the receiver: three UUIDs, then the response.
		/// </summary>
		static void n_ReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			UUID p0 = global::Java.Lang.Object.GetObject<UUID> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			UUID p1 = global::Java.Lang.Object.GetObject<UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			UUID p2 = global::Java.Lang.Object.GetObject<UUID> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			IBleGeneralResponse p3 = global::Java.Lang.Object.GetObject<IBleGeneralResponse> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadDescriptor (p0, p1, p2, p3);
		}

		/// <summary>
		/// Forwards three UUIDs and the response, so the argument array has four slots.
		/// </summary>
		public unsafe void ReadDescriptor (UUID p0, UUID p1, UUID p2, IBleGeneralResponse p3)
		{
			if (id_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == IntPtr.Zero)
				id_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNIEnv.GetMethodID (class_ref, "readDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V");
			// Slot order must match the descriptor: UUIDs at 0 to 2 and the response at 3.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_, __args);
		}

		/// <summary>
		/// One response handle, the same shape as DiscoveryService.
		/// </summary>
		static Delegate GetReadRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_readRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_readRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReadRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_readRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		static void n_ReadRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the response handle and dispatches to ReadRssi.
			IBleGeneralResponse p0 = global::Java.Lang.Object.GetObject<IBleGeneralResponse> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadRssi (p0);
		}

		/// <summary>
		/// Sends only the response object to the Java readRssi method.
		/// </summary>
		public unsafe void ReadRssi (IBleGeneralResponse p0)
		{
			if (id_readRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == IntPtr.Zero)
				id_readRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNIEnv.GetMethodID (class_ref, "readRssi", "(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_readRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_, __args);
		}

		/// <summary>
		/// No-argument handler, like Disconnect.
		/// </summary>
		static Delegate GetRefreshCacheHandler ()
		{
			if (cb_refreshCache == null)
				cb_refreshCache = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RefreshCache);
			return cb_refreshCache;
		}

		/// <summary>
		/// Converts the receiver and calls RefreshCache with no arguments.
		/// </summary>
		static void n_RefreshCache (IntPtr jnienv, IntPtr native__this)
		{
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RefreshCache ();
		}

		/// <summary>
		/// Calls the parameterless Java refreshCache method through the overload without an
		/// argument array.
		/// </summary>
		public void RefreshCache ()
		{
			if (id_refreshCache == IntPtr.Zero)
				id_refreshCache = JNIEnv.GetMethodID (class_ref, "refreshCache", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_refreshCache);
		}

		/// <summary>
		/// Int-parameter handler with the same delegate shape as ClearRequest.
		/// </summary>
		static Delegate GetRequestPriority_IHandler ()
		{
			if (cb_requestPriority_I == null)
				cb_requestPriority_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RequestPriority_I);
			return cb_requestPriority_I;
		}

		/// <summary>
		/// The int arrives by value and is passed straight to RequestPriority.
		/// </summary>
		static void n_RequestPriority_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RequestPriority (p0);
		}

		/// <summary>
		/// As in ClearRequest, the int goes directly into a JValue with no conversion and no null
		/// check.
		/// </summary>
		public unsafe void RequestPriority (int p0)
		{
			if (id_requestPriority_I == IntPtr.Zero)
				id_requestPriority_I = JNIEnv.GetMethodID (class_ref, "requestPriority", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_requestPriority_I, __args);
		}

		/// <summary>
		/// Two UUIDs plus a response, like Notify.
		/// </summary>
		static Delegate GetUnnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		static void n_Unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Wraps both UUIDs and the response before calling Unnotify.
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			UUID p0 = global::Java.Lang.Object.GetObject<UUID> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			UUID p1 = global::Java.Lang.Object.GetObject<UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			IBleGeneralResponse p2 = global::Java.Lang.Object.GetObject<IBleGeneralResponse> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.Unnotify (p0, p1, p2);
		}

		/// <summary>
		/// Same argument layout as Notify, aimed at the Java unnotify method.
		/// </summary>
		public unsafe void Unnotify (UUID p0, UUID p1, IBleGeneralResponse p2)
		{
			if (id_unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == IntPtr.Zero)
				id_unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNIEnv.GetMethodID (class_ref, "unnotify", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_, __args);
		}

		/// <summary>
		/// The byte array arrives as a handle just like the objects, so the Action has six IntPtr
		/// parameters.
		/// </summary>
		static Delegate GetWrite_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		static void n_Write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			UUID p0 = global::Java.Lang.Object.GetObject<UUID> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			UUID p1 = global::Java.Lang.Object.GetObject<UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java byte array into a new managed array. The managed
			// implementation works on this copy, not on Java memory.
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IBleGeneralResponse p3 = global::Java.Lang.Object.GetObject<IBleGeneralResponse> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.Write (p0, p1, p2, p3);
			// After the call the copy is written back, so the Java caller's array sees changes
			// made by the managed Write. For example, if Write sets p2[0] to 7, the Java array
			// holds 7 afterwards. When p2 is null, nothing is copied.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}

		/// <summary>
		/// Sends the byte array as a new Java array. Changes Java makes to it are copied back into
		/// p2 after the call.
		/// </summary>
		public unsafe void Write (UUID p0, UUID p1, byte[] p2, IBleGeneralResponse p3)
		{
			if (id_write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == IntPtr.Zero)
				id_write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNIEnv.GetMethodID (class_ref, "write", "(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V");
			// NewArray creates a Java byte array that holds a copy of p2 and returns a local
			// reference to it.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The array is passed as its raw handle and does not go through the object null check
			// used for the other arguments.
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_, __args);
			// Copies the Java array back into p2 and then frees the local reference, both only for
			// a non-null p2. For example, if p2 is {1, 2, 3} and Java sets the middle byte to 9,
			// p2 becomes {1, 9, 3}.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Three UUIDs, a byte array and a response give seven IntPtr parameters in total.
		/// </summary>
		static Delegate GetWriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		static void n_WriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			UUID p0 = global::Java.Lang.Object.GetObject<UUID> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			UUID p1 = global::Java.Lang.Object.GetObject<UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			UUID p2 = global::Java.Lang.Object.GetObject<UUID> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// The byte array is the fourth argument here. It is copied into a managed array the
			// same way as in Write.
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IBleGeneralResponse p4 = global::Java.Lang.Object.GetObject<IBleGeneralResponse> (native_p4, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteDescriptor (p0, p1, p2, p3, p4);
			// Writes any change made by the managed WriteDescriptor back into the Java caller's
			// array, as n_Write does.
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}

		/// <summary>
		/// Like Write, but with three UUIDs before the bytes, so the array is the fourth argument.
		/// </summary>
		public unsafe void WriteDescriptor (UUID p0, UUID p1, UUID p2, byte[] p3, IBleGeneralResponse p4)
		{
			if (id_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == IntPtr.Zero)
				id_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNIEnv.GetMethodID (class_ref, "writeDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V");
			// A local reference to a new Java copy of p3. It must be released after the call.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Slot 3 holds the array handle, matching the [B position in the descriptor.
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_, __args);
			// Copies Java-side changes back into p3, then deletes the local reference. Both steps
			// are skipped when p3 is null.
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Same delegate shape as Write. Only the Java method called differs.
		/// </summary>
		static Delegate GetWriteNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_writeNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_writeNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WriteNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_writeNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		static void n_WriteNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			IBleConnectMaster __this = global::Java.Lang.Object.GetObject<IBleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			UUID p0 = global::Java.Lang.Object.GetObject<UUID> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			UUID p1 = global::Java.Lang.Object.GetObject<UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Copies the incoming Java bytes into a managed array before WriteNoRsp runs.
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IBleGeneralResponse p3 = global::Java.Lang.Object.GetObject<IBleGeneralResponse> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteNoRsp (p0, p1, p2, p3);
			// Returns any change made by the managed WriteNoRsp to the Java caller's array.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}

		/// <summary>
		/// Same argument layout and copy-back steps as Write, aimed at the Java writeNoRsp method.
		/// </summary>
		public unsafe void WriteNoRsp (UUID p0, UUID p1, byte[] p2, IBleGeneralResponse p3)
		{
			if (id_writeNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == IntPtr.Zero)
				id_writeNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNIEnv.GetMethodID (class_ref, "writeNoRsp", "(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V");
			// The Java-side copy of p2 that the call receives in place of the managed array.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) (object) this).Handle, id_writeNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_, __args);
			// Copies the Java array back into p2 and releases the local reference, both only for a
			// non-null p2, exactly as Write does.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

	}
}
