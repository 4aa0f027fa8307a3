/*
 * Exposes a Java BLE connection-worker interface to C# and bridges calls between the two runtimes
 * over JNI. The IBleConnectWorker interface declares the managed members. Each Register attribute
 * ties a member to a Java method name, a JNI signature and a handler getter on
 * IBleConnectWorkerInvoker. When managed code calls through a wrapped Java object, the invoker
 * looks up the Java method ID once, against the object's runtime class, and then calls it with
 * marshalled arguments. When Java calls into a managed implementation, a cached static delegate
 * from a Get...Handler method forwards to an n_ method, which resolves the managed object and
 * calls the interface member. Byte arrays are copied across the boundary and copied back after the
 * call, in both directions.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Connect {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']"
	[Register ("com/tuya/sdk/blelib/connect/IBleConnectWorker", "", "Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker")]
	public partial interface IBleConnectWorker : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// Read through getCurrentStatus with JNI signature ()I, so the Java int comes back
		/// unchanged. Its values are not interpreted anywhere in this code, and the invoker calls
		/// Java on every read instead of caching the result.
		/// </summary>
		int CurrentStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='getCurrentStatus' and count(parameter)=0]"
			[Register ("getCurrentStatus", "()I", "GetGetCurrentStatusHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
			get;
		}

		/// <summary>
		/// Returns the Java BleGattProfile object wrapped as a managed peer. The invoker asks Java
		/// for it on each read and keeps no copy of the returned object.
		/// </summary>
		global::Com.Tuya.Sdk.Blelib.Model.BleGattProfile GattProfile {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='getGattProfile' and count(parameter)=0]"
			[Register ("getGattProfile", "()Lcom/tuya/sdk/blelib/model/BleGattProfile;", "GetGetGattProfileHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='clearGattResponseListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.connect.listener.GattResponseListener']]"
		[Register ("clearGattResponseListener", "(Lcom/tuya/sdk/blelib/connect/listener/GattResponseListener;)V", "GetClearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		void ClearGattResponseListener (global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='closeGatt' and count(parameter)=0]"
		[Register ("closeGatt", "()V", "GetCloseGattHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		void CloseGatt ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='disconnect' and count(parameter)=0]"
		[Register ("disconnect", "()V", "GetDisconnectHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		void Disconnect ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='discoverService' and count(parameter)=0]"
		[Register ("discoverService", "()Z", "GetDiscoverServiceHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool DiscoverService ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='openGatt' and count(parameter)=0]"
		[Register ("openGatt", "()Z", "GetOpenGattHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool OpenGatt ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='readCharacteristic' and count(parameter)=2 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID']]"
		[Register ("readCharacteristic", "(Ljava/util/UUID;Ljava/util/UUID;)Z", "GetReadCharacteristic_Ljava_util_UUID_Ljava_util_UUID_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool ReadCharacteristic (global::Java.Util.UUID p0, global::Java.Util.UUID p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='readDescriptor' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID']]"
		[Register ("readDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;)Z", "GetReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool ReadDescriptor (global::Java.Util.UUID p0, global::Java.Util.UUID p1, global::Java.Util.UUID p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='readRemoteRssi' and count(parameter)=0]"
		[Register ("readRemoteRssi", "()Z", "GetReadRemoteRssiHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool ReadRemoteRssi ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='refreshDeviceCache' and count(parameter)=0]"
		[Register ("refreshDeviceCache", "()Z", "GetRefreshDeviceCacheHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool RefreshDeviceCache ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='registerGattResponseListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.connect.listener.GattResponseListener']]"
		[Register ("registerGattResponseListener", "(Lcom/tuya/sdk/blelib/connect/listener/GattResponseListener;)V", "GetRegisterGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		void RegisterGattResponseListener (global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='requestConnectionPriority' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("requestConnectionPriority", "(I)V", "GetRequestConnectionPriority_IHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		void RequestConnectionPriority (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='requestMTU' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("requestMTU", "(I)Z", "GetRequestMTU_IHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool RequestMTU (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='setCharacteristicIndication' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='boolean']]"
		[Register ("setCharacteristicIndication", "(Ljava/util/UUID;Ljava/util/UUID;Z)Z", "GetSetCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_ZHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool SetCharacteristicIndication (global::Java.Util.UUID p0, global::Java.Util.UUID p1, bool p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='setCharacteristicNotification' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='boolean']]"
		[Register ("setCharacteristicNotification", "(Ljava/util/UUID;Ljava/util/UUID;Z)Z", "GetSetCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_ZHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool SetCharacteristicNotification (global::Java.Util.UUID p0, global::Java.Util.UUID p1, bool p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='writeCharacteristic' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='byte[]']]"
		[Register ("writeCharacteristic", "(Ljava/util/UUID;Ljava/util/UUID;[B)Z", "GetWriteCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool WriteCharacteristic (global::Java.Util.UUID p0, global::Java.Util.UUID p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='writeCharacteristicWithNoRsp' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='byte[]']]"
		[Register ("writeCharacteristicWithNoRsp", "(Ljava/util/UUID;Ljava/util/UUID;[B)Z", "GetWriteCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool WriteCharacteristicWithNoRsp (global::Java.Util.UUID p0, global::Java.Util.UUID p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='writeDescriptor' and count(parameter)=4 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='byte[]']]"
		[Register ("writeDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[B)Z", "GetWriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool WriteDescriptor (global::Java.Util.UUID p0, global::Java.Util.UUID p1, global::Java.Util.UUID p2, byte[] p3);

	}

	/// <summary>
	/// Wraps an existing Java object that implements the interface. DoNotGenerateAcw=true stops an
	/// Android callable wrapper from being produced for this class, because the class only wraps
	/// Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/IBleConnectWorker", DoNotGenerateAcw=true)]
	internal class IBleConnectWorkerInvoker : global::Java.Lang.Object, global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker {

		/// <summary>
		/// Peer member table keyed by the Java interface name and this invoker type. JniPeerMembers
		/// and ThresholdType both read from it, and java_class_ref takes the interface class from
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/connect/IBleConnectWorker", typeof (IBleConnectWorkerInvoker));

		/// <summary>
		/// JNI handle of the interface class itself, used only by Validate for the instance check.
		/// It differs from class_ref, which holds the concrete class of one wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		/// <summary>
		/// Returns the shared static table, so every invoker instance reports the same peer
		/// members.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's runtime class rather than the interface class. It is the
		/// same global reference that every method ID lookup below resolves against.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed type recorded in _members, which is this invoker type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object. It is set once in the
		/// constructor and released in Dispose, and each id_ field is looked up from it, so calls
		/// resolve against that class's implementation.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject with an interface-typed result. The transfer argument says
		/// whether the wrapper takes over the handle's reference, as with TransferLocalRef, or
		/// leaves it with the caller, as with DoNotTransfer.
		/// </summary>
		public static new global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor's argument list, so a handle of the wrong type is
		/// rejected before the base class takes ownership of it. For a Java object that does not
		/// implement the interface, the InvalidCastException names that object's class and the
		/// expected interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.tuya.sdk.blelib.connect.IBleConnectWorker"));
			// Returns the same handle unchanged, so the check adds no reference and does not alter
			// ownership.
			return handle;
		}

		/// <summary>
		/// Releases the class global reference before the base cleanup runs.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing class_ref after the release means a second Dispose finds IntPtr.Zero and
			// skips DeleteGlobalRef, so the same reference is never deleted twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate has already run by the time this body executes, so Handle is known to implement
		/// the interface.
		/// </summary>
		public IBleConnectWorkerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// The class is promoted to a global reference so class_ref stays usable across later
			// calls from any frame.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is freed at once, so it does not keep holding a slot in the JNI
			// local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls to getCurrentStatus. Because it is static, all
		/// implementations share the single instance built on the first request.
		/// </summary>
		static Delegate cb_getCurrentStatus;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in the interface's Register attribute. It wraps n_GetCurrentStatus
		/// for native invocation the first time it is asked, and returns the same delegate
		/// afterwards.
		/// </summary>
		static Delegate GetGetCurrentStatusHandler ()
		{
			if (cb_getCurrentStatus == null)
				cb_getCurrentStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCurrentStatus);
			return cb_getCurrentStatus;
		}

		/// <summary>
		/// Entry point that Java reaches when it calls getCurrentStatus on a managed
		/// implementation. DoNotTransfer leaves ownership of native__this with Java, and the int is
		/// returned as is.
		/// </summary>
		static int n_GetCurrentStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentStatus;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the getCurrentStatus method ID. A value of IntPtr.Zero means it
		/// has not been looked up yet.
		/// </summary>
		IntPtr id_getCurrentStatus;
		public int CurrentStatus {
			get {
				// The lookup happens on the first read only. Later reads reuse the ID and go
				// straight to CallIntMethod on Handle.
				if (id_getCurrentStatus == IntPtr.Zero)
					id_getCurrentStatus = JNIEnv.GetMethodID (class_ref, "getCurrentStatus", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getCurrentStatus);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getGattProfile on a managed implementation, built on
		/// the first request by the handler below.
		/// </summary>
		static Delegate cb_getGattProfile;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_GetGattProfile once. The Func shape returns an IntPtr because an object result
		/// crosses JNI as a handle.
		/// </summary>
		static Delegate GetGetGattProfileHandler ()
		{
			if (cb_getGattProfile == null)
				cb_getGattProfile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGattProfile);
			return cb_getGattProfile;
		}

		/// <summary>
		/// Converts the managed profile into a local JNI handle, which Java receives as the
		/// method's result.
		/// </summary>
		static IntPtr n_GetGattProfile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GattProfile);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getGattProfile, filled on the first read.
		/// </summary>
		IntPtr id_getGattProfile;
		public global::Com.Tuya.Sdk.Blelib.Model.BleGattProfile GattProfile {
			get {
				if (id_getGattProfile == IntPtr.Zero)
					id_getGattProfile = JNIEnv.GetMethodID (class_ref, "getGattProfile", "()Lcom/tuya/sdk/blelib/model/BleGattProfile;");
				// CallObjectMethod returns a local reference. TransferLocalRef lets the resulting
				// wrapper take it over, so no separate DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Model.BleGattProfile> (JNIEnv.CallObjectMethod  (Handle, id_getGattProfile), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to clearGattResponseListener. The listener argument
		/// arrives as a raw handle.
		/// </summary>
		static Delegate cb_clearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_;
#pragma warning disable 0169
		static Delegate GetClearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_Handler ()
		{
			if (cb_clearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ == null)
				cb_clearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ClearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_);
			return cb_clearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_;
		}

		/// <summary>
		/// Resolves both the target and the listener from handles that Java still owns, hence
		/// DoNotTransfer for each, then passes the listener on unchanged.
		/// </summary>
		static void n_ClearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener p0 = (global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener)global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ClearGattResponseListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for clearGattResponseListener, filled on the first call.
		/// </summary>
		IntPtr id_clearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_;
		public unsafe void ClearGattResponseListener (global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener p0)
		{
			if (id_clearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ == IntPtr.Zero)
				id_clearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ = JNIEnv.GetMethodID (class_ref, "clearGattResponseListener", "(Lcom/tuya/sdk/blelib/connect/listener/GattResponseListener;)V");
			// One JValue slot on the stack for the single argument. The buffer lives until the
			// method returns, which is after the Java call has read it.
			JValue* __args = stackalloc JValue [1];
			// A null listener is sent as IntPtr.Zero, which Java receives as null. Otherwise the
			// listener's existing handle is passed without a new reference. The cast requires the
			// listener to be a Java.Lang.Object; any other implementation throws
			// InvalidCastException.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_clearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_, __args);
		}

		/// <summary>
		/// Cached delegate for Java calls to closeGatt. The Action shape carries only the
		/// environment and target handles.
		/// </summary>
		static Delegate cb_closeGatt;
#pragma warning disable 0169
		static Delegate GetCloseGattHandler ()
		{
			if (cb_closeGatt == null)
				cb_closeGatt = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseGatt);
			return cb_closeGatt;
		}

		/// <summary>
		/// Forwards a Java closeGatt call to the managed implementation. There is no argument or
		/// result to marshal.
		/// </summary>
		static void n_CloseGatt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloseGatt ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for closeGatt.
		/// </summary>
		IntPtr id_closeGatt;
		public void CloseGatt ()
		{
			if (id_closeGatt == IntPtr.Zero)
				id_closeGatt = JNIEnv.GetMethodID (class_ref, "closeGatt", "()V");
			// A void call with no arguments, so no JValue buffer is built.
			JNIEnv.CallVoidMethod  (Handle, id_closeGatt);
		}

		/// <summary>
		/// Cached delegate for Java calls to disconnect, created on first use by the handler below.
		/// </summary>
		static Delegate cb_disconnect;
#pragma warning disable 0169
		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Disconnect);
			return cb_disconnect;
		}

		/// <summary>
		/// Resolves the managed target without taking Java's reference, then calls Disconnect.
		/// </summary>
		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Disconnect ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for disconnect, looked up against class_ref on the first call.
		/// </summary>
		IntPtr id_disconnect;
		public void Disconnect ()
		{
			if (id_disconnect == IntPtr.Zero)
				id_disconnect = JNIEnv.GetMethodID (class_ref, "disconnect", "()V");
			// Calls the Java method with no arguments and ignores nothing, since it returns void.
			JNIEnv.CallVoidMethod  (Handle, id_disconnect);
		}

		/// <summary>
		/// Cached delegate for Java calls to discoverService. The Func&lt;IntPtr, IntPtr, bool&gt;
		/// shape fixes a boolean result.
		/// </summary>
		static Delegate cb_discoverService;
#pragma warning disable 0169
		static Delegate GetDiscoverServiceHandler ()
		{
			if (cb_discoverService == null)
				cb_discoverService = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DiscoverService);
			return cb_discoverService;
		}

		/// <summary>
		/// Returns the managed bool directly to Java as the JNI boolean result.
		/// </summary>
		static bool n_DiscoverService (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DiscoverService ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for discoverService.
		/// </summary>
		IntPtr id_discoverService;
		public bool DiscoverService ()
		{
			if (id_discoverService == IntPtr.Zero)
				id_discoverService = JNIEnv.GetMethodID (class_ref, "discoverService", "()Z");
			// Returns Java's boolean unchanged. What true or false means is set by the Java
			// implementation, not here.
			return JNIEnv.CallBooleanMethod  (Handle, id_discoverService);
		}

		/// <summary>
		/// Cached delegate for Java calls to openGatt, with the same no-argument, boolean-result
		/// shape as discoverService.
		/// </summary>
		static Delegate cb_openGatt;
#pragma warning disable 0169
		static Delegate GetOpenGattHandler ()
		{
			if (cb_openGatt == null)
				cb_openGatt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OpenGatt);
			return cb_openGatt;
		}

		/// <summary>
		/// Forwards Java's openGatt call and returns the managed result.
		/// </summary>
		static bool n_OpenGatt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OpenGatt ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for openGatt.
		/// </summary>
		IntPtr id_openGatt;
		public bool OpenGatt ()
		{
			if (id_openGatt == IntPtr.Zero)
				id_openGatt = JNIEnv.GetMethodID (class_ref, "openGatt", "()Z");
			// Calls openGatt on the wrapped object and passes its boolean straight back.
			return JNIEnv.CallBooleanMethod  (Handle, id_openGatt);
		}

		/// <summary>
		/// Cached delegate for readCharacteristic. Its four IntPtr parameters are the environment,
		/// the target and the two UUID handles.
		/// </summary>
		static Delegate cb_readCharacteristic_Ljava_util_UUID_Ljava_util_UUID_;
#pragma warning disable 0169
		static Delegate GetReadCharacteristic_Ljava_util_UUID_Ljava_util_UUID_Handler ()
		{
			if (cb_readCharacteristic_Ljava_util_UUID_Ljava_util_UUID_ == null)
				cb_readCharacteristic_Ljava_util_UUID_Ljava_util_UUID_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_ReadCharacteristic_Ljava_util_UUID_Ljava_util_UUID_);
			return cb_readCharacteristic_Ljava_util_UUID_Ljava_util_UUID_;
		}

		/// <summary>
		/// Each UUID handle is wrapped without taking ownership, so Java keeps its own references
		/// throughout the call.
		/// </summary>
		static bool n_ReadCharacteristic_Ljava_util_UUID_Ljava_util_UUID_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p0 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ReadCharacteristic (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for readCharacteristic, keyed by the (Ljava/util/UUID;Ljava/util/UUID;)Z
		/// signature.
		/// </summary>
		IntPtr id_readCharacteristic_Ljava_util_UUID_Ljava_util_UUID_;
		public unsafe bool ReadCharacteristic (global::Java.Util.UUID p0, global::Java.Util.UUID p1)
		{
			if (id_readCharacteristic_Ljava_util_UUID_Ljava_util_UUID_ == IntPtr.Zero)
				id_readCharacteristic_Ljava_util_UUID_Ljava_util_UUID_ = JNIEnv.GetMethodID (class_ref, "readCharacteristic", "(Ljava/util/UUID;Ljava/util/UUID;)Z");
			// Two JValue slots, filled in parameter order to match the signature.
			JValue* __args = stackalloc JValue [2];
			// Null UUIDs become IntPtr.Zero, so Java sees null for that argument rather than the
			// call failing on the managed side.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The boolean from Java is returned as the method's result.
			var __rm = JNIEnv.CallBooleanMethod  (Handle, id_readCharacteristic_Ljava_util_UUID_Ljava_util_UUID_, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for readDescriptor, which takes three UUID handles after the environment
		/// and target.
		/// </summary>
		static Delegate cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_;
#pragma warning disable 0169
		static Delegate GetReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Handler ()
		{
			if (cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_ == null)
				cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_ReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_);
			return cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_;
		}

		/// <summary>
		/// Wraps p0, p1 and p2 in order, leaving ownership with Java, and returns the managed
		/// result.
		/// </summary>
		static bool n_ReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p0 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p2 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ReadDescriptor (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for readDescriptor.
		/// </summary>
		IntPtr id_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_;
		public unsafe bool ReadDescriptor (global::Java.Util.UUID p0, global::Java.Util.UUID p1, global::Java.Util.UUID p2)
		{
			if (id_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_ == IntPtr.Zero)
				id_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_ = JNIEnv.GetMethodID (class_ref, "readDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;)Z");
			// Three slots in the order p0, p1, p2. All three share one type, so JNI cannot catch a
			// swap; a reordering here would send the UUIDs to the wrong Java parameters.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Returns Java's boolean unchanged.
			var __rm = JNIEnv.CallBooleanMethod  (Handle, id_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for Java calls to readRemoteRssi. It has a boolean result and no
		/// arguments.
		/// </summary>
		static Delegate cb_readRemoteRssi;
#pragma warning disable 0169
		static Delegate GetReadRemoteRssiHandler ()
		{
			if (cb_readRemoteRssi == null)
				cb_readRemoteRssi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ReadRemoteRssi);
			return cb_readRemoteRssi;
		}

		/// <summary>
		/// Forwards the Java call and returns the managed bool.
		/// </summary>
		static bool n_ReadRemoteRssi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReadRemoteRssi ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for readRemoteRssi.
		/// </summary>
		IntPtr id_readRemoteRssi;
		public bool ReadRemoteRssi ()
		{
			if (id_readRemoteRssi == IntPtr.Zero)
				id_readRemoteRssi = JNIEnv.GetMethodID (class_ref, "readRemoteRssi", "()Z");
			// The result is only the boolean the Java method returns. No RSSI value comes back
			// through this call.
			return JNIEnv.CallBooleanMethod  (Handle, id_readRemoteRssi);
		}

		/// <summary>
		/// Cached delegate for Java calls to refreshDeviceCache.
		/// </summary>
		static Delegate cb_refreshDeviceCache;
#pragma warning disable 0169
		static Delegate GetRefreshDeviceCacheHandler ()
		{
			if (cb_refreshDeviceCache == null)
				cb_refreshDeviceCache = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_RefreshDeviceCache);
			return cb_refreshDeviceCache;
		}

		/// <summary>
		/// Resolves the managed target with DoNotTransfer and returns its result.
		/// </summary>
		static bool n_RefreshDeviceCache (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RefreshDeviceCache ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for refreshDeviceCache.
		/// </summary>
		IntPtr id_refreshDeviceCache;
		public bool RefreshDeviceCache ()
		{
			if (id_refreshDeviceCache == IntPtr.Zero)
				id_refreshDeviceCache = JNIEnv.GetMethodID (class_ref, "refreshDeviceCache", "()Z");
			// Passes the Java boolean straight through.
			return JNIEnv.CallBooleanMethod  (Handle, id_refreshDeviceCache);
		}

		/// <summary>
		/// Cached delegate for registerGattResponseListener, with the same shape as the clear
		/// counterpart.
		/// </summary>
		static Delegate cb_registerGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_;
#pragma warning disable 0169
		static Delegate GetRegisterGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_Handler ()
		{
			if (cb_registerGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ == null)
				cb_registerGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_);
			return cb_registerGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_;
		}

		/// <summary>
		/// Wraps the listener handle without taking ownership, then registers it on the managed
		/// implementation.
		/// </summary>
		static void n_RegisterGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener p0 = (global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener)global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterGattResponseListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for registerGattResponseListener.
		/// </summary>
		IntPtr id_registerGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_;
		/// <summary>
		/// Marshals the listener as ClearGattResponseListener does: its handle, or IntPtr.Zero for
		/// null, in a single JValue slot.
		/// </summary>
		public unsafe void RegisterGattResponseListener (global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener p0)
		{
			if (id_registerGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ == IntPtr.Zero)
				id_registerGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ = JNIEnv.GetMethodID (class_ref, "registerGattResponseListener", "(Lcom/tuya/sdk/blelib/connect/listener/GattResponseListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_registerGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_, __args);
		}

		/// <summary>
		/// Cached delegate for requestConnectionPriority. The int argument crosses as a plain int
		/// with no conversion.
		/// </summary>
		static Delegate cb_requestConnectionPriority_I;
#pragma warning disable 0169
		static Delegate GetRequestConnectionPriority_IHandler ()
		{
			if (cb_requestConnectionPriority_I == null)
				cb_requestConnectionPriority_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RequestConnectionPriority_I);
			return cb_requestConnectionPriority_I;
		}

		/// <summary>
		/// Passes the Java int to the managed implementation unchanged.
		/// </summary>
		static void n_RequestConnectionPriority_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequestConnectionPriority (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for requestConnectionPriority, keyed by the (I)V signature.
		/// </summary>
		IntPtr id_requestConnectionPriority_I;
		public unsafe void RequestConnectionPriority (int p0)
		{
			if (id_requestConnectionPriority_I == IntPtr.Zero)
				id_requestConnectionPriority_I = JNIEnv.GetMethodID (class_ref, "requestConnectionPriority", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int is wrapped in a JValue with no range check, so whatever value the caller
			// passes, Java receives.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_requestConnectionPriority_I, __args);
		}

		/// <summary>
		/// Cached delegate for requestMTU. It takes an int and returns a bool.
		/// </summary>
		static Delegate cb_requestMTU_I;
#pragma warning disable 0169
		static Delegate GetRequestMTU_IHandler ()
		{
			if (cb_requestMTU_I == null)
				cb_requestMTU_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_RequestMTU_I);
			return cb_requestMTU_I;
		}

		/// <summary>
		/// Forwards the int and returns the managed result to Java.
		/// </summary>
		static bool n_RequestMTU_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RequestMTU (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for requestMTU.
		/// </summary>
		IntPtr id_requestMTU_I;
		/// <summary>
		/// Marshalled like RequestConnectionPriority, but the (I)Z signature means Java returns a
		/// boolean, which comes back through CallBooleanMethod.
		/// </summary>
		public unsafe bool RequestMTU (int p0)
		{
			if (id_requestMTU_I == IntPtr.Zero)
				id_requestMTU_I = JNIEnv.GetMethodID (class_ref, "requestMTU", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallBooleanMethod  (Handle, id_requestMTU_I, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for setCharacteristicIndication: two UUID handles followed by a bool,
		/// then a bool result.
		/// </summary>
		static Delegate cb_setCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z;
#pragma warning disable 0169
		static Delegate GetSetCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_ZHandler ()
		{
			if (cb_setCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z == null)
				cb_setCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, bool>) n_SetCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z);
			return cb_setCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z;
		}

		/// <summary>
		/// The bool arrives already converted and is passed through next to the two wrapped UUIDs.
		/// </summary>
		static bool n_SetCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p0 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetCharacteristicIndication (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for setCharacteristicIndication.
		/// </summary>
		IntPtr id_setCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z;
		public unsafe bool SetCharacteristicIndication (global::Java.Util.UUID p0, global::Java.Util.UUID p1, bool p2)
		{
			if (id_setCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z == IntPtr.Zero)
				id_setCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z = JNIEnv.GetMethodID (class_ref, "setCharacteristicIndication", "(Ljava/util/UUID;Ljava/util/UUID;Z)Z");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The flag fills the Z slot of the signature, after the two UUID handles.
			__args [2] = new JValue (p2);
			var __rm = JNIEnv.CallBooleanMethod  (Handle, id_setCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for setCharacteristicNotification, with the same parameter shape as the
		/// indication variant.
		/// </summary>
		static Delegate cb_setCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z;
#pragma warning disable 0169
		static Delegate GetSetCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_ZHandler ()
		{
			if (cb_setCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z == null)
				cb_setCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, bool>) n_SetCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z);
			return cb_setCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z;
		}

		/// <summary>
		/// Resolves both UUIDs without taking ownership and passes the flag unchanged.
		/// </summary>
		static bool n_SetCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p0 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetCharacteristicNotification (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for setCharacteristicNotification. It is distinct from the indication
		/// cache because the Java method names differ.
		/// </summary>
		IntPtr id_setCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z;
		public unsafe bool SetCharacteristicNotification (global::Java.Util.UUID p0, global::Java.Util.UUID p1, bool p2)
		{
			if (id_setCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z == IntPtr.Zero)
				id_setCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z = JNIEnv.GetMethodID (class_ref, "setCharacteristicNotification", "(Ljava/util/UUID;Ljava/util/UUID;Z)Z");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The third slot carries the enable flag, and the result is Java's boolean.
			__args [2] = new JValue (p2);
			var __rm = JNIEnv.CallBooleanMethod  (Handle, id_setCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for writeCharacteristic. The byte array crosses as an IntPtr handle like
		/// the UUIDs.
		/// </summary>
		static Delegate cb_writeCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB;
#pragma warning disable 0169
		static Delegate GetWriteCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler ()
		{
			if (cb_writeCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB == null)
				cb_writeCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_WriteCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB);
			return cb_writeCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB;
		}

		/// <summary>
		/// Wraps the UUIDs as readCharacteristic does and turns the array handle into managed bytes
		/// before the call.
		/// </summary>
		static bool n_WriteCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p0 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte[] into a new managed array, so the managed
			// implementation works on a copy and not on Java's memory.
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.WriteCharacteristic (p0, p1, p2);
			// Copies the managed array back into the Java array after the call, so any change the
			// implementation made to p2 reaches the Java caller. This is skipped when p2 is null.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for writeCharacteristic.
		/// </summary>
		IntPtr id_writeCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB;
		public unsafe bool WriteCharacteristic (global::Java.Util.UUID p0, global::Java.Util.UUID p1, byte[] p2)
		{
			if (id_writeCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB == IntPtr.Zero)
				id_writeCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB = JNIEnv.GetMethodID (class_ref, "writeCharacteristic", "(Ljava/util/UUID;Ljava/util/UUID;[B)Z");
			// NewArray makes a Java byte[] holding a copy of p2. For p2 = {1, 2, 3}, Java receives
			// a new three-element array, not the managed memory.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Passes the local reference to the Java copy as the third argument.
			__args [2] = new JValue (native_p2);
			var __rm = JNIEnv.CallBooleanMethod  (Handle, id_writeCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB, __args);
			// After the call the Java array is copied back into p2, so if Java set element 0 to 9
			// the caller sees {9, 2, 3}. The local reference is then deleted. Both steps are
			// skipped when p2 is null.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __rm;
		}

		/// <summary>
		/// Cached delegate for writeCharacteristicWithNoRsp. Its shape is identical to
		/// writeCharacteristic.
		/// </summary>
		static Delegate cb_writeCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB;
#pragma warning disable 0169
		static Delegate GetWriteCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler ()
		{
			if (cb_writeCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB == null)
				cb_writeCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_WriteCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB);
			return cb_writeCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB;
		}

		/// <summary>
		/// Same marshalling as the writeCharacteristic callback. Only the managed method it calls
		/// differs.
		/// </summary>
		static bool n_WriteCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p0 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Copies Java's bytes into a fresh managed array for the implementation.
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.WriteCharacteristicWithNoRsp (p0, p1, p2);
			// Writes any managed changes back into Java's array before returning.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for writeCharacteristicWithNoRsp.
		/// </summary>
		IntPtr id_writeCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB;
		public unsafe bool WriteCharacteristicWithNoRsp (global::Java.Util.UUID p0, global::Java.Util.UUID p1, byte[] p2)
		{
			if (id_writeCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB == IntPtr.Zero)
				id_writeCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB = JNIEnv.GetMethodID (class_ref, "writeCharacteristicWithNoRsp", "(Ljava/util/UUID;Ljava/util/UUID;[B)Z");
			// Copies p2 into a new Java array, as WriteCharacteristic does.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (native_p2);
			var __rm = JNIEnv.CallBooleanMethod  (Handle, id_writeCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB, __args);
			// Copy-back and local reference release happen only for a non-null p2, in the same
			// order as in WriteCharacteristic.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __rm;
		}

		/// <summary>
		/// Cached delegate for writeDescriptor: three UUID handles and one byte array handle after
		/// the environment and target.
		/// </summary>
		static Delegate cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB;
#pragma warning disable 0169
		static Delegate GetWriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler ()
		{
			if (cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB == null)
				cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_WriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB);
			return cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB;
		}

		/// <summary>
		/// Wraps the three UUIDs as in readDescriptor and copies the array before calling the
		/// implementation.
		/// </summary>
		static bool n_WriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p0 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p2 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p2, JniHandleOwnership.DoNotTransfer);
			// p3, the fourth parameter, is the only array. It is copied into managed memory for
			// the call.
			byte[] p3 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.WriteDescriptor (p0, p1, p2, p3);
			// Sends any changes to p3 back to the Java array so the Java caller observes them.
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for writeDescriptor.
		/// </summary>
		IntPtr id_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB;
		public unsafe bool WriteDescriptor (global::Java.Util.UUID p0, global::Java.Util.UUID p1, global::Java.Util.UUID p2, byte[] p3)
		{
			if (id_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB == IntPtr.Zero)
				id_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB = JNIEnv.GetMethodID (class_ref, "writeDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[B)Z");
			// Makes the Java copy of p3 before the JValue buffer is filled, so its handle is ready
			// for the fourth slot.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// The array handle fills the last slot, matching the [B at the end of the signature.
			__args [3] = new JValue (native_p3);
			var __rm = JNIEnv.CallBooleanMethod  (Handle, id_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB, __args);
			// Copies Java's array contents back into p3 and then frees the local reference. Both
			// steps are skipped for a null p3.
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			return __rm;
		}

	}

}
