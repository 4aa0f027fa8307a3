/*
 * Wraps a Java object that implements the registered Bluetooth client interface so managed code
 * can call it, and lets Java call into a managed implementation of the same interface. The
 * constructor checks the handle against the interface class and then keeps a global reference to
 * the object's runtime class in class_ref. Every Java method-ID lookup below goes through that
 * reference, so it must exist before any call and is released by Dispose. Outbound methods cache
 * their method ID per instance, turn strings and byte arrays into JNI local references, pack the
 * arguments into a stack-allocated JValue array in signature order, call the Java method and free
 * the local references they made. The static n_ methods run the other way: they resolve the
 * managed object behind a Java receiver, convert each argument and call the managed interface
 * method, while the Get...Handler methods build and cache the delegates that expose them.
 */
using System;
using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib {

	/// <summary>
	/// Maps this class to the Java interface name. DoNotGenerateAcw=true means no Java wrapper
	/// class is produced for it, because it only wraps Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/IBluetoothClient", DoNotGenerateAcw=true)]
	internal class IBluetoothClientInvoker : global::Java.Lang.Object, global::Com.Tuya.Sdk.Blelib.IBluetoothClient {

		/// <summary>
		/// Peer-member table keyed by the interface's Java name and shared by all instances through
		/// the static field. java_class_ref and JniPeerMembers both read from it. It describes the
		/// interface itself, not whatever concrete class a wrapped object has.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/IBluetoothClient", typeof (IBluetoothClientInvoker));

		/// <summary>
		/// Handle of the interface class. Validate is static and runs before any instance exists,
		/// so it tests membership against this reference rather than the per-instance class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the shared table to the base Java.Lang.Object machinery, so member resolution in
		/// the base type is done against the interface.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the runtime class kept in class_ref rather than the interface class, so the base
		/// type works with the concrete Java class of the wrapped object. After Dispose this is
		/// IntPtr.Zero.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type recorded in _members, which was given typeof(IBluetoothClientInvoker)
		/// when the table was built.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It is created in the
		/// constructor, used by every GetMethodID call in this class, and deleted and zeroed in
		/// Dispose. As a global reference it stays valid across JNI frames and threads until it is
		/// deleted.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Turns a raw JNI handle into the managed interface by deferring to
		/// Java.Lang.Object.GetObject. The transfer argument says whether the result takes over the
		/// caller's reference or leaves it with the caller. The new modifier hides the base
		/// GetObject so callers get the interface type directly.
		/// </summary>
		public static new global::Com.Tuya.Sdk.Blelib.IBluetoothClient GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor initializer, before the base constructor sees the handle, so
		/// an object that does not implement the interface is rejected before any wrapper state
		/// exists. The exception text names the instance's actual Java class next to the expected
		/// interface name. The handle is returned unchanged so the call can sit inline as the
		/// base(...) argument.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tuya.sdk.blelib.IBluetoothClient"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and then lets the base Dispose handle the object
		/// handle. The zero check together with the reset means a second Dispose skips the delete
		/// instead of freeing the same global reference twice. The cached id_ fields keep their
		/// values.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate(handle) is evaluated as the argument to the base constructor, so a handle of
		/// the wrong type throws InvalidCastException before the base constructor runs.
		/// </summary>
		public IBluetoothClientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Uses Handle, which the base constructor has just set, so this has to follow
			// base(...). GetObjectClass yields a local reference that is valid only in the current
			// JNI frame. It is promoted to a global reference so later calls, possibly from other
			// threads, can use it, and the local one is deleted at once to free its slot in the
			// local-reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed clearRequest path. It is static, so one delegate
		/// serves all instances, and it stays null until the handler getter first runs.
		/// </summary>
		static Delegate cb_clearRequest_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and returns the same one on later requests. The
		/// Action signature follows the JNI calling shape: JNIEnv pointer, receiver handle, then
		/// one parameter per Java argument, here a string handle and an int. No code in this class
		/// calls these getters or the n_ methods, which is why warning 0169 is switched off around
		/// them.
		/// </summary>
		static Delegate GetClearRequest_Ljava_lang_String_IHandler ()
		{
			if (cb_clearRequest_Ljava_lang_String_I == null)
				cb_clearRequest_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_ClearRequest_Ljava_lang_String_I);
			return cb_clearRequest_Ljava_lang_String_I;
		}

		/// <summary>
		/// Entry point for a call coming from Java. It finds the managed object behind
		/// native__this, converts the Java string to a managed string and forwards both values to
		/// ClearRequest. DoNotTransfer on each conversion leaves the JNI references with the Java
		/// caller, so nothing here deletes them. The ! only silences the nullability checker and
		/// does not stop a null string from reaching the implementation.
		/// </summary>
		static void n_ClearRequest_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ClearRequest (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method ID; it is zero until the first ClearRequest call.
		/// The lookup is done on class_ref, the runtime class, so invokers wrapping objects of
		/// different classes keep their own IDs.
		/// </summary>
		IntPtr id_clearRequest_Ljava_lang_String_I;
		/// <summary>
		/// Calls the Java method through the lazily resolved ID. The string is copied into a new
		/// Java string local reference, and the two JValues are filled in signature order: String
		/// first, then int. The local reference is deleted after the call so repeated calls do not
		/// fill the local-reference table. For ClearRequest("a", 2), index 0 holds the handle of a
		/// Java string "a" and index 1 holds the int 2.
		/// </summary>
		public unsafe void ClearRequest (string p0, int p1)
		{
			if (id_clearRequest_Ljava_lang_String_I == IntPtr.Zero)
				id_clearRequest_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "clearRequest", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_clearRequest_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed configMtu path. It is created once and shared by
		/// all instances.
		/// </summary>
		static Delegate cb_configMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_;
#pragma warning disable 0169
		/// <summary>
		/// The Action has five parameters: env, receiver, the string handle, the int value and the
		/// response-object handle, matching the Java signature (String, int, response).
		/// </summary>
		static Delegate GetConfigMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_Handler ()
		{
			if (cb_configMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_ == null)
				cb_configMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ConfigMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_);
			return cb_configMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_;
		}

		/// <summary>
		/// The string goes through GetString and the int passes as is. The response handle is
		/// wrapped as the managed response interface with DoNotTransfer, so the wrapper does not
		/// take over the Java caller's reference. All three values are then forwarded to the
		/// managed ConfigMtu.
		/// </summary>
		static void n_ConfigMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleMtuResponse? p2 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleMtuResponse> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ConfigMtu (p0!, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for configMtu, filled on the first call from class_ref.
		/// </summary>
		IntPtr id_configMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_;
		/// <summary>
		/// Marshals three arguments: a new local string reference, the int unchanged, and the
		/// response object's existing handle, or IntPtr.Zero when p2 is null so Java receives null.
		/// Only the string reference is created here, so only it is deleted afterwards; the
		/// response handle belongs to its managed wrapper. For ConfigMtu(s, 185, null) the array is
		/// [string handle, 185, IntPtr.Zero].
		/// </summary>
		public unsafe void ConfigMtu (string p0, int p1, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleMtuResponse? p2)
		{
			if (id_configMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_ == IntPtr.Zero)
				id_configMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_ = JNIEnv.GetMethodID (class_ref, "configMtu", "(Ljava/lang/String;ILcom/tuya/sdk/blelib/connect/response/BleMtuResponse;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_configMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed connect path.
		/// </summary>
		static Delegate cb_connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_;
#pragma warning disable 0169
		/// <summary>
		/// The Action takes env, receiver and three object handles: the string, the options object
		/// and the response.
		/// </summary>
		static Delegate GetConnect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_Handler ()
		{
			if (cb_connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_ == null)
				cb_connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_);
			return cb_connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_;
		}

		/// <summary>
		/// Converts the three handles: the string with GetString, and the options and the response
		/// with GetObject, none taking ownership. The ! on p0 and p1 only quiets the nullability
		/// checker; a null coming from Java is still passed on to Connect.
		/// </summary>
		static void n_Connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Blelib.Connect.Options.BleConnectOptions? p1 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Options.BleConnectOptions> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse? p2 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Connect (p0!, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for connect, resolved on first use.
		/// </summary>
		IntPtr id_connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_;
		/// <summary>
		/// p1 is declared non-nullable, but the code still checks it and sends IntPtr.Zero for
		/// null, exactly as for the nullable response p2. Casting to Java.Lang.Object reads each
		/// managed wrapper's JNI handle. The argument order must match the signature string given
		/// to GetMethodID, or Java would get arguments of the wrong types.
		/// </summary>
		public unsafe void Connect (string p0, global::Com.Tuya.Sdk.Blelib.Connect.Options.BleConnectOptions p1, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse? p2)
		{
			if (id_connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_ == IntPtr.Zero)
				id_connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_ = JNIEnv.GetMethodID (class_ref, "connect", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/options/BleConnectOptions;Lcom/tuya/sdk/blelib/connect/response/BleConnectResponse;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed disconnect path.
		/// </summary>
		static Delegate cb_disconnect_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Single-argument shape: env, receiver, and one string handle.
		/// </summary>
		static Delegate GetDisconnect_Ljava_lang_String_Handler ()
		{
			if (cb_disconnect_Ljava_lang_String_ == null)
				cb_disconnect_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Disconnect_Ljava_lang_String_);
			return cb_disconnect_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string and calls Disconnect on the managed object found for
		/// native__this.
		/// </summary>
		static void n_Disconnect_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Disconnect (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for disconnect.
		/// </summary>
		IntPtr id_disconnect_Ljava_lang_String_;
		/// <summary>
		/// Sends one JValue holding a freshly created Java string and deletes that local reference
		/// once the call returns. Disconnect and OnlyDisconnect differ only in the Java method name
		/// they look up.
		/// </summary>
		public unsafe void Disconnect (string p0)
		{
			if (id_disconnect_Ljava_lang_String_ == IntPtr.Zero)
				id_disconnect_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "disconnect", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_disconnect_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed discoveryServices path.
		/// </summary>
		static Delegate cb_discoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_;
#pragma warning disable 0169
		/// <summary>
		/// The Action takes env, receiver, a string handle and a response handle.
		/// </summary>
		static Delegate GetDiscoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_Handler ()
		{
			if (cb_discoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_ == null)
				cb_discoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DiscoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_);
			return cb_discoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_;
		}

		/// <summary>
		/// Converts the string and wraps the response handle as the connect-response interface, the
		/// same response type that connect uses, then forwards both to DiscoveryServices.
		/// </summary>
		static void n_DiscoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse? p1 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DiscoveryServices (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for discoveryServices.
		/// </summary>
		IntPtr id_discoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_;
		/// <summary>
		/// Two arguments: a new local string and the response's existing handle, or zero for null.
		/// Only the string is a new local reference, so only it is deleted after the call.
		/// </summary>
		public unsafe void DiscoveryServices (string p0, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse? p1)
		{
			if (id_discoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_ == IntPtr.Zero)
				id_discoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_ = JNIEnv.GetMethodID (class_ref, "discoveryServices", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/response/BleConnectResponse;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_discoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed indicate path.
		/// </summary>
		static Delegate cb_indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_;
#pragma warning disable 0169
		/// <summary>
		/// The Action has six parameters: env, receiver, and handles for the string, two UUID
		/// objects and the notify response.
		/// </summary>
		static Delegate GetIndicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_Handler ()
		{
			if (cb_indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ == null)
				cb_indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_);
			return cb_indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_;
		}

		/// <summary>
		/// The two UUIDs are Java objects, so they are wrapped with GetObject rather than converted
		/// to a managed Guid. The response is also wrapped with a trailing !, which affects only
		/// the compiler's null analysis.
		/// </summary>
		static void n_Indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID p2 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse? p3 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.Indicate (p0!, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for indicate.
		/// </summary>
		IntPtr id_indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_;
		/// <summary>
		/// The UUIDs are already Java objects, so their existing handles go straight into the array
		/// and nothing is created for them. Only the string is a new local reference and is deleted
		/// afterwards. With UUIDs u1 and u2 and a null response, the array is [string handle, u1
		/// handle, u2 handle, IntPtr.Zero].
		/// </summary>
		public unsafe void Indicate (string p0, global::Java.Util.UUID p1, global::Java.Util.UUID p2, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse? p3)
		{
			if (id_indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ == IntPtr.Zero)
				id_indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ = JNIEnv.GetMethodID (class_ref, "indicate", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleNotifyResponse;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed notify path; the shape matches indicate.
		/// </summary>
		static Delegate cb_notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Same six-parameter Action shape as indicate: env, receiver, string, two UUIDs, response.
		/// </summary>
		static Delegate GetNotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_Handler ()
		{
			if (cb_notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ == null)
				cb_notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_);
			return cb_notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_;
		}

		/// <summary>
		/// Same conversions as the indicate handler, but forwards to the managed Notify.
		/// </summary>
		static void n_Notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID p2 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse? p3 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.Notify (p0!, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for notify.
		/// </summary>
		IntPtr id_notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_;
		/// <summary>
		/// Same marshalling as Indicate. The only difference is the Java method name "notify",
		/// which is resolved on class_ref the first time.
		/// </summary>
		public unsafe void Notify (string p0, global::Java.Util.UUID p1, global::Java.Util.UUID p2, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse? p3)
		{
			if (id_notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ == IntPtr.Zero)
				id_notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ = JNIEnv.GetMethodID (class_ref, "notify", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleNotifyResponse;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed notifyMesh path.
		/// </summary>
		static Delegate cb_notifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Six-parameter Action like notify: env, receiver, string, two UUIDs, response.
		/// </summary>
		static Delegate GetNotifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_Handler ()
		{
			if (cb_notifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ == null)
				cb_notifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_NotifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_);
			return cb_notifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_;
		}

		/// <summary>
		/// Converts the string, both UUIDs and the notify response, then calls NotifyMesh on the
		/// managed object.
		/// </summary>
		static void n_NotifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID p2 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse? p3 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.NotifyMesh (p0!, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for notifyMesh.
		/// </summary>
		IntPtr id_notifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_;
		/// <summary>
		/// Follows the Notify pattern with the Java method name "notifyMesh". Four JValues are
		/// filled, and the single string local reference is freed after the call.
		/// </summary>
		public unsafe void NotifyMesh (string p0, global::Java.Util.UUID p1, global::Java.Util.UUID p2, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse? p3)
		{
			if (id_notifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ == IntPtr.Zero)
				id_notifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ = JNIEnv.GetMethodID (class_ref, "notifyMesh", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleNotifyResponse;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_notifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed onlyDisconnect path.
		/// </summary>
		static Delegate cb_onlyDisconnect_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Three-parameter Action: env, receiver, string handle.
		/// </summary>
		static Delegate GetOnlyDisconnect_Ljava_lang_String_Handler ()
		{
			if (cb_onlyDisconnect_Ljava_lang_String_ == null)
				cb_onlyDisconnect_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnlyDisconnect_Ljava_lang_String_);
			return cb_onlyDisconnect_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the string and forwards it to OnlyDisconnect on the managed object.
		/// </summary>
		static void n_OnlyDisconnect_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnlyDisconnect (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for onlyDisconnect.
		/// </summary>
		IntPtr id_onlyDisconnect_Ljava_lang_String_;
		/// <summary>
		/// Same single-string marshalling as Disconnect but aimed at the Java method
		/// "onlyDisconnect". The string local reference is deleted when the call returns.
		/// </summary>
		public unsafe void OnlyDisconnect (string p0)
		{
			if (id_onlyDisconnect_Ljava_lang_String_ == IntPtr.Zero)
				id_onlyDisconnect_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onlyDisconnect", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_onlyDisconnect_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed read path.
		/// </summary>
		static Delegate cb_read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Six-parameter Action: env, receiver, string, two UUIDs and a read-response handle.
		/// </summary>
		static Delegate GetRead_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_Handler ()
		{
			if (cb_read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_ == null)
				cb_read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_);
			return cb_read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_;
		}

		/// <summary>
		/// Converts the string and both UUIDs, wraps the read response without the trailing ! used
		/// by the notify handlers, and calls Read.
		/// </summary>
		static void n_Read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID p2 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadResponse? p3 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadResponse> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.Read (p0!, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for read.
		/// </summary>
		IntPtr id_read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_;
		/// <summary>
		/// Four arguments in signature order: new string local reference, the two UUID handles and
		/// the read response handle or zero. As with the notify family, only the string is freed
		/// afterwards.
		/// </summary>
		public unsafe void Read (string p0, global::Java.Util.UUID p1, global::Java.Util.UUID p2, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadResponse? p3)
		{
			if (id_read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_ == IntPtr.Zero)
				id_read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_ = JNIEnv.GetMethodID (class_ref, "read", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleReadResponse;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed readDescriptor path.
		/// </summary>
		static Delegate cb_readDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Seven-parameter Action: env, receiver, string, three UUID handles and the read-response
		/// handle.
		/// </summary>
		static Delegate GetReadDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_Handler ()
		{
			if (cb_readDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_ == null)
				cb_readDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ReadDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_);
			return cb_readDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_;
		}

		/// <summary>
		/// Wraps three UUIDs instead of two, in the order they arrive, then the read response, and
		/// forwards all five values to ReadDescriptor.
		/// </summary>
		static void n_ReadDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID p2 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID p3 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadResponse? p4 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadResponse> (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.ReadDescriptor (p0!, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for readDescriptor.
		/// </summary>
		IntPtr id_readDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_;
		/// <summary>
		/// Five JValues: string, three UUID handles, read response. Indices 1 to 3 keep the UUIDs
		/// in parameter order, which must match the three UUID slots in the signature string;
		/// swapping them would be accepted by JNI without complaint, since all three have the same
		/// type.
		/// </summary>
		public unsafe void ReadDescriptor (string p0, global::Java.Util.UUID p1, global::Java.Util.UUID p2, global::Java.Util.UUID p3, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadResponse? p4)
		{
			if (id_readDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_ == IntPtr.Zero)
				id_readDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_ = JNIEnv.GetMethodID (class_ref, "readDescriptor", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleReadResponse;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			__args [4] = new JValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_readDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed readRssi path.
		/// </summary>
		static Delegate cb_readRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Four-parameter Action: env, receiver, string handle and RSSI-response handle.
		/// </summary>
		static Delegate GetReadRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_Handler ()
		{
			if (cb_readRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_ == null)
				cb_readRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ReadRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_);
			return cb_readRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_;
		}

		/// <summary>
		/// Converts the string, wraps the RSSI response interface, and calls ReadRssi on the
		/// managed object.
		/// </summary>
		static void n_ReadRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadRssiResponse? p1 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadRssiResponse> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadRssi (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for readRssi.
		/// </summary>
		IntPtr id_readRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_;
		/// <summary>
		/// Two arguments: a new string local reference and the response handle, or zero when p1 is
		/// null. The string reference is released after the call.
		/// </summary>
		public unsafe void ReadRssi (string p0, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadRssiResponse? p1)
		{
			if (id_readRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_ == IntPtr.Zero)
				id_readRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_ = JNIEnv.GetMethodID (class_ref, "readRssi", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/response/BleReadRssiResponse;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_readRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed refreshCache path.
		/// </summary>
		static Delegate cb_refreshCache_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Three-parameter Action: env, receiver, string handle.
		/// </summary>
		static Delegate GetRefreshCache_Ljava_lang_String_Handler ()
		{
			if (cb_refreshCache_Ljava_lang_String_ == null)
				cb_refreshCache_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RefreshCache_Ljava_lang_String_);
			return cb_refreshCache_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the string and forwards it to RefreshCache.
		/// </summary>
		static void n_RefreshCache_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RefreshCache (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for refreshCache.
		/// </summary>
		IntPtr id_refreshCache_Ljava_lang_String_;
		/// <summary>
		/// Single-string call to the Java method "refreshCache". It follows the same create, call,
		/// delete order for the local string reference as Disconnect.
		/// </summary>
		public unsafe void RefreshCache (string p0)
		{
			if (id_refreshCache_Ljava_lang_String_ == IntPtr.Zero)
				id_refreshCache_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "refreshCache", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_refreshCache_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed registerBluetoothBondListener path.
		/// </summary>
		static Delegate cb_registerBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_;
#pragma warning disable 0169
		/// <summary>
		/// Three-parameter Action: env, receiver and the listener handle.
		/// </summary>
		static Delegate GetRegisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_Handler ()
		{
			if (cb_registerBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_ == null)
				cb_registerBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_);
			return cb_registerBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_;
		}

		/// <summary>
		/// The listener parameter is a class type here, not an interface, but it is wrapped with
		/// GetObject in the same way before RegisterBluetoothBondListener is called.
		/// </summary>
		static void n_RegisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothBondListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothBondListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterBluetoothBondListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for registerBluetoothBondListener.
		/// </summary>
		IntPtr id_registerBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_;
		/// <summary>
		/// Only an existing object handle is passed, so no local reference is created and nothing
		/// has to be deleted after the call. A null listener is sent as IntPtr.Zero.
		/// </summary>
		public unsafe void RegisterBluetoothBondListener (global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothBondListener? p0)
		{
			if (id_registerBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_ == IntPtr.Zero)
				id_registerBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_ = JNIEnv.GetMethodID (class_ref, "registerBluetoothBondListener", "(Lcom/tuya/sdk/blelib/receiver/listener/BluetoothBondListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_registerBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_, __args);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed registerBluetoothStateListener path.
		/// </summary>
		static Delegate cb_registerBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_;
#pragma warning disable 0169
		/// <summary>
		/// Three-parameter Action: env, receiver, listener handle.
		/// </summary>
		static Delegate GetRegisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_Handler ()
		{
			if (cb_registerBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_ == null)
				cb_registerBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_);
			return cb_registerBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_;
		}

		/// <summary>
		/// Wraps the state listener handle without taking ownership and calls
		/// RegisterBluetoothStateListener.
		/// </summary>
		static void n_RegisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Listener.BluetoothStateListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Listener.BluetoothStateListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterBluetoothStateListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for registerBluetoothStateListener.
		/// </summary>
		IntPtr id_registerBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_;
		/// <summary>
		/// One object argument and no local references, like RegisterBluetoothBondListener. Java
		/// keeps whatever reference it wants to the listener; this call does not change the managed
		/// wrapper's handle.
		/// </summary>
		public unsafe void RegisterBluetoothStateListener (global::Com.Tuya.Sdk.Blelib.Connect.Listener.BluetoothStateListener? p0)
		{
			if (id_registerBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_ == IntPtr.Zero)
				id_registerBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_ = JNIEnv.GetMethodID (class_ref, "registerBluetoothStateListener", "(Lcom/tuya/sdk/blelib/connect/listener/BluetoothStateListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_registerBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_, __args);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed registerConnectStatusListener path.
		/// </summary>
		static Delegate cb_registerConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_;
#pragma warning disable 0169
		/// <summary>
		/// Four-parameter Action: env, receiver, string handle and listener handle.
		/// </summary>
		static Delegate GetRegisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_Handler ()
		{
			if (cb_registerConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_ == null)
				cb_registerConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_);
			return cb_registerConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_;
		}

		/// <summary>
		/// Converts the string and the connect-status listener, then calls
		/// RegisterConnectStatusListener with them.
		/// </summary>
		static void n_RegisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Blelib.Connect.Listener.BleConnectStatusListener? p1 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Listener.BleConnectStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RegisterConnectStatusListener (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for registerConnectStatusListener.
		/// </summary>
		IntPtr id_registerConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_;
		/// <summary>
		/// Passes a new string local reference with the listener's handle, or zero for null, and
		/// deletes only the string reference afterwards.
		/// </summary>
		public unsafe void RegisterConnectStatusListener (string p0, global::Com.Tuya.Sdk.Blelib.Connect.Listener.BleConnectStatusListener? p1)
		{
			if (id_registerConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_ == IntPtr.Zero)
				id_registerConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_ = JNIEnv.GetMethodID (class_ref, "registerConnectStatusListener", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/listener/BleConnectStatusListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_registerConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed requestConnectionPriority path.
		/// </summary>
		static Delegate cb_requestConnectionPriority_ILjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Here the int comes before the string, so the Action is env, receiver, int, string
		/// handle, matching the signature (ILjava/lang/String;)V.
		/// </summary>
		static Delegate GetRequestConnectionPriority_ILjava_lang_String_Handler ()
		{
			if (cb_requestConnectionPriority_ILjava_lang_String_ == null)
				cb_requestConnectionPriority_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_RequestConnectionPriority_ILjava_lang_String_);
			return cb_requestConnectionPriority_ILjava_lang_String_;
		}

		/// <summary>
		/// The int needs no conversion; only the string at position two goes through GetString
		/// before RequestConnectionPriority is called.
		/// </summary>
		static void n_RequestConnectionPriority_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RequestConnectionPriority (p0, p1!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for requestConnectionPriority.
		/// </summary>
		IntPtr id_requestConnectionPriority_ILjava_lang_String_;
		/// <summary>
		/// The JValue order follows the Java signature, int at index 0 and string at index 1, the
		/// reverse of ClearRequest. For RequestConnectionPriority(1, s) the array is [1, handle of
		/// s]. The string local reference is deleted after the call.
		/// </summary>
		public unsafe void RequestConnectionPriority (int p0, string p1)
		{
			if (id_requestConnectionPriority_ILjava_lang_String_ == IntPtr.Zero)
				id_requestConnectionPriority_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "requestConnectionPriority", "(ILjava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_requestConnectionPriority_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed search path.
		/// </summary>
		static Delegate cb_search_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Four-parameter Action: env, receiver, search-request handle and search-response handle.
		/// </summary>
		static Delegate GetSearch_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_Handler ()
		{
			if (cb_search_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_ == null)
				cb_search_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Search_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_);
			return cb_search_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_;
		}

		/// <summary>
		/// Neither argument is a string; both are wrapped with GetObject, the request as a class
		/// and the response as an interface, and passed to Search.
		/// </summary>
		static void n_Search_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Search.SearchRequest? p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.SearchRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse? p1 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Search (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for search.
		/// </summary>
		IntPtr id_search_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_;
		/// <summary>
		/// Two object handles, each zero when null. No local references are created here, so the
		/// method ends right after the call.
		/// </summary>
		public unsafe void Search (global::Com.Tuya.Sdk.Blelib.Search.SearchRequest? p0, global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse? p1)
		{
			if (id_search_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_ == IntPtr.Zero)
				id_search_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_ = JNIEnv.GetMethodID (class_ref, "search", "(Lcom/tuya/sdk/blelib/search/SearchRequest;Lcom/tuya/sdk/blelib/search/response/SearchResponse;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_search_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_, __args);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed stopSearch path.
		/// </summary>
		static Delegate cb_stopSearch;
#pragma warning disable 0169
		/// <summary>
		/// The Action has only env and receiver because the Java method takes no arguments.
		/// </summary>
		static Delegate GetStopSearchHandler ()
		{
			if (cb_stopSearch == null)
				cb_stopSearch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopSearch);
			return cb_stopSearch;
		}

		/// <summary>
		/// Resolves the managed object for the receiver and calls StopSearch on it; nothing else is
		/// converted.
		/// </summary>
		static void n_StopSearch (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StopSearch ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for stopSearch, signature ()V.
		/// </summary>
		IntPtr id_stopSearch;
		/// <summary>
		/// Uses the CallVoidMethod overload without an argument array, since there is nothing to
		/// marshal and nothing to free.
		/// </summary>
		public unsafe void StopSearch ()
		{
			if (id_stopSearch == IntPtr.Zero)
				id_stopSearch = JNIEnv.GetMethodID (class_ref, "stopSearch", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_stopSearch);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed unindicate path.
		/// </summary>
		static Delegate cb_unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Six-parameter Action: env, receiver, string, two UUIDs and an unnotify-response handle.
		/// </summary>
		static Delegate GetUnindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_Handler ()
		{
			if (cb_unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_ == null)
				cb_unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_);
			return cb_unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_;
		}

		/// <summary>
		/// Same conversions as the indicate handler, except that the response is the
		/// unnotify-response interface; it then calls Unindicate.
		/// </summary>
		static void n_Unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID p2 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse? p3 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.Unindicate (p0!, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for unindicate.
		/// </summary>
		IntPtr id_unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_;
		/// <summary>
		/// Mirrors Indicate with the unnotify response type in the last slot. Four JValues are
		/// filled, and the string local reference is freed after the call.
		/// </summary>
		public unsafe void Unindicate (string p0, global::Java.Util.UUID p1, global::Java.Util.UUID p2, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse? p3)
		{
			if (id_unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_ == IntPtr.Zero)
				id_unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_ = JNIEnv.GetMethodID (class_ref, "unindicate", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleUnnotifyResponse;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed unnotify path.
		/// </summary>
		static Delegate cb_unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Six-parameter Action: env, receiver, string, two UUIDs and the unnotify response.
		/// </summary>
		static Delegate GetUnnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_Handler ()
		{
			if (cb_unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_ == null)
				cb_unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_);
			return cb_unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_;
		}

		/// <summary>
		/// Converts the string and UUIDs, wraps the unnotify response, and forwards to Unnotify.
		/// </summary>
		static void n_Unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID p2 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse? p3 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.Unnotify (p0!, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for unnotify.
		/// </summary>
		IntPtr id_unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_;
		/// <summary>
		/// Same marshalling as Unindicate with the Java method name "unnotify"; only the string
		/// local reference is deleted afterwards.
		/// </summary>
		public unsafe void Unnotify (string p0, global::Java.Util.UUID p1, global::Java.Util.UUID p2, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse? p3)
		{
			if (id_unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_ == IntPtr.Zero)
				id_unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_ = JNIEnv.GetMethodID (class_ref, "unnotify", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleUnnotifyResponse;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed unregisterBluetoothBondListener path.
		/// </summary>
		static Delegate cb_unregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_;
#pragma warning disable 0169
		/// <summary>
		/// Three-parameter Action: env, receiver, listener handle.
		/// </summary>
		static Delegate GetUnregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_Handler ()
		{
			if (cb_unregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_ == null)
				cb_unregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_);
			return cb_unregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_;
		}

		/// <summary>
		/// Wraps the bond listener and calls UnregisterBluetoothBondListener. The wrapper found
		/// here is what the managed implementation has to compare against whatever it stored at
		/// registration.
		/// </summary>
		static void n_UnregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothBondListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothBondListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterBluetoothBondListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for unregisterBluetoothBondListener.
		/// </summary>
		IntPtr id_unregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_;
		/// <summary>
		/// Passes the listener's handle, or zero for null, with no local references to clean up.
		/// </summary>
		public unsafe void UnregisterBluetoothBondListener (global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothBondListener? p0)
		{
			if (id_unregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_ == IntPtr.Zero)
				id_unregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_ = JNIEnv.GetMethodID (class_ref, "unregisterBluetoothBondListener", "(Lcom/tuya/sdk/blelib/receiver/listener/BluetoothBondListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_unregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_, __args);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed unregisterBluetoothStateListener path.
		/// </summary>
		static Delegate cb_unregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_;
#pragma warning disable 0169
		/// <summary>
		/// Three-parameter Action: env, receiver, listener handle.
		/// </summary>
		static Delegate GetUnregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_Handler ()
		{
			if (cb_unregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_ == null)
				cb_unregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_);
			return cb_unregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_;
		}

		/// <summary>
		/// Wraps the state listener without taking ownership and forwards it to
		/// UnregisterBluetoothStateListener.
		/// </summary>
		static void n_UnregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Listener.BluetoothStateListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Listener.BluetoothStateListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterBluetoothStateListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for unregisterBluetoothStateListener.
		/// </summary>
		IntPtr id_unregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_;
		/// <summary>
		/// Single object argument, no local references created. The same managed listener object
		/// passed to RegisterBluetoothStateListener yields the same handle here.
		/// </summary>
		public unsafe void UnregisterBluetoothStateListener (global::Com.Tuya.Sdk.Blelib.Connect.Listener.BluetoothStateListener? p0)
		{
			if (id_unregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_ == IntPtr.Zero)
				id_unregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_ = JNIEnv.GetMethodID (class_ref, "unregisterBluetoothStateListener", "(Lcom/tuya/sdk/blelib/connect/listener/BluetoothStateListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_unregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_, __args);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed unregisterConnectStatusListener path.
		/// </summary>
		static Delegate cb_unregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_;
#pragma warning disable 0169
		/// <summary>
		/// Four-parameter Action: env, receiver, string handle, listener handle.
		/// </summary>
		static Delegate GetUnregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_Handler ()
		{
			if (cb_unregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_ == null)
				cb_unregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UnregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_);
			return cb_unregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_;
		}

		/// <summary>
		/// Converts the string and the connect-status listener, then calls
		/// UnregisterConnectStatusListener.
		/// </summary>
		static void n_UnregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Blelib.Connect.Listener.BleConnectStatusListener? p1 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Listener.BleConnectStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterConnectStatusListener (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for unregisterConnectStatusListener.
		/// </summary>
		IntPtr id_unregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_;
		/// <summary>
		/// A new string local reference plus the listener handle; the string reference is deleted
		/// after the call, and the listener handle is left alone.
		/// </summary>
		public unsafe void UnregisterConnectStatusListener (string p0, global::Com.Tuya.Sdk.Blelib.Connect.Listener.BleConnectStatusListener? p1)
		{
			if (id_unregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_ == IntPtr.Zero)
				id_unregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_ = JNIEnv.GetMethodID (class_ref, "unregisterConnectStatusListener", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/listener/BleConnectStatusListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_unregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed write path.
		/// </summary>
		static Delegate cb_write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Seven-parameter Action: env, receiver, string, two UUIDs, the byte-array handle and the
		/// write-response handle.
		/// </summary>
		static Delegate GetWrite_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_Handler ()
		{
			if (cb_write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ == null)
				cb_write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_);
			return cb_write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_;
		}

		/// <summary>
		/// The Java byte[] is copied into a new managed array rather than shared, so the managed
		/// Write works on its own copy.
		/// </summary>
		static void n_Write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID p2 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// GetArray makes the managed copy; edits to it do not reach Java by themselves.
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse? p4 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse> (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.Write (p0!, p1, p2, p3, p4);
			// Copies the managed array back into the Java array after Write returns, so bytes
			// changed in place become visible to the Java caller. For example, if Write sets p3[0]
			// to 7, the Java array's first element is 7 afterwards.
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for write; the [B in its signature is the JNI code for byte[].
		/// </summary>
		IntPtr id_write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_;
		/// <summary>
		/// Sends a string, two UUID handles, a byte array and an optional write response, in that
		/// order.
		/// </summary>
		public unsafe void Write (string p0, global::Java.Util.UUID p1, global::Java.Util.UUID p2, byte[] p3, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse? p4)
		{
			if (id_write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ == IntPtr.Zero)
				id_write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ = JNIEnv.GetMethodID (class_ref, "write", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleWriteResponse;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// NewArray copies the managed bytes into a new Java byte[] held as a local reference,
			// so Java never touches p3 directly.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			// Once the call returns, the Java array is copied back into p3 so any change Java made
			// shows up in the caller's array, and then the local array reference is freed. The
			// copy-back and the delete both happen only when p3 is not null.
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed writeDescriptor path.
		/// </summary>
		static Delegate cb_writeDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Eight-parameter Action: env, receiver, string, three UUID handles, the byte-array handle
		/// and the write-response handle.
		/// </summary>
		static Delegate GetWriteDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_Handler ()
		{
			if (cb_writeDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ == null)
				cb_writeDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WriteDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_);
			return cb_writeDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_;
		}

		/// <summary>
		/// Same two-way byte handling as the write handler, with the array at position five after
		/// three UUIDs.
		/// </summary>
		static void n_WriteDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID p2 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID p3 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			// Managed copy of the Java byte[]; it is written back after the call below.
			byte[] p4 = (byte[]) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse? p5 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse> (native_p5, JniHandleOwnership.DoNotTransfer);
			__this.WriteDescriptor (p0!, p1, p2, p3, p4, p5);
			// Pushes any in-place edits made by WriteDescriptor back into the Java caller's array.
			if (p4 != null)
				JNIEnv.CopyArray (p4, native_p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for writeDescriptor.
		/// </summary>
		IntPtr id_writeDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_;
		/// <summary>
		/// Six JValues: string, three UUIDs, the byte array at index 4 and the write response.
		/// </summary>
		public unsafe void WriteDescriptor (string p0, global::Java.Util.UUID p1, global::Java.Util.UUID p2, global::Java.Util.UUID p3, byte[] p4, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse? p5)
		{
			if (id_writeDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ == IntPtr.Zero)
				id_writeDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ = JNIEnv.GetMethodID (class_ref, "writeDescriptor", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleWriteResponse;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Creates the Java copy of p4 as a local reference; it is released further down only
			// when p4 is not null.
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			__args [4] = new JValue (native_p4);
			__args [5] = new JValue (p5 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_writeDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			// Copies Java's view of the array back into p4 and deletes the local array reference,
			// in that order, since the copy needs the reference to still be valid.
			if (p4 != null) {
				JNIEnv.CopyArray (native_p4, p4);
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed writeNoRsp path.
		/// </summary>
		static Delegate cb_writeNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Seven-parameter Action, the same layout as write: env, receiver, string, two UUIDs, byte
		/// array, write response.
		/// </summary>
		static Delegate GetWriteNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_Handler ()
		{
			if (cb_writeNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ == null)
				cb_writeNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WriteNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_);
			return cb_writeNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_;
		}

		/// <summary>
		/// Same conversions and copy-back as the write handler, forwarding to WriteNoRsp instead.
		/// </summary>
		static void n_WriteNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Tuya.Sdk.Blelib.IBluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IBluetoothClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID p2 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// Managed copy of the Java bytes that WriteNoRsp receives.
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse? p4 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse> (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.WriteNoRsp (p0!, p1, p2, p3, p4);
			// Writes the managed array's final contents back into the Java array after the call.
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for writeNoRsp.
		/// </summary>
		IntPtr id_writeNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_;
		/// <summary>
		/// Marshals exactly like Write but targets the Java method "writeNoRsp". The byte array
		/// goes out as a new Java array and is copied back afterwards.
		/// </summary>
		public unsafe void WriteNoRsp (string p0, global::Java.Util.UUID p1, global::Java.Util.UUID p2, byte[] p3, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse? p4)
		{
			if (id_writeNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ == IntPtr.Zero)
				id_writeNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ = JNIEnv.GetMethodID (class_ref, "writeNoRsp", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleWriteResponse;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Java byte[] copy of p3, passed at index 3.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_writeNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			// Copies the Java array back into p3 and then frees the local reference, both only
			// when p3 is not null, mirroring the end of Write.
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

	}
}
