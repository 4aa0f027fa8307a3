/*
 * Exposes the Java class BleConnectMaster to managed code through JNI, in both directions. A call
 * from C# goes through one of the public virtual methods. That method packs its arguments into a
 * stack-allocated JniArgumentValue array, looks up the Java method by its name-and-signature key
 * in the shared static _members cache, and invokes it on the wrapped Java object. A call from Java
 * into a managed subclass that overrides one of those methods goes the other way: the Register
 * attribute names a static getter that lazily builds a delegate over an n_ method, which wraps the
 * raw JNI handles as managed objects and calls the override. Object arguments travel as JNI
 * handles, while byte and object arrays are copied into fresh Java arrays and copied back after
 * the call. The type holds no instance fields; its only state is the static member cache and the
 * lazily built delegates.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Connect {
	/// <summary>
	/// Binds this managed type to the Java class named by its JNI path. DoNotGenerateAcw marks that
	/// class as already existing on the Java side, so no separate Java wrapper class is produced
	/// for this type. Besides the BLE connection contract, the class implements Handler.ICallback
	/// through HandleMessage and the proxy interceptor contract through OnIntercept.
	/// </summary>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/BleConnectMaster", DoNotGenerateAcw=true)]
	public class BleConnectMaster : global::Java.Lang.Object, global::Android.OS.Handler.ICallback, global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectMaster, global::Com.Tuya.Sdk.Blelib.Utils.Proxy.IProxyInterceptor {
		/// <summary>
		/// Shared per-type cache of the JNI class reference and of method IDs, keyed by strings of
		/// the form "name.signature". Every Invoke call below resolves its Java method through this
		/// object, so a key that does not match a real Java method fails at call time, not at build
		/// time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/connect/BleConnectMaster", typeof (BleConnectMaster));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared member cache; callers must not
		/// delete it, because the cache keeps owning the reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the same member cache that this type's own calls use, so
		/// lookups for this type go through one table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class that marks where this binding's class hierarchy starts. The base
		/// Java.Lang.Object uses it, with ThresholdType, when deciding how to dispatch calls for an
		/// instance whose managed type is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. When an instance's runtime type differs from this
		/// one, as it does for a managed subclass, the instance-method invoker can call the Java
		/// implementation non-virtually, so a subclass calling base does not re-enter its own
		/// override.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor, so managed instances only come into being by wrapping an
		/// existing Java reference. The transfer flag states whether the new wrapper takes
		/// ownership of that JNI reference or leaves it with the caller.
		/// </summary>
		protected BleConnectMaster (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of clearRequest. It stays null until the
		/// getter below is first asked for it, and is then reused for every later registration.
		/// </summary>
		static Delegate cb_clearRequest_I;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by name through the Register attribute on ClearRequest rather than called
		/// directly from C#. That is why these connector members sit inside a warning suppression
		/// for members that appear unused.
		/// </summary>
		static Delegate GetClearRequest_IHandler ()
		{
			// Lazy creation: the delegate is built once and then returned from the static field.
			// JNINativeWrapper.CreateDelegate wraps n_ClearRequest_I so that managed exceptions
			// are handled at the JNI boundary instead of escaping into native frames.
			if (cb_clearRequest_I == null)
				cb_clearRequest_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ClearRequest_I);
			return cb_clearRequest_I;
		}

		/// <summary>
		/// Entry point used when Java calls clearRequest on an object whose managed type overrides
		/// ClearRequest. The int needs no conversion because JNI passes it by value.
		/// </summary>
		static void n_ClearRequest_I (IntPtr jnienv, IntPtr native__this, int clearType)
		{
			// Finds or creates the managed wrapper for the Java receiver. DoNotTransfer leaves the
			// JNI local reference owned by the calling Java frame, so this code must not delete
			// it.
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearRequest (clearType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links the Java method clearRequest with signature "(I)V" (one int parameter, void
		/// return) to this virtual method. It also names the connector getter that Java uses when a
		/// managed subclass overrides it.
		/// </summary>
		[global::Android.Runtime.Register ("clearRequest", "(I)V", "GetClearRequest_IHandler")]
		public virtual unsafe void ClearRequest (int clearType)
		{
			// Lookup key for the member cache: the Java method name, a dot, then the exact JNI
			// signature. Changing either part breaks the method-ID lookup.
			const string __id = "clearRequest.(I)V";
			try {
				// One slot per Java parameter, allocated on the stack so the call makes no heap
				// allocation. The finally block is empty because an int argument has no managed
				// object that needs keeping alive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (clearType);
				// Calls the Java method on the wrapped object. For a managed subclass the invoker
				// may use a non-virtual call to the Java implementation, as set up by
				// ThresholdType.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of configMtu(int, BleGeneralResponse).
		/// </summary>
		static Delegate cb_configMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		static Delegate GetConfigMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			// Built on first request and then reused, the same pattern every connector getter in
			// this type follows.
			if (cb_configMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_configMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_ConfigMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_configMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Receives the raw int and a JNI reference to the response object, then dispatches to the
		/// managed ConfigMtu override.
		/// </summary>
		static void n_ConfigMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, int mtu, IntPtr native_response)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// If Java passed null, GetObject returns null and the null-forgiving operator only
			// silences the compiler. An override of ConfigMtu must therefore still accept a null
			// response.
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
			__this.ConfigMtu (mtu, response);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature "(ILcom/…/BleGeneralResponse;)V" means an int followed by one object of that
		/// Java class, with a void return.
		/// </summary>
		[global::Android.Runtime.Register ("configMtu", "(ILcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetConfigMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		public virtual unsafe void ConfigMtu (int mtu, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response)
		{
			// Must stay identical to the signature in the Register attribute above; the two are
			// matched only by text.
			const string __id = "configMtu.(ILcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (mtu);
				// A null response becomes a zero handle, which Java sees as null. The cast to
				// Java.Lang.Object works only when the response object is a Java-backed object;
				// any other IBleGeneralResponse implementation makes the cast throw before the
				// call.
				__args [1] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed response wrapper reachable until the JNI call returns, so its
				// handle cannot be released while Java is still using it.
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of connect(BleConnectOptions,
		/// BleGeneralResponse).
		/// </summary>
		static Delegate cb_connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		static Delegate GetConnect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Wraps both incoming references, options and response, before calling the managed Connect
		/// override. Neither is owned here, because both references belong to the calling Java
		/// frame.
		/// </summary>
		static void n_Connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_options, IntPtr native_response)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// BleConnectOptions is a concrete bound class, so GetObject can create a typed wrapper
			// for it directly. A null reference from Java yields null here.
			global::Com.Tuya.Sdk.Blelib.Connect.Options.BleConnectOptions options = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Options.BleConnectOptions> (native_options, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
			__this.Connect (options, response);
		}
#pragma warning restore 0169

		/// <summary>
		/// Both parameters are Java objects, so the signature lists two class descriptors and a
		/// void return.
		/// </summary>
		[global::Android.Runtime.Register ("connect", "(Lcom/tuya/sdk/blelib/connect/options/BleConnectOptions;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetConnect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		public virtual unsafe void Connect (global::Com.Tuya.Sdk.Blelib.Connect.Options.BleConnectOptions? options, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response)
		{
			const string __id = "connect.(Lcom/tuya/sdk/blelib/connect/options/BleConnectOptions;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// options is already a Java.Lang.Object subclass, so its Handle is read without a
				// cast. The response, typed by an interface, needs the cast on the next line.
				__args [0] = new JniArgumentValue (options == null ? IntPtr.Zero : options.Handle);
				__args [1] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are kept alive across the call. Dropping either KeepAlive could
				// let the finalizer release a handle that Java is still reading.
				GC.KeepAlive (options);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of disconnect(), which takes no arguments.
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
		/// Only the receiver needs wrapping, since disconnect passes no parameters.
		/// </summary>
		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Disconnect ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("disconnect", "()V", "GetDisconnectHandler")]
		public virtual unsafe void Disconnect ()
		{
			const string __id = "disconnect.()V";
			try {
				// With no parameters, a null argument pointer is passed instead of an empty stack
				// array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of discoveryService(BleGeneralResponse).
		/// </summary>
		static Delegate cb_discoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		static Delegate GetDiscoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_discoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_discoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DiscoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_discoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Wraps the single response reference and forwards it to the managed DiscoveryService
		/// override.
		/// </summary>
		static void n_DiscoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
			__this.DiscoveryService (response);
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes only a response object; any result comes back through that object rather than
		/// through a return value.
		/// </summary>
		[global::Android.Runtime.Register ("discoveryService", "(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetDiscoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		public virtual unsafe void DiscoveryService (global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response)
		{
			const string __id = "discoveryService.(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null response is passed to Java as a null reference, not rejected on the
				// managed side.
				__args [0] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the response wrapper reachable until the call completes.
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for handleMessage, the Handler.ICallback method. Unlike most methods
		/// here it returns a value, so the delegate type is a Func rather than an Action.
		/// </summary>
		static Delegate cb_handleMessage_Landroid_os_Message_;
#pragma warning disable 0169
		static Delegate GetHandleMessage_Landroid_os_Message_Handler ()
		{
			if (cb_handleMessage_Landroid_os_Message_ == null)
				cb_handleMessage_Landroid_os_Message_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HandleMessage_Landroid_os_Message_);
			return cb_handleMessage_Landroid_os_Message_;
		}

		/// <summary>
		/// Wraps the Android Message and returns the managed override's result unchanged to the
		/// Java caller.
		/// </summary>
		static bool n_HandleMessage_Landroid_os_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Message msg = global::Java.Lang.Object.GetObject<global::Android.OS.Message> (native_msg, JniHandleOwnership.DoNotTransfer)!;
			// The result is returned straight through, so whatever the override reports reaches
			// the Java Handler that invoked the callback.
			bool __ret = __this.HandleMessage (msg);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature ending in "Z" marks a boolean return. That is why this method uses
		/// InvokeVirtualBooleanMethod rather than the void invoker used elsewhere.
		/// </summary>
		[global::Android.Runtime.Register ("handleMessage", "(Landroid/os/Message;)Z", "GetHandleMessage_Landroid_os_Message_Handler")]
		public virtual unsafe bool HandleMessage (global::Android.OS.Message? msg)
		{
			const string __id = "handleMessage.(Landroid/os/Message;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Message derives from Java.Lang.Object, so the cast always succeeds for a
				// non-null value; null becomes a zero handle.
				__args [0] = new JniArgumentValue (msg == null ? IntPtr.Zero : ((global::Java.Lang.Object) msg).Handle);
				// Reads the boolean the Java method returns. The finally block still runs after
				// the return, keeping msg alive for the whole call.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (msg);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of indicate(UUID, UUID,
		/// BleGeneralResponse).
		/// </summary>
		static Delegate cb_indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		static Delegate GetIndicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Receives three references: a service UUID, a characteristic UUID and the response
		/// object.
		/// </summary>
		static void n_Indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each UUID is wrapped as a Java.Util.UUID. The UUID values are not converted to
			// System.Guid; managed code sees the Java object itself.
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
			__this.Indicate (service, character, response);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor lists two java/util/UUID parameters before the response, so argument
		/// order here must match service, then character, then response.
		/// </summary>
		[global::Android.Runtime.Register ("indicate", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetIndicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		public virtual unsafe void Indicate (global::Java.Util.UUID? service, global::Java.Util.UUID? character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response)
		{
			const string __id = "indicate.(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";
			try {
				// Three slots, one per parameter, filled in the same order as the Java signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// UUIDs travel as JNI handles of the existing Java objects. A null service or
				// character reaches Java as null without any check on this side.
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue (character == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [2] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All three object arguments are kept alive until the Java call returns.
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of notify, which has the same parameter
		/// shape as indicate.
		/// </summary>
		static Delegate cb_notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		static Delegate GetNotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Wraps service, character and response before dispatching to the managed Notify override.
		/// </summary>
		static void n_Notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
			__this.Notify (service, character, response);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method is named notify; the managed name Notify keeps it distinct in C#, where
		/// member names are case-sensitive.
		/// </summary>
		[global::Android.Runtime.Register ("notify", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetNotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		public virtual unsafe void Notify (global::Java.Util.UUID? service, global::Java.Util.UUID? character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response)
		{
			const string __id = "notify.(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";
			try {
				// Argument layout is identical to Indicate: two UUID handles, then the response
				// handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue (character == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [2] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Resolved through the "notify.(…)V" key, so the call reaches this three-argument
				// Java method and no other method of the same name.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of notifyMesh, which takes the same three
		/// argument types as notify.
		/// </summary>
		static Delegate cb_notifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		static Delegate GetNotifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_notifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_notifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_NotifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_notifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Wraps the three incoming references and forwards them to the managed NotifyMesh
		/// override.
		/// </summary>
		static void n_NotifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
			__this.NotifyMesh (service, character, response);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same descriptor shape as notify and indicate; only the method name in the key differs.
		/// </summary>
		[global::Android.Runtime.Register ("notifyMesh", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetNotifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		public virtual unsafe void NotifyMesh (global::Java.Util.UUID? service, global::Java.Util.UUID? character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response)
		{
			const string __id = "notifyMesh.(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";
			try {
				// Three argument slots in service, character, response order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue (character == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [2] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps each wrapper alive for the duration of the JNI call.
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for onIntercept, the proxy interceptor callback. It takes an object, a
		/// reflected Method and an Object array, and returns a bool.
		/// </summary>
		static Delegate cb_onIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_Handler ()
		{
			if (cb_onIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ == null)
				cb_onIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_);
			return cb_onIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_;
		}

		/// <summary>
		/// Converts the incoming Java Object[] into a managed array, calls the override, and copies
		/// that array back to Java afterwards.
		/// </summary>
		static bool n_OnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native__object, IntPtr native_method, IntPtr native_args)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object @object = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native__object, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Reflect.Method method = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.Method> (native_method, JniHandleOwnership.DoNotTransfer)!;
			// GetArray builds a managed array whose elements wrap the Java elements. Later changes
			// to that array do not reach Java until they are copied back.
			global::Java.Lang.Object[]? args = (global::Java.Lang.Object[]?) JNIEnv.GetArray (native_args, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			// The override receives the managed array, and may replace elements in it. The
			// null-forgiving operator hides the case where Java passed no array at all.
			bool __ret = __this.OnIntercept (@object, method, args!);
			// Writes the managed array's elements back into the Java array, so element
			// replacements made by the override are visible to the Java caller. When Java passed
			// no array there is nothing to copy.
			if (args != null)
				JNIEnv.CopyArray<global::Java.Lang.Object> (args, native_args);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor "[Ljava/lang/Object;" is a Java Object array, and the trailing "Z" is the
		/// boolean result.
		/// </summary>
		[global::Android.Runtime.Register ("onIntercept", "(Ljava/lang/Object;Ljava/lang/reflect/Method;[Ljava/lang/Object;)Z", "GetOnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_Handler")]
		public virtual unsafe bool OnIntercept (global::Java.Lang.Object? @object, global::Java.Lang.Reflect.Method? method, global::Java.Lang.Object?[]? args)
		{
			const string __id = "onIntercept.(Ljava/lang/Object;Ljava/lang/reflect/Method;[Ljava/lang/Object;)Z";
			// Creates a new Java Object array holding the managed elements. This is a copy, so
			// Java-side changes only come back through the CopyArray in the finally block.
			IntPtr native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				__args [1] = new JniArgumentValue (method == null ? IntPtr.Zero : ((global::Java.Lang.Object) method).Handle);
				// Passes the new Java array's handle. If args was null this is a zero handle and
				// Java receives null.
				__args [2] = new JniArgumentValue (native_args);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Copy-back and cleanup happen only when an array was created. For args of length
				// 2, both elements are read back from the Java array into args before the local
				// reference is deleted.
				if (args != null) {
					JNIEnv.CopyArray<global::Java.Lang.Object> (native_args, args);
					// Deletes the local reference that NewArray created, so repeated calls do not
					// use up the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_args);
				}
				GC.KeepAlive (@object);
				GC.KeepAlive (method);
				GC.KeepAlive (args);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of onlyDisconnect(), a second parameterless
		/// method next to disconnect.
		/// </summary>
		static Delegate cb_onlyDisconnect;
#pragma warning disable 0169
		static Delegate GetOnlyDisconnectHandler ()
		{
			if (cb_onlyDisconnect == null)
				cb_onlyDisconnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnlyDisconnect);
			return cb_onlyDisconnect;
		}

		/// <summary>
		/// Dispatches to the managed OnlyDisconnect override; only the receiver needs wrapping.
		/// </summary>
		static void n_OnlyDisconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnlyDisconnect ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onlyDisconnect", "()V", "GetOnlyDisconnectHandler")]
		public virtual unsafe void OnlyDisconnect ()
		{
			const string __id = "onlyDisconnect.()V";
			try {
				// No arguments, so a null argument pointer is passed, as in Disconnect. The two
				// methods differ only in the Java method each key resolves to.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of read(UUID, UUID, BleGeneralResponse).
		/// </summary>
		static Delegate cb_read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		static Delegate GetRead_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Wraps the service UUID, the characteristic UUID and the response object, then calls the
		/// managed Read override.
		/// </summary>
		static void n_Read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
			__this.Read (service, character, response);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns void, so anything read comes back through the response object rather than
		/// through this method's result.
		/// </summary>
		[global::Android.Runtime.Register ("read", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetRead_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		public virtual unsafe void Read (global::Java.Util.UUID? service, global::Java.Util.UUID? character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response)
		{
			const string __id = "read.(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";
			try {
				// Three slots in the same order as the Java descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue (character == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [2] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The finally block keeps all three wrappers reachable even if the Java call
				// throws.
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for readDescriptor, which adds a descriptor UUID after the service and
		/// characteristic UUIDs.
		/// </summary>
		static Delegate cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		static Delegate GetReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Four incoming references: three UUIDs and the response. Each is wrapped without taking
		/// ownership.
		/// </summary>
		static void n_ReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_descriptor, IntPtr native_response)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer)!;
			// The descriptor UUID is wrapped in the same way as service and character.
			global::Java.Util.UUID descriptor = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_descriptor, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadDescriptor (service, character, descriptor, response);
		}
#pragma warning restore 0169

		/// <summary>
		/// Three UUID parameters in a row. Swapping any two at a call site compiles and runs, but
		/// targets a different service, characteristic or descriptor.
		/// </summary>
		[global::Android.Runtime.Register ("readDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		public virtual unsafe void ReadDescriptor (global::Java.Util.UUID? service, global::Java.Util.UUID? character, global::Java.Util.UUID? descriptor, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response)
		{
			const string __id = "readDescriptor.(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";
			try {
				// Four slots: service, character, descriptor, response.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue (character == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// A null descriptor reaches Java as null; no check is made on the managed side.
				__args [2] = new JniArgumentValue (descriptor == null ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				__args [3] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All four object arguments are kept alive until the call returns.
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (descriptor);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of readRssi(BleGeneralResponse).
		/// </summary>
		static Delegate cb_readRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		static Delegate GetReadRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_readRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_readRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReadRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_readRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Wraps the response and calls the managed ReadRssi override.
		/// </summary>
		static void n_ReadRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadRssi (response);
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes only the response object. The RSSI value is not returned by this method and can
		/// only reach the caller through that object.
		/// </summary>
		[global::Android.Runtime.Register ("readRssi", "(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetReadRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		public virtual unsafe void ReadRssi (global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response)
		{
			const string __id = "readRssi.(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null response becomes a zero handle.
				__args [0] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of refreshCache().
		/// </summary>
		static Delegate cb_refreshCache;
#pragma warning disable 0169
		static Delegate GetRefreshCacheHandler ()
		{
			if (cb_refreshCache == null)
				cb_refreshCache = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RefreshCache);
			return cb_refreshCache;
		}

		/// <summary>
		/// Only the receiver is wrapped, because the Java method takes no arguments.
		/// </summary>
		static void n_RefreshCache (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RefreshCache ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("refreshCache", "()V", "GetRefreshCacheHandler")]
		public virtual unsafe void RefreshCache ()
		{
			const string __id = "refreshCache.()V";
			try {
				// Parameterless call; the finally block has nothing to keep alive.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of requestPriority(int).
		/// </summary>
		static Delegate cb_requestPriority_I;
#pragma warning disable 0169
		static Delegate GetRequestPriority_IHandler ()
		{
			if (cb_requestPriority_I == null)
				cb_requestPriority_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RequestPriority_I);
			return cb_requestPriority_I;
		}

		/// <summary>
		/// The int arrives by value and is forwarded unchanged to the managed override.
		/// </summary>
		static void n_RequestPriority_I (IntPtr jnienv, IntPtr native__this, int priority)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RequestPriority (priority);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("requestPriority", "(I)V", "GetRequestPriority_IHandler")]
		public virtual unsafe void RequestPriority (int priority)
		{
			const string __id = "requestPriority.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The priority is passed as given; no range check is made on the managed side
				// before the Java call.
				__args [0] = new JniArgumentValue (priority);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of unnotify(UUID, UUID,
		/// BleGeneralResponse).
		/// </summary>
		static Delegate cb_unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		static Delegate GetUnnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Wraps service, character and response, then calls the managed Unnotify override.
		/// </summary>
		static void n_Unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
			__this.Unnotify (service, character, response);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same parameter shape as Notify. Callers must pass the same service and characteristic
		/// pair that they want this call to apply to.
		/// </summary>
		[global::Android.Runtime.Register ("unnotify", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetUnnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		public virtual unsafe void Unnotify (global::Java.Util.UUID? service, global::Java.Util.UUID? character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response)
		{
			const string __id = "unnotify.(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";
			try {
				// Three argument slots, filled in descriptor order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue (character == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [2] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the three wrappers alive until Java returns.
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for write, whose signature includes a byte array ("[B") between the
		/// characteristic UUID and the response.
		/// </summary>
		static Delegate cb_write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		static Delegate GetWrite_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Besides the object references, receives a Java byte array that must be copied into
		/// managed memory before the override can use it.
		/// </summary>
		static void n_Write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_bytes, IntPtr native_response)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java byte array into a new managed byte[]. The override works on this
			// copy, not on the Java array.
			byte[]? bytes = (byte[]?) JNIEnv.GetArray (native_bytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
			// The null-forgiving operator hides the case where Java passed no array; an override
			// of Write should still accept null bytes.
			__this.Write (service, character, bytes!, response);
			// Copies the managed bytes back into the Java array, so in-place changes by the
			// override reach the Java caller. For a 4-byte payload, all 4 bytes are written back.
			if (bytes != null)
				JNIEnv.CopyArray (bytes, native_bytes);
		}
#pragma warning restore 0169

		/// <summary>
		/// "[B" in the descriptor is a Java byte array, marshalled here by copy rather than by
		/// sharing memory.
		/// </summary>
		[global::Android.Runtime.Register ("write", "(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetWrite_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		public virtual unsafe void Write (global::Java.Util.UUID? service, global::Java.Util.UUID? character, byte[]? bytes, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response)
		{
			const string __id = "write.(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";
			// Allocates a Java byte[] and copies the managed bytes into it, so a 20-byte input
			// produces a 20-element Java array. A null input passes no array, and Java receives
			// null.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue (character == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// The Java array's handle is passed, not the managed array, so the Java side never
				// touches managed memory directly.
				__args [2] = new JniArgumentValue (native_bytes);
				__args [3] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and local-reference cleanup run only when an array was created,
				// because no Java array exists to copy from or delete when bytes is null.
				if (bytes != null) {
					// Copies the Java array's contents back over the caller's managed array. Any
					// in-place change the Java method made to the bytes is therefore visible to
					// the C# caller after Write returns.
					JNIEnv.CopyArray (native_bytes, bytes);
					// Frees the local reference from NewArray. Without it, repeated writes in one
					// native frame would accumulate local references.
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (bytes);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for writeDescriptor, which takes three UUIDs, a byte array value and the
		/// response.
		/// </summary>
		static Delegate cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		static Delegate GetWriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Receives five references after the receiver. The value array is copied in and copied
		/// back, the same way as in write.
		/// </summary>
		static void n_WriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_descriptor, IntPtr native_value, IntPtr native_response)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID descriptor = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_descriptor, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java value array into a managed byte[] for the override to read or
			// modify.
			byte[]? value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
			// Passes the managed copy. Changes the override makes are copied back to Java on the
			// next lines.
			__this.WriteDescriptor (service, character, descriptor, value!, response);
			// Writes the managed value array back into the Java array when one was supplied.
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor order is three UUIDs, then "[B" for the value, then the response.
		/// </summary>
		[global::Android.Runtime.Register ("writeDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetWriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		public virtual unsafe void WriteDescriptor (global::Java.Util.UUID? service, global::Java.Util.UUID? character, global::Java.Util.UUID? descriptor, byte[]? value, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response)
		{
			const string __id = "writeDescriptor.(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";
			// Copies the managed value into a new Java byte array, or passes null when value is
			// null.
			IntPtr native_value = JNIEnv.NewArray (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue (character == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [2] = new JniArgumentValue (descriptor == null ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				// Slot 3 carries the Java array handle, matching the "[B" position in the
				// descriptor.
				__args [3] = new JniArgumentValue (native_value);
				__args [4] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only when a Java array was created: copy its contents back into value, then
				// delete its local reference.
				if (value != null) {
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (descriptor);
				// Keeps the managed value array reachable until after the copy-back in this
				// finally block has finished.
				GC.KeepAlive (value);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for writeNoRsp, which has the same argument shape as write: two UUIDs, a
		/// byte array and the response.
		/// </summary>
		static Delegate cb_writeNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		static Delegate GetWriteNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			if (cb_writeNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null)
				cb_writeNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WriteNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			return cb_writeNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Wraps the references and copies the byte array in before calling the managed WriteNoRsp
		/// override.
		/// </summary>
		static void n_WriteNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_bytes, IntPtr native_response)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectMaster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer)!;
			// The managed copy of the Java byte array; the null check further down covers the case
			// where no array comes back.
			byte[]? bytes = (byte[]?) JNIEnv.GetArray (native_bytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the override with the managed copy. The override still receives a
			// response object and may report through it.
			__this.WriteNoRsp (service, character, bytes!, response);
			// Copies the managed bytes back to the Java array after the override returns.
			if (bytes != null)
				JNIEnv.CopyArray (bytes, native_bytes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same descriptor shape as write; only the Java method name in the key differs.
		/// </summary>
		[global::Android.Runtime.Register ("writeNoRsp", "(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetWriteNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		public virtual unsafe void WriteNoRsp (global::Java.Util.UUID? service, global::Java.Util.UUID? character, byte[]? bytes, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response)
		{
			const string __id = "writeNoRsp.(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";
			// New Java byte array holding a copy of bytes, or no array when bytes is null.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue (character == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// Passes the Java array handle in the byte-array slot.
				__args [2] = new JniArgumentValue (native_bytes);
				__args [3] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies back into the managed array and frees the local reference, skipped when
				// bytes is null because nothing was allocated.
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				// Keeps all four arguments, including the managed byte array, alive until the JNI
				// call and the copy-back are done.
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (bytes);
				GC.KeepAlive (response);
			}
		}

	}
}
