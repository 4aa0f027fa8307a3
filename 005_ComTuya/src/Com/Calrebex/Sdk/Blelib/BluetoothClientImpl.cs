/*
 * Wraps a Java client class so managed code can call it: each public virtual method packs its
 * arguments into JNI values and invokes the matching Java method on the wrapped instance, while
 * GetInstance fetches such an instance from a static Java factory given a Context. Calls also run
 * the other way. When a managed subclass overrides a method, Java calls a delegate that the
 * method's connector builds once, and the paired n_ method turns the raw handles back into managed
 * objects before calling the override. All members share one static JniPeerMembers table, and the
 * Java strings and arrays each call creates are released in finally blocks.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Calrebex.Sdk.Blelib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrebex.sdk.blelib']/class[@name='BluetoothClientImpl']"
	[global::Android.Runtime.Register ("com/calrebex/sdk/blelib/BluetoothClientImpl", DoNotGenerateAcw=true)]
	public class BluetoothClientImpl : global::Java.Lang.Object, global::Android.OS.Handler.ICallback, global::Com.Calrebex.Sdk.Blelib.IBluetoothClient, global::Com.Calrebex.Sdk.Blelib.Utils.Proxy.IProxyInterceptor {
		/// <summary>
		/// Binds this type to its Java class. Every invocation below passes a "name.signature" key
		/// that this table resolves to a Java method. A key that no longer matches the Java method
		/// still compiles and fails at run time only when that member is called. Sharing this one
		/// static table keeps class_ref, the threshold values and every call pointed at the same
		/// Java class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/calrebex/sdk/blelib/BluetoothClientImpl", typeof (BluetoothClientImpl));

		/// <summary>
		/// Hides the base class_ref with the handle of this Java class, so lookups made through
		/// this type resolve against it rather than against java.lang.Object.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base peer machinery this class's member table, so inherited Java.Lang.Object
		/// operations resolve methods on this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle paired with ThresholdType. Both are read from _members, so the two
		/// always describe the same class.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor when a Java object of this class must be surfaced to
		/// managed code. transfer decides whether the new peer takes over javaReference, and must
		/// later release it, or only borrows it. This is the only constructor and it is protected,
		/// so other managed code obtains instances through GetInstance.
		/// </summary>
		protected BluetoothClientImpl (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the delegate Java calls for clearRequest on an overriding managed subclass. It
		/// starts null, the connector below fills it on first use, and it is then reused for the
		/// life of the process.
		/// </summary>
		static Delegate cb_clearRequest_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector named as the third argument of ClearRequest's Register attribute. The runtime
		/// calls it when it registers native methods for a managed subclass that overrides
		/// ClearRequest. CreateDelegate wraps n_ClearRequest so that a managed exception thrown by
		/// the override is handled by the runtime at the JNI boundary instead of unwinding through
		/// Java frames.
		/// </summary>
		static Delegate GetClearRequest_Ljava_lang_String_IHandler ()
		{
			// The null check runs without a lock. Two threads racing here may each build a
			// delegate, but both wrap the same static method, so keeping either one gives the same
			// behavior.
			if (cb_clearRequest_Ljava_lang_String_I == null)
				cb_clearRequest_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_ClearRequest_Ljava_lang_String_I);
			return cb_clearRequest_Ljava_lang_String_I;
		}

		/// <summary>
		/// Java reaches this method when clearRequest is called on an object whose managed class
		/// overrides ClearRequest. It turns the raw JNI handles into managed values and calls the
		/// virtual method, so the override runs. Its first two parameters are always the JNI
		/// environment and the Java receiver, followed by the Java arguments in signature order.
		/// </summary>
		static void n_ClearRequest_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, int type)
		{
			// GetObject returns the managed peer bound to native__this. DoNotTransfer means the
			// peer only borrows the reference, which stays owned by the Java caller and is not
			// deleted here.
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string. A null Java reference
			// becomes a null mac.
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The int type passes through unchanged, because a JNI int maps directly onto a C#
			// int.
			__this.ClearRequest (mac, type);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java clearRequest(String, int). The Register attribute binds this method to that
		/// Java name, to its JNI signature (a String and an int in, void out) and to the connector
		/// above, which is how a managed override is hooked into calls coming from Java.
		/// </summary>
		[global::Android.Runtime.Register ("clearRequest", "(Ljava/lang/String;I)V", "GetClearRequest_Ljava_lang_String_IHandler")]
		public virtual unsafe void ClearRequest (string mac, int type)
		{
			// NewString allocates a Java copy of mac as a JNI local reference, and a null mac
			// gives a null Java reference. The finally block deletes it, so repeated calls from a
			// long-lived native thread do not fill the local reference table.
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				// stackalloc reserves exactly one slot per Java parameter. Slot order must follow
				// the signature string, here the String in slot 0 and the int in slot 1, or Java
				// receives mismatched values.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				__args [1] = new global::Java.Interop.JniArgumentValue (type);
				// InvokeVirtualVoidMethod dispatches virtually only when this object's managed
				// type is this class. For a managed subclass it calls the Java body non-virtually,
				// so an override that calls base.ClearRequest reaches the Java implementation
				// instead of looping back into itself. A Java exception raised by the call
				// propagates as a managed exception, and the finally block still releases the
				// string.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("clearRequest.(Ljava/lang/String;I)V", this, __args);
			} finally {
				// Runs on success and on failure alike, so the Java string never outlives the
				// call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
			}
		}

		/// <summary>
		/// Cached delegate for Java configMtu calls into a managed override of ConfigMtu. It is
		/// null until the connector first builds it.
		/// </summary>
		static Delegate cb_configMtu_Ljava_lang_String_ILcom_calrebex_sdk_blelib_connect_response_BleMtuResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Builds or returns that delegate. Its Action type lists five parameters, the JNI
		/// environment, the receiver, mac, the int mtu and the response handle, matching
		/// n_ConfigMtu exactly.
		/// </summary>
		static Delegate GetConfigMtu_Ljava_lang_String_ILcom_calrebex_sdk_blelib_connect_response_BleMtuResponse_Handler ()
		{
			if (cb_configMtu_Ljava_lang_String_ILcom_calrebex_sdk_blelib_connect_response_BleMtuResponse_ == null)
				cb_configMtu_Ljava_lang_String_ILcom_calrebex_sdk_blelib_connect_response_BleMtuResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ConfigMtu_Ljava_lang_String_ILcom_calrebex_sdk_blelib_connect_response_BleMtuResponse_);
			return cb_configMtu_Ljava_lang_String_ILcom_calrebex_sdk_blelib_connect_response_BleMtuResponse_;
		}

		/// <summary>
		/// Marshals a Java configMtu call into ConfigMtu. mac is copied to a managed string, mtu
		/// passes through as an int, and the response handle is resolved to a managed
		/// IBleMtuResponse before the override is called.
		/// </summary>
		static void n_ConfigMtu_Ljava_lang_String_ILcom_calrebex_sdk_blelib_connect_response_BleMtuResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, int mtu, IntPtr native_response)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Resolving an interface type through GetObject yields the managed peer already bound
			// to that Java object, or else a wrapper implementing IBleMtuResponse. A null handle
			// yields null.
			global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleMtuResponse response = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleMtuResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ConfigMtu (mac, mtu, response);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java configMtu(String, int, BleMtuResponse) with mtu unchanged. The response is
		/// passed by reference, so Java receives the same callback object the caller holds.
		/// </summary>
		[global::Android.Runtime.Register ("configMtu", "(Ljava/lang/String;ILcom/calrebex/sdk/blelib/connect/response/BleMtuResponse;)V", "GetConfigMtu_Ljava_lang_String_ILcom_calrebex_sdk_blelib_connect_response_BleMtuResponse_Handler")]
		public virtual unsafe void ConfigMtu (string mac, int mtu, global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleMtuResponse response)
		{
			// mac becomes a Java local reference that lives only for this call.
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				// Three slots, in signature order: mac, mtu, response.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				__args [1] = new global::Java.Interop.JniArgumentValue (mtu);
				// The cast to Java.Lang.Object is needed to read Handle from an interface value,
				// and a null response is sent as a null Java reference. An IBleMtuResponse
				// implementation that does not derive from Java.Lang.Object makes the cast throw
				// InvalidCastException before Java is called, and the finally block still releases
				// the string.
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("configMtu.(Ljava/lang/String;ILcom/calrebex/sdk/blelib/connect/response/BleMtuResponse;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
				// KeepAlive keeps response reachable until Java returns. Without it, the GC could
				// collect the managed peer and release the handle placed in slot 2 while Java is
				// still using it.
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Delegate cache for Java connect calls routed to a managed override of Connect.
		/// </summary>
		static Delegate cb_connect_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_options_BleConnectOptions_Lcom_calrebex_sdk_blelib_connect_response_BleConnectResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Connect. Like the other connectors, it builds its delegate once and
		/// returns the cached one on every later call.
		/// </summary>
		static Delegate GetConnect_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_options_BleConnectOptions_Lcom_calrebex_sdk_blelib_connect_response_BleConnectResponse_Handler ()
		{
			if (cb_connect_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_options_BleConnectOptions_Lcom_calrebex_sdk_blelib_connect_response_BleConnectResponse_ == null)
				cb_connect_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_options_BleConnectOptions_Lcom_calrebex_sdk_blelib_connect_response_BleConnectResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Connect_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_options_BleConnectOptions_Lcom_calrebex_sdk_blelib_connect_response_BleConnectResponse_);
			return cb_connect_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_options_BleConnectOptions_Lcom_calrebex_sdk_blelib_connect_response_BleConnectResponse_;
		}

		/// <summary>
		/// Converts a Java connect call. mac becomes a managed string, options the managed
		/// BleConnectOptions peer and response the managed IBleConnectResponse, and the override
		/// receives them in the order Java supplied them.
		/// </summary>
		static void n_Connect_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_options_BleConnectOptions_Lcom_calrebex_sdk_blelib_connect_response_BleConnectResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_options, IntPtr native_response)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// BleConnectOptions is a class type, so GetObject resolves it directly to an instance.
			// A null handle gives null options.
			global::Com.Calrebex.Sdk.Blelib.Connect.Options.BleConnectOptions options = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Options.BleConnectOptions> (native_options, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleConnectResponse response = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleConnectResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Connect (mac, options, response);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java connect(String, BleConnectOptions, BleConnectResponse). Any of the three
		/// may be null on the managed side, and each null becomes a null Java reference.
		/// </summary>
		[global::Android.Runtime.Register ("connect", "(Ljava/lang/String;Lcom/calrebex/sdk/blelib/connect/options/BleConnectOptions;Lcom/calrebex/sdk/blelib/connect/response/BleConnectResponse;)V", "GetConnect_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_options_BleConnectOptions_Lcom_calrebex_sdk_blelib_connect_response_BleConnectResponse_Handler")]
		public virtual unsafe void Connect (string mac, global::Com.Calrebex.Sdk.Blelib.Connect.Options.BleConnectOptions options, global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleConnectResponse response)
		{
			// Only mac needs a new Java object. options and response already wrap Java objects and
			// pass their existing handles.
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				// options needs no cast because BleConnectOptions is a class that already exposes
				// Handle. The interface-typed response in the next slot does need one.
				__args [1] = new global::Java.Interop.JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// The Java method returns void, so this call yields no value.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("connect.(Ljava/lang/String;Lcom/calrebex/sdk/blelib/connect/options/BleConnectOptions;Lcom/calrebex/sdk/blelib/connect/response/BleConnectResponse;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
				// Both object arguments are kept alive until Java has returned, because only their
				// raw handles were placed in the argument buffer.
				GC.KeepAlive (options);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Delegate cache for Java disconnect calls aimed at a managed override of Disconnect.
		/// </summary>
		static Delegate cb_disconnect_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Disconnect. Its three-parameter Action covers the JNI environment, the
		/// receiver and mac.
		/// </summary>
		static Delegate GetDisconnect_Ljava_lang_String_Handler ()
		{
			if (cb_disconnect_Ljava_lang_String_ == null)
				cb_disconnect_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Disconnect_Ljava_lang_String_);
			return cb_disconnect_Ljava_lang_String_;
		}

		/// <summary>
		/// Turns a Java disconnect call into a call to the virtual Disconnect, with mac copied to a
		/// managed string.
		/// </summary>
		static void n_Disconnect_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Disconnect (mac);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java disconnect(String). mac is the only argument.
		/// </summary>
		[global::Android.Runtime.Register ("disconnect", "(Ljava/lang/String;)V", "GetDisconnect_Ljava_lang_String_Handler")]
		public virtual unsafe void Disconnect (string mac)
		{
			// The mac local reference is the one JNI resource this method owns, and it is released
			// in finally.
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				// A single slot holds the mac reference.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("disconnect.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
			}
		}

		/// <summary>
		/// Delegate cache for Java discoveryServices calls into a managed override of
		/// DiscoveryServices.
		/// </summary>
		static Delegate cb_discoveryServices_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_response_BleConnectResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for DiscoveryServices. It is built on the first request and reused after that.
		/// </summary>
		static Delegate GetDiscoveryServices_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_response_BleConnectResponse_Handler ()
		{
			if (cb_discoveryServices_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_response_BleConnectResponse_ == null)
				cb_discoveryServices_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_response_BleConnectResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DiscoveryServices_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_response_BleConnectResponse_);
			return cb_discoveryServices_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_response_BleConnectResponse_;
		}

		/// <summary>
		/// Forwards a Java discoveryServices call to DiscoveryServices. It resolves the response
		/// handle to IBleConnectResponse, the same callback type that Connect takes.
		/// </summary>
		static void n_DiscoveryServices_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_response_BleConnectResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_response)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleConnectResponse response = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleConnectResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DiscoveryServices (mac, response);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java discoveryServices(String, BleConnectResponse) with mac in slot 0 and the
		/// response in slot 1.
		/// </summary>
		[global::Android.Runtime.Register ("discoveryServices", "(Ljava/lang/String;Lcom/calrebex/sdk/blelib/connect/response/BleConnectResponse;)V", "GetDiscoveryServices_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_response_BleConnectResponse_Handler")]
		public virtual unsafe void DiscoveryServices (string mac, global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleConnectResponse response)
		{
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				// response is an interface value, so the cast is needed to reach Handle. A null
				// response sends a null reference.
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("discoveryServices.(Ljava/lang/String;Lcom/calrebex/sdk/blelib/connect/response/BleConnectResponse;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
				// Keeps response alive across the call. mac needs no KeepAlive because its Java
				// copy is an independent local reference.
				GC.KeepAlive (response);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.sdk.blelib']/class[@name='BluetoothClientImpl']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getInstance", "(Landroid/content/Context;)Lcom/calrebex/sdk/blelib/IBluetoothClient;", "")]
		public static unsafe global::Com.Calrebex.Sdk.Blelib.IBluetoothClient GetInstance (global::Android.Content.Context context)
		{
			// Static Java methods cannot be overridden, so GetInstance has no connector or cached
			// delegate, which is why its Register attribute names none. This key selects the
			// static getInstance(Context) method that returns IBluetoothClient.
			const string __id = "getInstance.(Landroid/content/Context;)Lcom/calrebex/sdk/blelib/IBluetoothClient;";
			try {
				// One slot holds the context handle. A null context is passed to Java as a null
				// reference.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// StaticMethods.InvokeObjectMethod calls the Java static method and returns a JNI
				// local reference to its result.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands that local reference to GetObject, which takes ownership
				// and releases it, so the caller has nothing to free. A null result gives a null
				// IBluetoothClient, and if the returned Java object already has a managed peer,
				// that peer is reused.
				return global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.IBluetoothClient> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// context must stay reachable until the static call returns, because only its raw
				// handle was passed.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Delegate cache for Java handleMessage calls into a managed override of HandleMessage.
		/// </summary>
		static Delegate cb_handleMessage_Landroid_os_Message_;
#pragma warning disable 0169
		/// <summary>
		/// Unlike the void methods, this connector wraps a Func, because Java expects a boolean
		/// back.
		/// </summary>
		static Delegate GetHandleMessage_Landroid_os_Message_Handler ()
		{
			if (cb_handleMessage_Landroid_os_Message_ == null)
				cb_handleMessage_Landroid_os_Message_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HandleMessage_Landroid_os_Message_);
			return cb_handleMessage_Landroid_os_Message_;
		}

		/// <summary>
		/// Java reaches this when a Message is delivered to an object whose managed class overrides
		/// HandleMessage. The override's bool is returned to Java unchanged. Under Android's
		/// Handler.Callback contract, true means the message needs no further handling.
		/// </summary>
		static bool n_HandleMessage_Landroid_os_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The Message is surfaced as its managed peer and borrowed under DoNotTransfer. A null
			// handle gives a null msg.
			global::Android.OS.Message msg = global::Java.Lang.Object.GetObject<global::Android.OS.Message> (native_msg, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HandleMessage (msg);
			return __ret;
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java handleMessage(Message) and returns its boolean. Because the class
		/// implements Handler.ICallback, an instance can be given to an Android Handler as its
		/// callback.
		/// </summary>
		[global::Android.Runtime.Register ("handleMessage", "(Landroid/os/Message;)Z", "GetHandleMessage_Landroid_os_Message_Handler")]
		public virtual unsafe bool HandleMessage (global::Android.OS.Message msg)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null msg is forwarded as a null Java reference instead of failing here.
				__args [0] = new global::Java.Interop.JniArgumentValue ((msg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) msg).Handle);
				// InvokeVirtualBooleanMethod returns the Java boolean as a C# bool, using the same
				// virtual or non-virtual choice as the void invocations.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("handleMessage.(Landroid/os/Message;)Z", this, __args);
				bool __r = __rm;
				return __r;
			} finally {
				// Keeps msg reachable until the Java method has finished with its handle.
				GC.KeepAlive (msg);
			}
		}

		/// <summary>
		/// Delegate cache for Java indicate calls into a managed override of Indicate.
		/// </summary>
		static Delegate cb_indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Indicate. Its Action takes six IntPtr values: the environment, the
		/// receiver, mac, the two UUIDs and the response.
		/// </summary>
		static Delegate GetIndicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_Handler ()
		{
			if (cb_indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_ == null)
				cb_indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_);
			return cb_indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_;
		}

		/// <summary>
		/// Rebuilds an indicate call for the override: mac as a managed string, service and
		/// character as managed UUID peers, and response as IBleNotifyResponse. Notify, NotifyMesh,
		/// Unindicate and Unnotify marshal the same way and differ only in the Java method called
		/// and the response type.
		/// </summary>
		static void n_Indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Java.Util.UUID is a class, so GetObject yields a managed UUID wrapper. A null handle
			// gives null.
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleNotifyResponse response = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleNotifyResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Indicate (mac, service, character, response);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java indicate(String, UUID, UUID, BleNotifyResponse), with the arguments ordered
		/// mac, service, character, response.
		/// </summary>
		[global::Android.Runtime.Register ("indicate", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/calrebex/sdk/blelib/connect/response/BleNotifyResponse;)V", "GetIndicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_Handler")]
		public virtual unsafe void Indicate (string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleNotifyResponse response)
		{
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				// Four slots. Swapping service and character would still match the signature's
				// types, so only their slot positions keep the two apart.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				// UUIDs pass their existing Java handles, so no new Java object is created for
				// them.
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) service) == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) character) == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("indicate.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/calrebex/sdk/blelib/connect/response/BleNotifyResponse;)V", this, __args);
			} finally {
				// Only mac had a local reference created here. The UUIDs and the response are kept
				// alive rather than deleted, because their references belong to their managed
				// peers.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Delegate cache for Java notify calls into a managed override of Notify.
		/// </summary>
		static Delegate cb_notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Notify, with the same parameter shape as Indicate's.
		/// </summary>
		static Delegate GetNotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_Handler ()
		{
			if (cb_notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_ == null)
				cb_notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_);
			return cb_notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_;
		}

		/// <summary>
		/// Converts the mac, the two UUIDs and the IBleNotifyResponse of a Java notify call into
		/// managed values, then calls Notify.
		/// </summary>
		static void n_Notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleNotifyResponse response = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleNotifyResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Notify (mac, service, character, response);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java notify(String, UUID, UUID, BleNotifyResponse). This is not
		/// java.lang.Object.notify(), which takes no arguments. The full signature string keeps the
		/// two apart.
		/// </summary>
		[global::Android.Runtime.Register ("notify", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/calrebex/sdk/blelib/connect/response/BleNotifyResponse;)V", "GetNotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_Handler")]
		public virtual unsafe void Notify (string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleNotifyResponse response)
		{
			// mac's Java copy is released in finally, whether or not the call throws.
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				// Four slots in signature order: mac, service, character, response.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) service) == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) character) == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// The "notify." key with its full signature selects the four-argument method and
				// never Object.notify().
				_members.InstanceMethods.InvokeVirtualVoidMethod ("notify.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/calrebex/sdk/blelib/connect/response/BleNotifyResponse;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				// response stays reachable for the whole call, like the two UUIDs above it.
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Delegate cache for Java notifyMesh calls into a managed override of NotifyMesh.
		/// </summary>
		static Delegate cb_notifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for NotifyMesh. It is built once and reused.
		/// </summary>
		static Delegate GetNotifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_Handler ()
		{
			if (cb_notifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_ == null)
				cb_notifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_NotifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_);
			return cb_notifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_;
		}

		/// <summary>
		/// Marshals the same way as n_Notify but forwards to NotifyMesh.
		/// </summary>
		static void n_NotifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleNotifyResponse response = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleNotifyResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.NotifyMesh (mac, service, character, response);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java notifyMesh(String, UUID, UUID, BleNotifyResponse). Its argument shape is
		/// identical to Notify's, so only the method name in the key decides which Java method
		/// runs.
		/// </summary>
		[global::Android.Runtime.Register ("notifyMesh", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/calrebex/sdk/blelib/connect/response/BleNotifyResponse;)V", "GetNotifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleNotifyResponse_Handler")]
		public virtual unsafe void NotifyMesh (string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleNotifyResponse response)
		{
			// Java copy of mac for this call only.
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) service) == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) character) == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// A misspelled name in this key would still compile. The lookup would fail only
				// when NotifyMesh is first called.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("notifyMesh.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/calrebex/sdk/blelib/connect/response/BleNotifyResponse;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Delegate cache for Java onIntercept calls into a managed override of OnIntercept, the
		/// IProxyInterceptor member.
		/// </summary>
		static Delegate cb_onIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// Func-based connector, because onIntercept returns a boolean to Java.
		/// </summary>
		static Delegate GetOnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_Handler ()
		{
			if (cb_onIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ == null)
				cb_onIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_);
			return cb_onIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_;
		}

		/// <summary>
		/// Marshals an intercepted call. The target object and the reflected Method become managed
		/// peers, and the Java Object[] is copied into a managed array before the override runs.
		/// </summary>
		static bool n_OnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native__object, IntPtr native_method, IntPtr native_args)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object @object = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native__object, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Reflect.Method method = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.Method> (native_method, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed copy of the Java array element by element. A null array
			// handle gives null args.
			global::Java.Lang.Object[] args = (global::Java.Lang.Object[]) global::Android.Runtime.JNIEnv.GetArray (native_args, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			// The override works on the managed copy, so any element it replaces is not yet
			// visible to Java.
			bool __ret = __this.OnIntercept (@object, method, args);
			// Copies the managed array back into the Java array, so replacements made by the
			// override reach Java. For example, if the override sets args[0] to a new object,
			// element 0 of the Java array is overwritten with it. This is skipped when Java passed
			// null.
			if (args != null)
				global::Android.Runtime.JNIEnv.CopyArray (args, native_args);
			return __ret;
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java onIntercept(Object, Method, Object[]) and returns its boolean. The array
		/// argument is copied out and back, so changes Java makes to its elements reach the
		/// caller's args.
		/// </summary>
		[global::Android.Runtime.Register ("onIntercept", "(Ljava/lang/Object;Ljava/lang/reflect/Method;[Ljava/lang/Object;)Z", "GetOnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_Handler")]
		public virtual unsafe bool OnIntercept (global::Java.Lang.Object @object, global::Java.Lang.Reflect.Method method, global::Java.Lang.Object[] args)
		{
			// NewArray copies args into a new Java Object[] before the try block. A null args
			// produces no Java array, which is why the copy-back and delete below are skipped for
			// null.
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray (args);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// The cast lets any Java.Lang.Object be sent by handle and maps a null @object to
				// a null reference.
				__args [0] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) @object) == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) method) == null ? IntPtr.Zero : ((global::Java.Lang.Object) method).Handle);
				// The array is passed by the handle NewArray produced.
				__args [2] = new global::Java.Interop.JniArgumentValue (native_args);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("onIntercept.(Ljava/lang/Object;Ljava/lang/reflect/Method;[Ljava/lang/Object;)Z", this, __args);
				bool __r = __rm;
				return __r;
			} finally {
				if (args != null) {
					// The copy-back must happen before the local reference is deleted, because the
					// Java array cannot be reached once its reference is gone. For example, if
					// Java sets element 1 of a two-element array, args[1] holds that new value
					// after this line.
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				GC.KeepAlive (@object);
				GC.KeepAlive (method);
				// args is kept alive as well, even though its contents were already copied.
				GC.KeepAlive (args);
			}
		}

		/// <summary>
		/// Delegate cache for Java onlyDisconnect calls into a managed override of OnlyDisconnect.
		/// </summary>
		static Delegate cb_onlyDisconnect_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnlyDisconnect, with the same three-parameter shape as Disconnect's.
		/// </summary>
		static Delegate GetOnlyDisconnect_Ljava_lang_String_Handler ()
		{
			if (cb_onlyDisconnect_Ljava_lang_String_ == null)
				cb_onlyDisconnect_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnlyDisconnect_Ljava_lang_String_);
			return cb_onlyDisconnect_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies mac and calls the virtual OnlyDisconnect, so an override receives it as a managed
		/// string.
		/// </summary>
		static void n_OnlyDisconnect_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnlyDisconnect (mac);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java onlyDisconnect(String). It marshals exactly like Disconnect, and the two
		/// differ only in which Java method is named.
		/// </summary>
		[global::Android.Runtime.Register ("onlyDisconnect", "(Ljava/lang/String;)V", "GetOnlyDisconnect_Ljava_lang_String_Handler")]
		public virtual unsafe void OnlyDisconnect (string mac)
		{
			// The local reference created for mac is deleted in finally.
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				// A single-argument void call selected by its name and signature key.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onlyDisconnect.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
			}
		}

		/// <summary>
		/// Delegate cache for Java read calls into a managed override of Read.
		/// </summary>
		static Delegate cb_read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleReadResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Read, using a six-IntPtr Action like the notify methods.
		/// </summary>
		static Delegate GetRead_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleReadResponse_Handler ()
		{
			if (cb_read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleReadResponse_ == null)
				cb_read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleReadResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleReadResponse_);
			return cb_read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleReadResponse_;
		}

		/// <summary>
		/// Converts a Java read call into a call to Read, resolving the response as
		/// IBleReadResponse.
		/// </summary>
		static void n_Read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleReadResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleReadResponse response = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleReadResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Read (mac, service, character, response);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java read(String, UUID, UUID, BleReadResponse). It takes no descriptor UUID,
		/// which is what distinguishes it from ReadDescriptor.
		/// </summary>
		[global::Android.Runtime.Register ("read", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/calrebex/sdk/blelib/connect/response/BleReadResponse;)V", "GetRead_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleReadResponse_Handler")]
		public virtual unsafe void Read (string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleReadResponse response)
		{
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				// Slots in order: mac, service, character, response.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) service) == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) character) == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// IBleReadResponse is an interface, hence the cast. A null response goes as a null
				// reference.
				__args [3] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("read.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/calrebex/sdk/blelib/connect/response/BleReadResponse;)V", this, __args);
			} finally {
				// Releases mac; the object arguments below are only kept alive.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Delegate cache for Java readDescriptor calls into a managed override of ReadDescriptor.
		/// </summary>
		static Delegate cb_readDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleReadResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ReadDescriptor. Its Action has seven IntPtr values because a third UUID,
		/// descriptor, is added.
		/// </summary>
		static Delegate GetReadDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleReadResponse_Handler ()
		{
			if (cb_readDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleReadResponse_ == null)
				cb_readDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleReadResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ReadDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleReadResponse_);
			return cb_readDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleReadResponse_;
		}

		/// <summary>
		/// Resolves three UUID peers (service, character and descriptor) plus the response, then
		/// calls ReadDescriptor.
		/// </summary>
		static void n_ReadDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleReadResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_descriptor, IntPtr native_response)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID descriptor = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_descriptor, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleReadResponse response = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleReadResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ReadDescriptor (mac, service, character, descriptor, response);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java readDescriptor(String, UUID, UUID, UUID, BleReadResponse), passing its five
		/// arguments in that order.
		/// </summary>
		[global::Android.Runtime.Register ("readDescriptor", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;Lcom/calrebex/sdk/blelib/connect/response/BleReadResponse;)V", "GetReadDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleReadResponse_Handler")]
		public virtual unsafe void ReadDescriptor (string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Java.Util.UUID descriptor, global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleReadResponse response)
		{
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				// Five slots, with descriptor in slot 3 between character and response.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) service) == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) character) == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// The descriptor handle; a null descriptor is sent as null.
				__args [3] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) descriptor) == null ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				__args [4] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("readDescriptor.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;Lcom/calrebex/sdk/blelib/connect/response/BleReadResponse;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				// All four object arguments are kept alive until Java returns.
				GC.KeepAlive (descriptor);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Delegate cache for Java readRssi calls into a managed override of ReadRssi.
		/// </summary>
		static Delegate cb_readRssi_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_response_BleReadRssiResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ReadRssi, built lazily like the rest.
		/// </summary>
		static Delegate GetReadRssi_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_response_BleReadRssiResponse_Handler ()
		{
			if (cb_readRssi_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_response_BleReadRssiResponse_ == null)
				cb_readRssi_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_response_BleReadRssiResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ReadRssi_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_response_BleReadRssiResponse_);
			return cb_readRssi_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_response_BleReadRssiResponse_;
		}

		/// <summary>
		/// Forwards a Java readRssi call with mac and an IBleReadRssiResponse.
		/// </summary>
		static void n_ReadRssi_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_response_BleReadRssiResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_response)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleReadRssiResponse response = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleReadRssiResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ReadRssi (mac, response);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java readRssi(String, BleReadRssiResponse). Like DiscoveryServices, it takes
		/// only mac and a callback.
		/// </summary>
		[global::Android.Runtime.Register ("readRssi", "(Ljava/lang/String;Lcom/calrebex/sdk/blelib/connect/response/BleReadRssiResponse;)V", "GetReadRssi_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_response_BleReadRssiResponse_Handler")]
		public virtual unsafe void ReadRssi (string mac, global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleReadRssiResponse response)
		{
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				// The cast is needed for the interface-typed response, and null maps to a null
				// reference.
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("readRssi.(Ljava/lang/String;Lcom/calrebex/sdk/blelib/connect/response/BleReadRssiResponse;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Delegate cache for Java refreshCache calls into a managed override of RefreshCache.
		/// </summary>
		static Delegate cb_refreshCache_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for RefreshCache.
		/// </summary>
		static Delegate GetRefreshCache_Ljava_lang_String_Handler ()
		{
			if (cb_refreshCache_Ljava_lang_String_ == null)
				cb_refreshCache_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RefreshCache_Ljava_lang_String_);
			return cb_refreshCache_Ljava_lang_String_;
		}

		/// <summary>
		/// Calls the virtual RefreshCache with mac converted to a managed string.
		/// </summary>
		static void n_RefreshCache_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.RefreshCache (mac);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java refreshCache(String), a one-argument void call shaped like Disconnect.
		/// </summary>
		[global::Android.Runtime.Register ("refreshCache", "(Ljava/lang/String;)V", "GetRefreshCache_Ljava_lang_String_Handler")]
		public virtual unsafe void RefreshCache (string mac)
		{
			// Java copy of mac, released in finally.
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("refreshCache.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
			}
		}

		/// <summary>
		/// Delegate cache for Java registerBluetoothBondListener calls into a managed override.
		/// </summary>
		static Delegate cb_registerBluetoothBondListener_Lcom_calrebex_sdk_blelib_receiver_listener_BluetoothBondListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for RegisterBluetoothBondListener.
		/// </summary>
		static Delegate GetRegisterBluetoothBondListener_Lcom_calrebex_sdk_blelib_receiver_listener_BluetoothBondListener_Handler ()
		{
			if (cb_registerBluetoothBondListener_Lcom_calrebex_sdk_blelib_receiver_listener_BluetoothBondListener_ == null)
				cb_registerBluetoothBondListener_Lcom_calrebex_sdk_blelib_receiver_listener_BluetoothBondListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterBluetoothBondListener_Lcom_calrebex_sdk_blelib_receiver_listener_BluetoothBondListener_);
			return cb_registerBluetoothBondListener_Lcom_calrebex_sdk_blelib_receiver_listener_BluetoothBondListener_;
		}

		/// <summary>
		/// Resolves the listener handle to its managed BluetoothBondListener peer and passes it on.
		/// No string conversion is needed.
		/// </summary>
		static void n_RegisterBluetoothBondListener_Lcom_calrebex_sdk_blelib_receiver_listener_BluetoothBondListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Receiver.Listener.BluetoothBondListener listener = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Receiver.Listener.BluetoothBondListener> (native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.RegisterBluetoothBondListener (listener);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java registerBluetoothBondListener with the listener's handle. No string is
		/// created, so the finally block only keeps listener alive.
		/// </summary>
		[global::Android.Runtime.Register ("registerBluetoothBondListener", "(Lcom/calrebex/sdk/blelib/receiver/listener/BluetoothBondListener;)V", "GetRegisterBluetoothBondListener_Lcom_calrebex_sdk_blelib_receiver_listener_BluetoothBondListener_Handler")]
		public virtual unsafe void RegisterBluetoothBondListener (global::Com.Calrebex.Sdk.Blelib.Receiver.Listener.BluetoothBondListener listener)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// BluetoothBondListener is a class, so it is null-checked without a cast. A null
				// listener goes as a null Java reference.
				__args [0] = new global::Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("registerBluetoothBondListener.(Lcom/calrebex/sdk/blelib/receiver/listener/BluetoothBondListener;)V", this, __args);
			} finally {
				// Holds listener until Java has returned from the call.
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for Java registerBluetoothStateListener calls into a managed override.
		/// </summary>
		static Delegate cb_registerBluetoothStateListener_Lcom_calrebex_sdk_blelib_connect_listener_BluetoothStateListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for RegisterBluetoothStateListener.
		/// </summary>
		static Delegate GetRegisterBluetoothStateListener_Lcom_calrebex_sdk_blelib_connect_listener_BluetoothStateListener_Handler ()
		{
			if (cb_registerBluetoothStateListener_Lcom_calrebex_sdk_blelib_connect_listener_BluetoothStateListener_ == null)
				cb_registerBluetoothStateListener_Lcom_calrebex_sdk_blelib_connect_listener_BluetoothStateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterBluetoothStateListener_Lcom_calrebex_sdk_blelib_connect_listener_BluetoothStateListener_);
			return cb_registerBluetoothStateListener_Lcom_calrebex_sdk_blelib_connect_listener_BluetoothStateListener_;
		}

		/// <summary>
		/// Resolves the listener to its managed BluetoothStateListener peer and calls the override.
		/// </summary>
		static void n_RegisterBluetoothStateListener_Lcom_calrebex_sdk_blelib_connect_listener_BluetoothStateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Connect.Listener.BluetoothStateListener listener = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Listener.BluetoothStateListener> (native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.RegisterBluetoothStateListener (listener);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java registerBluetoothStateListener. It has the same shape as the bond-listener
		/// registration but takes a BluetoothStateListener.
		/// </summary>
		[global::Android.Runtime.Register ("registerBluetoothStateListener", "(Lcom/calrebex/sdk/blelib/connect/listener/BluetoothStateListener;)V", "GetRegisterBluetoothStateListener_Lcom_calrebex_sdk_blelib_connect_listener_BluetoothStateListener_Handler")]
		public virtual unsafe void RegisterBluetoothStateListener (global::Com.Calrebex.Sdk.Blelib.Connect.Listener.BluetoothStateListener listener)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A class-typed listener, passed by handle or as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("registerBluetoothStateListener.(Lcom/calrebex/sdk/blelib/connect/listener/BluetoothStateListener;)V", this, __args);
			} finally {
				// Keeps listener reachable until the Java call completes.
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for Java registerConnectStatusListener calls into a managed override.
		/// </summary>
		static Delegate cb_registerConnectStatusListener_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_listener_BleConnectStatusListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for RegisterConnectStatusListener, whose Action takes the environment, the
		/// receiver, mac and the listener.
		/// </summary>
		static Delegate GetRegisterConnectStatusListener_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_listener_BleConnectStatusListener_Handler ()
		{
			if (cb_registerConnectStatusListener_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_listener_BleConnectStatusListener_ == null)
				cb_registerConnectStatusListener_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_listener_BleConnectStatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterConnectStatusListener_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_listener_BleConnectStatusListener_);
			return cb_registerConnectStatusListener_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_listener_BleConnectStatusListener_;
		}

		/// <summary>
		/// Converts mac and resolves the BleConnectStatusListener, then calls the override with
		/// both.
		/// </summary>
		static void n_RegisterConnectStatusListener_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_listener_BleConnectStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_listener)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Connect.Listener.BleConnectStatusListener listener = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Listener.BleConnectStatusListener> (native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.RegisterConnectStatusListener (mac, listener);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java registerConnectStatusListener(String, BleConnectStatusListener). It is the
		/// only register call here that also takes mac.
		/// </summary>
		[global::Android.Runtime.Register ("registerConnectStatusListener", "(Ljava/lang/String;Lcom/calrebex/sdk/blelib/connect/listener/BleConnectStatusListener;)V", "GetRegisterConnectStatusListener_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_listener_BleConnectStatusListener_Handler")]
		public virtual unsafe void RegisterConnectStatusListener (string mac, global::Com.Calrebex.Sdk.Blelib.Connect.Listener.BleConnectStatusListener listener)
		{
			// mac's Java copy exists only for this call.
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				// BleConnectStatusListener is a class, so no cast is needed. A null listener is
				// sent as null.
				__args [1] = new global::Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("registerConnectStatusListener.(Ljava/lang/String;Lcom/calrebex/sdk/blelib/connect/listener/BleConnectStatusListener;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
				// The finally block releases the string and keeps listener alive, in that order.
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for Java requestConnectionPriority calls into a managed override.
		/// </summary>
		static Delegate cb_requestConnectionPriority_ILjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for RequestConnectionPriority. Its Action has int before IntPtr because
		/// priority precedes mac in the Java signature.
		/// </summary>
		static Delegate GetRequestConnectionPriority_ILjava_lang_String_Handler ()
		{
			if (cb_requestConnectionPriority_ILjava_lang_String_ == null)
				cb_requestConnectionPriority_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_RequestConnectionPriority_ILjava_lang_String_);
			return cb_requestConnectionPriority_ILjava_lang_String_;
		}

		/// <summary>
		/// priority arrives as a plain int and mac as a handle to convert. The override receives
		/// them in that same order.
		/// </summary>
		static void n_RequestConnectionPriority_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int priority, IntPtr native_mac)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.RequestConnectionPriority (priority, mac);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java requestConnectionPriority(int, String). The int comes first here, unlike
		/// ClearRequest, where the int follows mac.
		/// </summary>
		[global::Android.Runtime.Register ("requestConnectionPriority", "(ILjava/lang/String;)V", "GetRequestConnectionPriority_ILjava_lang_String_Handler")]
		public virtual unsafe void RequestConnectionPriority (int priority, string mac)
		{
			// mac's local reference is created before the try block and deleted in finally.
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Slot 0 holds the int and slot 1 the string. Reversing them would send values
				// that do not match the "(ILjava/lang/String;)V" signature.
				__args [0] = new global::Java.Interop.JniArgumentValue (priority);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_mac);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("requestConnectionPriority.(ILjava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
			}
		}

		/// <summary>
		/// Delegate cache for Java search calls into a managed override of Search.
		/// </summary>
		static Delegate cb_search_Lcom_calrebex_sdk_blelib_search_SearchRequest_Lcom_calrebex_sdk_blelib_search_response_SearchResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Search.
		/// </summary>
		static Delegate GetSearch_Lcom_calrebex_sdk_blelib_search_SearchRequest_Lcom_calrebex_sdk_blelib_search_response_SearchResponse_Handler ()
		{
			if (cb_search_Lcom_calrebex_sdk_blelib_search_SearchRequest_Lcom_calrebex_sdk_blelib_search_response_SearchResponse_ == null)
				cb_search_Lcom_calrebex_sdk_blelib_search_SearchRequest_Lcom_calrebex_sdk_blelib_search_response_SearchResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Search_Lcom_calrebex_sdk_blelib_search_SearchRequest_Lcom_calrebex_sdk_blelib_search_response_SearchResponse_);
			return cb_search_Lcom_calrebex_sdk_blelib_search_SearchRequest_Lcom_calrebex_sdk_blelib_search_response_SearchResponse_;
		}

		/// <summary>
		/// Resolves the SearchRequest peer and the ISearchResponse before calling Search. Neither
		/// argument is a string, so nothing is copied.
		/// </summary>
		static void n_Search_Lcom_calrebex_sdk_blelib_search_SearchRequest_Lcom_calrebex_sdk_blelib_search_response_SearchResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_response)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Search.SearchRequest request = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Search.SearchRequest> (native_request, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Search.Response.ISearchResponse response = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Search.Response.ISearchResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Search (request, response);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java search(SearchRequest, SearchResponse). No local reference is created, so
		/// the finally block only keeps both objects alive.
		/// </summary>
		[global::Android.Runtime.Register ("search", "(Lcom/calrebex/sdk/blelib/search/SearchRequest;Lcom/calrebex/sdk/blelib/search/response/SearchResponse;)V", "GetSearch_Lcom_calrebex_sdk_blelib_search_SearchRequest_Lcom_calrebex_sdk_blelib_search_response_SearchResponse_Handler")]
		public virtual unsafe void Search (global::Com.Calrebex.Sdk.Blelib.Search.SearchRequest request, global::Com.Calrebex.Sdk.Blelib.Search.Response.ISearchResponse response)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// SearchRequest is a class, so it is null-checked without a cast.
				__args [0] = new global::Java.Interop.JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				// ISearchResponse is an interface, so the cast to Java.Lang.Object is needed to
				// reach Handle.
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("search.(Lcom/calrebex/sdk/blelib/search/SearchRequest;Lcom/calrebex/sdk/blelib/search/response/SearchResponse;)V", this, __args);
			} finally {
				GC.KeepAlive (request);
				// Both arguments stay reachable until Java returns.
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Delegate cache for Java stopSearch calls into a managed override of StopSearch.
		/// </summary>
		static Delegate cb_stopSearch;
#pragma warning disable 0169
		/// <summary>
		/// Connector for StopSearch, whose Action carries only the environment and the receiver.
		/// </summary>
		static Delegate GetStopSearchHandler ()
		{
			if (cb_stopSearch == null)
				cb_stopSearch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopSearch);
			return cb_stopSearch;
		}

		/// <summary>
		/// StopSearch has no arguments, so only the receiver is resolved before the override is
		/// called.
		/// </summary>
		static void n_StopSearch (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.StopSearch ();
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java stopSearch(), which takes no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("stopSearch", "()V", "GetStopSearchHandler")]
		public virtual unsafe void StopSearch ()
		{
			try {
				// With no parameters, a null argument pointer is passed instead of a stack buffer.
				// The empty finally keeps the same try/finally shape as the other methods.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("stopSearch.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java unindicate calls into a managed override of Unindicate.
		/// </summary>
		static Delegate cb_unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleUnnotifyResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Unindicate, with the same six-IntPtr shape as Indicate's.
		/// </summary>
		static Delegate GetUnindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleUnnotifyResponse_Handler ()
		{
			if (cb_unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleUnnotifyResponse_ == null)
				cb_unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleUnnotifyResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleUnnotifyResponse_);
			return cb_unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleUnnotifyResponse_;
		}

		/// <summary>
		/// Marshals like n_Indicate but resolves the callback as IBleUnnotifyResponse and calls
		/// Unindicate.
		/// </summary>
		static void n_Unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleUnnotifyResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse response = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Unindicate (mac, service, character, response);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java unindicate(String, UUID, UUID, BleUnnotifyResponse). It takes the same
		/// arguments as Indicate except for the response type.
		/// </summary>
		[global::Android.Runtime.Register ("unindicate", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/calrebex/sdk/blelib/connect/response/BleUnnotifyResponse;)V", "GetUnindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleUnnotifyResponse_Handler")]
		public virtual unsafe void Unindicate (string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse response)
		{
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				// Four slots: mac, service, character, response.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) service) == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) character) == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// A void call; any outcome can only come back through the objects passed in.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("unindicate.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/calrebex/sdk/blelib/connect/response/BleUnnotifyResponse;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				// Keeps the three object arguments reachable until the call completes.
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Delegate cache for Java unnotify calls into a managed override of Unnotify.
		/// </summary>
		static Delegate cb_unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleUnnotifyResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Unnotify.
		/// </summary>
		static Delegate GetUnnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleUnnotifyResponse_Handler ()
		{
			if (cb_unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleUnnotifyResponse_ == null)
				cb_unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleUnnotifyResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleUnnotifyResponse_);
			return cb_unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleUnnotifyResponse_;
		}

		/// <summary>
		/// Converts the arguments of a Java unnotify call, resolving the callback as
		/// IBleUnnotifyResponse, and calls Unnotify.
		/// </summary>
		static void n_Unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleUnnotifyResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse response = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Unnotify (mac, service, character, response);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java unnotify(String, UUID, UUID, BleUnnotifyResponse), the counterpart to
		/// Notify with a different response type.
		/// </summary>
		[global::Android.Runtime.Register ("unnotify", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/calrebex/sdk/blelib/connect/response/BleUnnotifyResponse;)V", "GetUnnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_calrebex_sdk_blelib_connect_response_BleUnnotifyResponse_Handler")]
		public virtual unsafe void Unnotify (string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse response)
		{
			// Local Java copy of mac.
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) service) == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) character) == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// Interface-typed response, cast to reach its handle, with null sent as null.
				__args [3] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("unnotify.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/calrebex/sdk/blelib/connect/response/BleUnnotifyResponse;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				// Ends the keep-alive list begun with service and character.
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Delegate cache for Java unregisterBluetoothBondListener calls into a managed override.
		/// </summary>
		static Delegate cb_unregisterBluetoothBondListener_Lcom_calrebex_sdk_blelib_receiver_listener_BluetoothBondListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for UnregisterBluetoothBondListener.
		/// </summary>
		static Delegate GetUnregisterBluetoothBondListener_Lcom_calrebex_sdk_blelib_receiver_listener_BluetoothBondListener_Handler ()
		{
			if (cb_unregisterBluetoothBondListener_Lcom_calrebex_sdk_blelib_receiver_listener_BluetoothBondListener_ == null)
				cb_unregisterBluetoothBondListener_Lcom_calrebex_sdk_blelib_receiver_listener_BluetoothBondListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterBluetoothBondListener_Lcom_calrebex_sdk_blelib_receiver_listener_BluetoothBondListener_);
			return cb_unregisterBluetoothBondListener_Lcom_calrebex_sdk_blelib_receiver_listener_BluetoothBondListener_;
		}

		/// <summary>
		/// Resolves the listener to its managed BluetoothBondListener peer and calls the override.
		/// </summary>
		static void n_UnregisterBluetoothBondListener_Lcom_calrebex_sdk_blelib_receiver_listener_BluetoothBondListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Receiver.Listener.BluetoothBondListener listener = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Receiver.Listener.BluetoothBondListener> (native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.UnregisterBluetoothBondListener (listener);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java unregisterBluetoothBondListener. It passes the listener's handle, so the
		/// Java side sees the same object that the matching register call passed, as long as the
		/// same managed instance is used.
		/// </summary>
		[global::Android.Runtime.Register ("unregisterBluetoothBondListener", "(Lcom/calrebex/sdk/blelib/receiver/listener/BluetoothBondListener;)V", "GetUnregisterBluetoothBondListener_Lcom_calrebex_sdk_blelib_receiver_listener_BluetoothBondListener_Handler")]
		public virtual unsafe void UnregisterBluetoothBondListener (global::Com.Calrebex.Sdk.Blelib.Receiver.Listener.BluetoothBondListener listener)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null listener goes as a null Java reference.
				__args [0] = new global::Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("unregisterBluetoothBondListener.(Lcom/calrebex/sdk/blelib/receiver/listener/BluetoothBondListener;)V", this, __args);
			} finally {
				// Holds listener until the call returns.
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for Java unregisterBluetoothStateListener calls into a managed override.
		/// </summary>
		static Delegate cb_unregisterBluetoothStateListener_Lcom_calrebex_sdk_blelib_connect_listener_BluetoothStateListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for UnregisterBluetoothStateListener.
		/// </summary>
		static Delegate GetUnregisterBluetoothStateListener_Lcom_calrebex_sdk_blelib_connect_listener_BluetoothStateListener_Handler ()
		{
			if (cb_unregisterBluetoothStateListener_Lcom_calrebex_sdk_blelib_connect_listener_BluetoothStateListener_ == null)
				cb_unregisterBluetoothStateListener_Lcom_calrebex_sdk_blelib_connect_listener_BluetoothStateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterBluetoothStateListener_Lcom_calrebex_sdk_blelib_connect_listener_BluetoothStateListener_);
			return cb_unregisterBluetoothStateListener_Lcom_calrebex_sdk_blelib_connect_listener_BluetoothStateListener_;
		}

		/// <summary>
		/// Resolves the BluetoothStateListener peer and calls the override.
		/// </summary>
		static void n_UnregisterBluetoothStateListener_Lcom_calrebex_sdk_blelib_connect_listener_BluetoothStateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Connect.Listener.BluetoothStateListener listener = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Listener.BluetoothStateListener> (native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.UnregisterBluetoothStateListener (listener);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java unregisterBluetoothStateListener with the listener's handle. It mirrors
		/// RegisterBluetoothStateListener.
		/// </summary>
		[global::Android.Runtime.Register ("unregisterBluetoothStateListener", "(Lcom/calrebex/sdk/blelib/connect/listener/BluetoothStateListener;)V", "GetUnregisterBluetoothStateListener_Lcom_calrebex_sdk_blelib_connect_listener_BluetoothStateListener_Handler")]
		public virtual unsafe void UnregisterBluetoothStateListener (global::Com.Calrebex.Sdk.Blelib.Connect.Listener.BluetoothStateListener listener)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Class-typed, so it is null-checked without a cast.
				__args [0] = new global::Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("unregisterBluetoothStateListener.(Lcom/calrebex/sdk/blelib/connect/listener/BluetoothStateListener;)V", this, __args);
			} finally {
				// Keeps listener reachable across the call.
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for Java unregisterConnectStatusListener calls into a managed override.
		/// </summary>
		static Delegate cb_unregisterConnectStatusListener_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_listener_BleConnectStatusListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for UnregisterConnectStatusListener.
		/// </summary>
		static Delegate GetUnregisterConnectStatusListener_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_listener_BleConnectStatusListener_Handler ()
		{
			if (cb_unregisterConnectStatusListener_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_listener_BleConnectStatusListener_ == null)
				cb_unregisterConnectStatusListener_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_listener_BleConnectStatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UnregisterConnectStatusListener_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_listener_BleConnectStatusListener_);
			return cb_unregisterConnectStatusListener_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_listener_BleConnectStatusListener_;
		}

		/// <summary>
		/// Converts mac and resolves the BleConnectStatusListener before calling the override.
		/// </summary>
		static void n_UnregisterConnectStatusListener_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_listener_BleConnectStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_listener)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Calrebex.Sdk.Blelib.Connect.Listener.BleConnectStatusListener listener = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Listener.BleConnectStatusListener> (native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.UnregisterConnectStatusListener (mac, listener);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java unregisterConnectStatusListener(String, BleConnectStatusListener), the
		/// counterpart of RegisterConnectStatusListener with the same argument order.
		/// </summary>
		[global::Android.Runtime.Register ("unregisterConnectStatusListener", "(Ljava/lang/String;Lcom/calrebex/sdk/blelib/connect/listener/BleConnectStatusListener;)V", "GetUnregisterConnectStatusListener_Ljava_lang_String_Lcom_calrebex_sdk_blelib_connect_listener_BleConnectStatusListener_Handler")]
		public virtual unsafe void UnregisterConnectStatusListener (string mac, global::Com.Calrebex.Sdk.Blelib.Connect.Listener.BleConnectStatusListener listener)
		{
			// mac's Java copy is released in finally.
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				// The listener handle, or null.
				__args [1] = new global::Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("unregisterConnectStatusListener.(Ljava/lang/String;Lcom/calrebex/sdk/blelib/connect/listener/BleConnectStatusListener;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
				// Keeps listener alive after the string has been released.
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for Java write calls into a managed override of Write.
		/// </summary>
		static Delegate cb_write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Write. Its Action has seven IntPtr values because the byte array also
		/// travels as a handle.
		/// </summary>
		static Delegate GetWrite_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_Handler ()
		{
			if (cb_write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_ == null)
				cb_write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_);
			return cb_write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_;
		}

		/// <summary>
		/// Marshals a Java write call. Besides the usual mac, UUIDs and response, the Java byte[]
		/// is copied into a managed byte array before Write runs.
		/// </summary>
		static void n_Write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_value, IntPtr native_response)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte[] into a new managed array. A null handle gives a null
			// value.
			byte[] value = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleWriteResponse response = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleWriteResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The override receives the managed copy, so changes it makes are not yet in the Java
			// array.
			__this.Write (mac, service, character, value, response);
			// Copies the managed bytes back into the Java array, so edits made by the override
			// reach Java. For example, if the override sets value[0] to 0x7F in a 3-byte array,
			// byte 0 of the Java array becomes 0x7F. This is skipped when value is null.
			if (value != null)
				global::Android.Runtime.JNIEnv.CopyArray (value, native_value);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java write(String, UUID, UUID, byte[], BleWriteResponse). value is copied into a
		/// Java array for the call and copied back afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("write", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[BLcom/calrebex/sdk/blelib/connect/response/BleWriteResponse;)V", "GetWrite_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_Handler")]
		public virtual unsafe void Write (string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, byte[] value, global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleWriteResponse response)
		{
			// Both mac and value get new Java objects before the try block, so both local
			// references are released in finally.
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			// NewArray copies every byte of value into a new Java byte[]. For example, a 20-byte
			// value yields a 20-element Java array. A null value produces no array.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray (value);
			try {
				// Five slots: mac, service, character, the byte array, response.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) service) == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) character) == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// The Java array handle NewArray produced, or a null reference for a null value.
				__args [3] = new global::Java.Interop.JniArgumentValue (native_value);
				__args [4] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("write.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[BLcom/calrebex/sdk/blelib/connect/response/BleWriteResponse;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
				if (value != null) {
					// Copy-back before delete. Java may have changed array elements, and the Java
					// array cannot be read once its reference is deleted.
					global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				// value is kept alive too, though its bytes were already copied out and back.
				GC.KeepAlive (value);
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Delegate cache for Java writeDescriptor calls into a managed override of
		/// WriteDescriptor.
		/// </summary>
		static Delegate cb_writeDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for WriteDescriptor, whose eight-IntPtr Action adds the descriptor UUID ahead
		/// of the byte array.
		/// </summary>
		static Delegate GetWriteDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_Handler ()
		{
			if (cb_writeDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_ == null)
				cb_writeDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WriteDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_);
			return cb_writeDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_;
		}

		/// <summary>
		/// Resolves three UUIDs, copies the Java byte[] into a managed array and resolves the
		/// response before calling WriteDescriptor.
		/// </summary>
		static void n_WriteDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_descriptor, IntPtr native_value, IntPtr native_response)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID descriptor = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_descriptor, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Managed copy of the Java bytes; null when Java passed null.
			byte[] value = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleWriteResponse response = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleWriteResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The override works on the copy, so the copy-back below is what exposes its edits to
			// Java.
			__this.WriteDescriptor (mac, service, character, descriptor, value, response);
			// Writes the managed bytes back into the Java array when it is not null, element for
			// element.
			if (value != null)
				global::Android.Runtime.JNIEnv.CopyArray (value, native_value);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java writeDescriptor(String, UUID, UUID, UUID, byte[], BleWriteResponse),
		/// passing six arguments in that order.
		/// </summary>
		[global::Android.Runtime.Register ("writeDescriptor", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[BLcom/calrebex/sdk/blelib/connect/response/BleWriteResponse;)V", "GetWriteDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_Handler")]
		public virtual unsafe void WriteDescriptor (string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Java.Util.UUID descriptor, byte[] value, global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleWriteResponse response)
		{
			// New Java string for mac, released in finally.
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			// New Java byte[] copied from value, released in finally only when value was non-null.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray (value);
			try {
				// Six slots; descriptor sits in slot 3 and the array in slot 4.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [6];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) service) == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) character) == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) descriptor) == null ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				__args [4] = new global::Java.Interop.JniArgumentValue (native_value);
				__args [5] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeDescriptor.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[BLcom/calrebex/sdk/blelib/connect/response/BleWriteResponse;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
				if (value != null) {
					// Copies any elements Java changed back into value before the array reference
					// is deleted.
					global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (descriptor);
				GC.KeepAlive (value);
				// The last of the keep-alives, which cover every object handle placed in the
				// buffer.
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Delegate cache for Java writeNoRsp calls into a managed override of WriteNoRsp.
		/// </summary>
		static Delegate cb_writeNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for WriteNoRsp, with the same seven-IntPtr shape as Write's.
		/// </summary>
		static Delegate GetWriteNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_Handler ()
		{
			if (cb_writeNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_ == null)
				cb_writeNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WriteNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_);
			return cb_writeNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_;
		}

		/// <summary>
		/// Marshals exactly like n_Write but calls WriteNoRsp, including the copy of the Java
		/// byte[] in and back out.
		/// </summary>
		static void n_WriteNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_value, IntPtr native_response)
		{
			global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.BluetoothClientImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string mac = global::Android.Runtime.JNIEnv.GetString (native_mac, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The Java byte[] becomes a managed copy; null stays null.
			byte[] value = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleWriteResponse response = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleWriteResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.WriteNoRsp (mac, service, character, value, response);
			// Copies the managed bytes back into the Java array after the override returns, unless
			// value is null.
			if (value != null)
				global::Android.Runtime.JNIEnv.CopyArray (value, native_value);
		}
#pragma warning restore 0169
		/// <summary>
		/// Invokes Java writeNoRsp(String, UUID, UUID, byte[], BleWriteResponse). Its signature is
		/// identical to Write's, so only the Java method name differs.
		/// </summary>
		[global::Android.Runtime.Register ("writeNoRsp", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[BLcom/calrebex/sdk/blelib/connect/response/BleWriteResponse;)V", "GetWriteNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_calrebex_sdk_blelib_connect_response_BleWriteResponse_Handler")]
		public virtual unsafe void WriteNoRsp (string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, byte[] value, global::Com.Calrebex.Sdk.Blelib.Connect.Response.IBleWriteResponse response)
		{
			// Local Java copy of mac.
			IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString (mac);
			// Java byte[] copied from value, or no array when value is null.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray (value);
			try {
				// Five slots, in the same order as Write's.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_mac);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) service) == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) character) == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_value);
				__args [4] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeNoRsp.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[BLcom/calrebex/sdk/blelib/connect/response/BleWriteResponse;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
				if (value != null) {
					// Any elements Java changed in the array are copied back into value here.
					global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (value);
				// Keeps response reachable until Java has returned, which completes the cleanup
				// for this call.
				GC.KeepAlive (response);
			}
		}
	}
}
#pragma warning restore 0169
