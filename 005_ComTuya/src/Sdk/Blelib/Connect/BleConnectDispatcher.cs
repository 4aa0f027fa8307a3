/*
 * Exposes a Java Bluetooth LE connection dispatcher to C# and lets Java call back into C#
 * overrides of the same operations. Each operation has two directions. The public virtual method
 * packs its arguments into a JNI argument buffer and invokes the Java method by its
 * name-and-signature key through the shared _members table. A static n_ callback, reached through
 * a lazily cached delegate, turns the incoming Java handles into managed peers and calls the
 * virtual method. Reference arguments are kept alive with GC.KeepAlive until each Java call
 * returns. Byte arrays are copied into Java before a write and copied back after it.
 */
using System;
using Android.Runtime;
using Com.Tuya.Sdk.Blelib.Connect.Options;
using Com.Tuya.Sdk.Blelib.Connect.Request;
using Com.Tuya.Sdk.Blelib.Connect.Response;
using Java.Interop;
using Java.Util;

namespace Com.Tuya.Sdk.Blelib.Connect {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/BleConnectDispatcher", DoNotGenerateAcw=true)]
	public class BleConnectDispatcher : global::Java.Lang.Object, global::Android.OS.Handler.ICallback, global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectDispatcher, global::Com.Tuya.Sdk.Blelib.IRuntimeChecker {
		/// <summary>
		/// One member table shared by every method and property here. It resolves Java method IDs
		/// from the name.signature keys used below and caches them, and all instance and static
		/// calls go through it. It is built once, when the type is first initialised.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/connect/BleConnectDispatcher", typeof (BleConnectDispatcher));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the shared member table. It is visible to
		/// the rest of this assembly, but nothing in this class reads it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base Java.Lang.Object plumbing the same member table, so base-class calls and
		/// the methods below resolve against one Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this marks this class as the boundary between the Java type
		/// and managed code. When an instance is really a C# subclass, the Invoke calls below reach
		/// the Java implementation directly instead of going through virtual dispatch. Without
		/// that, an override that calls base would be sent back into itself through Java and loop.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in the member table. An instance whose runtime type differs
		/// from this is treated as a managed subclass under the dispatch rule described for
		/// ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap a Java object it already holds. transfer tells the base class
		/// whether it takes over that JNI reference or must make its own. No public constructor
		/// exists, so managed code gets dispatchers from NewInstance or from handles Java passes
		/// in.
		/// </summary>
		protected BleConnectDispatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback delegate for checkRuntime. It is null until the method is first bound
		/// for a managed subclass, then reused for the rest of the process.
		/// </summary>
		private static Delegate cb_checkRuntime;
#pragma warning disable 0169
		static Delegate GetCheckRuntimeHandler ()
		{
			// Lazy creation without a lock. If two threads race, each may build a delegate and the
			// last one stored is kept; both wrap the same method, so either works.
			if (cb_checkRuntime == null) {
				// CreateDelegate wraps n_CheckRuntime so that a managed exception is handed to the
				// runtime's handler rather than unwinding across the native JNI frame. The Action
				// shape is the JNI environment, then the Java this, with no return.
				cb_checkRuntime = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckRuntime);
			}

			// The same cached instance is returned on every call after the first.
			return cb_checkRuntime;
		}

		/// <summary>
		/// Entry point when Java calls checkRuntime on an object whose managed type overrides it.
		/// </summary>
		static void n_CheckRuntime (IntPtr jnienv, IntPtr native__this)
		{
			// GetObject finds the existing managed peer for this Java handle, or creates one.
			// DoNotTransfer is used because the reference belongs to the current JNI call frame,
			// which releases it on return.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a C# override runs. If no override exists, the base method calls
			// straight back into the Java implementation.
			__this.CheckRuntime ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='checkRuntime' and count(parameter)=0]"
		[global::Android.Runtime.Register ("checkRuntime", "()V", "GetCheckRuntimeHandler")]
		public unsafe virtual void CheckRuntime ()
		{
			// The finally block is empty because nothing was passed by handle, so there is nothing
			// to keep alive or release.
			try {
				// The argument pointer is null because ()V means no parameters and a void return;
				// the key is the method name followed by its JNI signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("checkRuntime.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for clearRequest(int), filled on first use by GetClearRequest_IHandler.
		/// </summary>
		private static Delegate cb_clearRequest_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of ClearRequest; the runtime looks it up by
		/// that exact name.
		/// </summary>
		static Delegate GetClearRequest_IHandler ()
		{
			// Created only once. Later calls return the stored delegate.
			if (cb_clearRequest_I == null) {
				// The trailing int in the Action matches the Java int parameter. A primitive needs
				// no handle conversion.
				cb_clearRequest_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ClearRequest_I);
			}

			// Returns the delegate the runtime binds to the Java native method.
			return cb_clearRequest_I;
		}

		/// <summary>
		/// clearType arrives as a plain 32-bit int straight from Java.
		/// </summary>
		static void n_ClearRequest_I (IntPtr jnienv, IntPtr native__this, int clearType)
		{
			// Resolves the managed peer of the Java object; the reference is only borrowed for the
			// duration of the call.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so a subclass override sees the same int Java passed, for
			// example 2 stays 2.
			__this.ClearRequest (clearType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Ties this method to Java clearRequest with signature (I)V and names its connector.
		/// Renaming the Java method, the signature or the connector string breaks the binding at
		/// run time, not at compile time.
		/// </summary>
		[global::Android.Runtime.Register ("clearRequest", "(I)V", "GetClearRequest_IHandler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='clearRequest' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe virtual void ClearRequest (int clearType)
		{
			// Nothing here needs releasing: the only argument is a value type.
			try {
				// A one-slot argument buffer on the stack. It only has to live until the call
				// returns, which is enough because the Java call completes before this method
				// exits.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// clearType is passed unchanged. No range check is made on this side, so 0, a
				// negative value or any other int reaches Java as given.
				__args [0] = new JniArgumentValue (clearType);
				// Invokes the Java method by its key; when this is a managed subclass, the Java
				// body runs directly, as described for ThresholdClass.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("clearRequest.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for connect, which takes the options object and a response callback.
		/// </summary>
		private static Delegate cb_connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector found by name through Connect's Register attribute.
		/// </summary>
		static Delegate GetConnect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			// Built on first need and then reused, so repeated Java calls do not allocate new
			// delegates.
			if (cb_connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null) {
				// The Action takes the environment, the Java this, and two object handles, one
				// each for options and response, in Java parameter order.
				cb_connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			}

			// Returns the stored delegate.
			return cb_connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Java-to-managed path for connect. Both object handles are borrowed references from the
		/// JNI call frame.
		/// </summary>
		static void n_Connect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_options, IntPtr native_response)
		{
			// Finds the managed dispatcher that Java is calling on.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// options is resolved as the concrete BleConnectOptions peer; a null handle gives a
			// null options.
			var options = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Options.BleConnectOptions> (native_options, JniHandleOwnership.DoNotTransfer);
			// response is resolved through the IBleGeneralResponse interface, so a Java object
			// that only implements the interface still gets a usable wrapper.
			var response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to any managed override of Connect.
			__this.Connect (options, response);
		}
#pragma warning restore 0169

		/// <summary>
		/// In the JNI signature, each L...; names a Java class and the trailing V means void. The
		/// argument slots filled below must follow the same order: options first, then response.
		/// </summary>
		[global::Android.Runtime.Register ("connect", "(Lcom/tuya/sdk/blelib/connect/options/BleConnectOptions;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetConnect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='connect' and count(parameter)=2 and parameter[1][@type='com.tuya.sdk.blelib.connect.options.BleConnectOptions'] and parameter[2][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		public unsafe virtual void Connect (global::Com.Tuya.Sdk.Blelib.Connect.Options.BleConnectOptions options, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
		{
			// The finally block keeps both wrappers reachable until the native call has finished.
			try {
				// Two stack slots, one for each reference argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null options becomes IntPtr.Zero, which Java receives as null. Otherwise the
				// wrapper's existing handle is passed, so Java sees the same object rather than a
				// copy.
				__args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				// The response callback is passed by handle in the same way. The cast to
				// Java.Lang.Object is needed because the parameter is typed as an interface.
				__args [1] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Synchronous JNI call; any completion reported through response happens
				// afterwards, in whatever way the Java side invokes it.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("connect.(Lcom/tuya/sdk/blelib/connect/options/BleConnectOptions;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// Only raw handles went into the buffer. Without KeepAlive, the wrappers could be
				// collected and their references released while Java is still using them.
				global::System.GC.KeepAlive (options);
				// KeepAlive is also needed for the interface argument; the order of the two calls
				// does not matter.
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for disconnect().
		/// </summary>
		private static Delegate cb_disconnect;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Disconnect, found by name through its Register attribute.
		/// </summary>
		static Delegate GetDisconnectHandler ()
		{
			// Lazy initialisation; the first Java call through this binding creates the delegate.
			if (cb_disconnect == null) {
				// The Action takes only the environment and this, matching the parameterless
				// signature.
				cb_disconnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Disconnect);
			}

			// Returns the cached delegate.
			return cb_disconnect;
		}

		/// <summary>
		/// Called from Java when disconnect runs on a managed subclass.
		/// </summary>
		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			// The peer lookup borrows the reference from the current call frame.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed override, or the base method, which calls back into Java.
			__this.Disconnect ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds to Java disconnect()V. This is a separate Java method from onlyDisconnect below,
		/// and each has its own binding.
		/// </summary>
		[global::Android.Runtime.Register ("disconnect", "()V", "GetDisconnectHandler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='disconnect' and count(parameter)=0]"
		public unsafe virtual void Disconnect ()
		{
			// With no arguments there is nothing to keep alive, so the finally block is empty.
			try {
				// The argument pointer is null because the signature has no parameters.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("disconnect.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for discoveryServices, which takes a single response callback.
		/// </summary>
		private static Delegate cb_discoveryServices_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of DiscoveryServices.
		/// </summary>
		static Delegate GetDiscoveryServices_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			// First call creates the delegate; later calls reuse it.
			if (cb_discoveryServices_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null) {
				// One object handle after the environment and this: the response.
				cb_discoveryServices_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DiscoveryServices_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			}

			// Returns the cached delegate.
			return cb_discoveryServices_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Java-to-managed path for discoveryServices.
		/// </summary>
		static void n_DiscoveryServices_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			// Looks up the managed dispatcher for the Java this.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java response through its interface; a null handle gives null.
			var response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a subclass can take over service discovery.
			__this.DiscoveryServices (response);
		}
#pragma warning restore 0169

		/// <summary>
		/// The argument slot order must match this signature: a single BleGeneralResponse.
		/// </summary>
		[global::Android.Runtime.Register ("discoveryServices", "(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetDiscoveryServices_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='discoveryServices' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		public unsafe virtual void DiscoveryServices (global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
		{
			// The finally block guards the response wrapper's lifetime across the call.
			try {
				// Single stack slot for the response handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null response is sent to Java as a null reference; nothing on this side
				// rejects it.
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Synchronous call into Java discoveryServices.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("discoveryServices.(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// Keeps the response wrapper alive until Java returns, so its handle stays valid
				// during the call.
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for handleMessage. Unlike the others, it is a Func because the Java
		/// method returns a value.
		/// </summary>
		private static Delegate cb_handleMessage_Landroid_os_Message_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for HandleMessage, found by name.
		/// </summary>
		static Delegate GetHandleMessage_Landroid_os_Message_Handler ()
		{
			// Lazy initialisation, the same as for the other callbacks.
			if (cb_handleMessage_Landroid_os_Message_ == null) {
				// Func<..., bool>: the environment, this and the Message handle go in, and the
				// boolean result goes back to Java.
				cb_handleMessage_Landroid_os_Message_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HandleMessage_Landroid_os_Message_);
			}

			// Returns the cached delegate.
			return cb_handleMessage_Landroid_os_Message_;
		}

		/// <summary>
		/// Reached when a Java Handler, using this object as its callback, delivers a message to a
		/// managed subclass.
		/// </summary>
		static bool n_HandleMessage_Landroid_os_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			// Finds the managed peer for the Java this.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Android Message. The reference is borrowed, so the wrapper does not own
			// it.
			var msg = global::Java.Lang.Object.GetObject<global::Android.OS.Message> (native_msg, JniHandleOwnership.DoNotTransfer);
			// The bool from HandleMessage goes straight back to the Java Handler. Under the
			// Android Handler.Callback contract, true means the message was consumed and the
			// Handler's own handleMessage is skipped.
			return __this.HandleMessage (msg);
		}
#pragma warning restore 0169

		/// <summary>
		/// This is the Handler.ICallback implementation, so any Java Handler constructed with this
		/// object as its callback routes messages here.
		/// </summary>
		[global::Android.Runtime.Register ("handleMessage", "(Landroid/os/Message;)Z", "GetHandleMessage_Landroid_os_Message_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='handleMessage' and count(parameter)=1 and parameter[1][@type='android.os.Message']]"
		public unsafe virtual bool HandleMessage (global::Android.OS.Message msg)
		{
			// Key in name.signature form. The Z is the JNI code for a boolean return, which is why
			// InvokeVirtualBooleanMethod is used below.
			const string __id = "handleMessage.(Landroid/os/Message;)Z";
			// The finally block keeps the Message wrapper alive across the call.
			try {
				// Single slot for the Message handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null msg is passed to Java as null.
				__args [0] = new JniArgumentValue ((msg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) msg).Handle);
				// Returns the Java method's result unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				// No conversion is needed: the JNI boolean has already been turned into a C# bool
				// by the invoke call.
				return __rm;
			} finally {
				// Keeps the Message wrapper alive until the Java call has finished with its
				// handle.
				global::System.GC.KeepAlive (msg);
			}
		}

		/// <summary>
		/// Cached delegate for indicate, which takes a service UUID, a characteristic UUID and a
		/// response.
		/// </summary>
		private static Delegate cb_indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by Indicate's Register attribute.
		/// </summary>
		static Delegate GetIndicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			// Created on first use only.
			if (cb_indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null) {
				// Three object handles after the environment and this, in Java parameter order:
				// service, character, response.
				cb_indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			}

			// Returns the cached delegate.
			return cb_indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Java-to-managed path for indicate.
		/// </summary>
		static void n_Indicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			// Resolves the dispatcher peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The service UUID is wrapped as java.util.UUID, not converted to System.Guid, so
			// managed code works with the Java object.
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer);
			// The characteristic UUID is handled the same way as the service.
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer);
			// The response is resolved through its interface.
			var response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to a managed override.
			__this.Indicate (service, character, response);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature order is service, character, response, and the three slots below follow
		/// it.
		/// </summary>
		[global::Android.Runtime.Register ("indicate", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetIndicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='indicate' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		public unsafe virtual void Indicate (global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
		{
			// The finally block keeps all three wrappers reachable.
			try {
				// Three stack slots.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null service is passed to Java as null.
				__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				// The characteristic handle goes in slot 1; swapping slots 0 and 1 would still
				// compile, because both are UUIDs, but would pass the wrong values.
				__args [1] = new JniArgumentValue ((character == null) ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// Slot 2 holds the response callback handle.
				__args [2] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Synchronous call into Java indicate.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("indicate.(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// Each reference argument gets its own KeepAlive, because any of them could
				// otherwise be collected during the call.
				global::System.GC.KeepAlive (service);
				// Keeps the characteristic wrapper alive for the same reason.
				global::System.GC.KeepAlive (character);
				// Keeps the response wrapper alive for the same reason.
				global::System.GC.KeepAlive (response);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='newInstance' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("newInstance", "(Ljava/lang/String;)Lcom/tuya/sdk/blelib/connect/BleConnectDispatcher;", "")]
		public unsafe static global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher NewInstance (string mac)
		{
			// NewString creates a Java string and returns a local reference. This method owns that
			// reference and must delete it, which the finally block does even if the call throws.
			IntPtr native_mac = JNIEnv.NewString (mac);
			// The try block ensures the string reference is freed on every path.
			try {
				// One slot, for the mac string.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The slot holds the raw string reference; unlike the wrapped objects, there is no
				// managed wrapper here to keep alive.
				__args [0] = new JniArgumentValue (native_mac);
				// A static call, so there is no this. The Java factory returns a reference to a
				// dispatcher for that mac.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Ljava/lang/String;)Lcom/tuya/sdk/blelib/connect/BleConnectDispatcher;", __args);
				// TransferLocalRef hands the returned local reference over to the wrapper, which
				// takes it, so it is not deleted here. If Java returns null, the handle is zero
				// and GetObject yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the local reference to the mac string. Local references are limited per
				// JNI frame, so leaving them is not free.
				JNIEnv.DeleteLocalRef (native_mac);
			}
		}

		/// <summary>
		/// Cached delegate for notify, which has the same parameter shape as indicate.
		/// </summary>
		private static Delegate cb_notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in Notify's Register attribute.
		/// </summary>
		static Delegate GetNotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			// Lazy initialisation.
			if (cb_notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null) {
				// Service, character and response handles, in Java parameter order.
				cb_notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			}

			// Returns the cached delegate.
			return cb_notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Java-to-managed path for notify.
		/// </summary>
		static void n_Notify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			// Resolves the dispatcher peer from the borrowed this reference.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The service UUID stays a Java UUID wrapper.
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer);
			// The characteristic UUID stays a Java UUID wrapper too.
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer);
			// The response is resolved through its interface.
			var response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			// Runs the managed override, or the base method, which calls into Java.
			__this.Notify (service, character, response);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds to Java notify, which has the same signature as indicate but is a different method
		/// key; the two must not be confused when editing.
		/// </summary>
		[global::Android.Runtime.Register ("notify", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetNotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='notify' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		public unsafe virtual void Notify (global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
		{
			// The finally block keeps the wrappers alive.
			try {
				// Three stack slots.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null service becomes IntPtr.Zero.
				__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				// Slot 1 is the characteristic.
				__args [1] = new JniArgumentValue ((character == null) ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// Slot 2 is the response.
				__args [2] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Synchronous call into Java notify.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("notify.(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// Keeps the service wrapper alive until after the native call.
				global::System.GC.KeepAlive (service);
				// Keeps the characteristic wrapper alive until after the native call.
				global::System.GC.KeepAlive (character);
				// Keeps the response wrapper alive until after the native call.
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for notifyMesh, a third method with the indicate/notify parameter shape.
		/// </summary>
		private static Delegate cb_notifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in NotifyMesh's Register attribute.
		/// </summary>
		static Delegate GetNotifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			// Created once.
			if (cb_notifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null) {
				// Three object handles, as for notify.
				cb_notifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_NotifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			}

			// Returns the cached delegate.
			return cb_notifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Java-to-managed path for notifyMesh.
		/// </summary>
		static void n_NotifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			// Resolves the dispatcher peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The service UUID wrapper.
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer);
			// The characteristic UUID wrapper.
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer);
			// The response interface wrapper.
			var response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to NotifyMesh.
			__this.NotifyMesh (service, character, response);
		}
#pragma warning restore 0169

		/// <summary>
		/// Key notifyMesh with the same signature as notify. Only the name tells the two Java
		/// methods apart.
		/// </summary>
		[global::Android.Runtime.Register ("notifyMesh", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetNotifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='notifyMesh' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		public unsafe virtual void NotifyMesh (global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
		{
			// The finally block preserves all argument wrappers until Java returns.
			try {
				// Three slots.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Null maps to a Java null.
				__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				// The characteristic handle.
				__args [1] = new JniArgumentValue ((character == null) ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// The response handle.
				__args [2] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Synchronous call into Java notifyMesh.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("notifyMesh.(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// Keeps the service wrapper alive across the call.
				global::System.GC.KeepAlive (service);
				// Keeps the characteristic wrapper alive across the call.
				global::System.GC.KeepAlive (character);
				// Keeps the response wrapper alive across the call.
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for onRequestCompleted, which receives a BleRequest.
		/// </summary>
		private static Delegate cb_onRequestCompleted_Lcom_tuya_sdk_blelib_connect_request_BleRequest_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in OnRequestCompleted's Register attribute.
		/// </summary>
		static Delegate GetOnRequestCompleted_Lcom_tuya_sdk_blelib_connect_request_BleRequest_Handler ()
		{
			// Lazy initialisation.
			if (cb_onRequestCompleted_Lcom_tuya_sdk_blelib_connect_request_BleRequest_ == null) {
				// One object handle after the environment and this.
				cb_onRequestCompleted_Lcom_tuya_sdk_blelib_connect_request_BleRequest_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRequestCompleted_Lcom_tuya_sdk_blelib_connect_request_BleRequest_);
			}

			// Returns the cached delegate.
			return cb_onRequestCompleted_Lcom_tuya_sdk_blelib_connect_request_BleRequest_;
		}

		/// <summary>
		/// Reached when Java reports a finished request to a managed subclass.
		/// </summary>
		static void n_OnRequestCompleted_Lcom_tuya_sdk_blelib_connect_request_BleRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request)
		{
			// Resolves the dispatcher peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The request is resolved as the concrete BleRequest class, not an interface, so the
			// Java object must be a BleRequest or a subclass of it.
			var request = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			// A managed override can observe each completed request here.
			__this.OnRequestCompleted (request);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature takes a single BleRequest and returns void.
		/// </summary>
		[global::Android.Runtime.Register ("onRequestCompleted", "(Lcom/tuya/sdk/blelib/connect/request/BleRequest;)V", "GetOnRequestCompleted_Lcom_tuya_sdk_blelib_connect_request_BleRequest_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='onRequestCompleted' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.connect.request.BleRequest']]"
		public unsafe virtual void OnRequestCompleted (global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest request)
		{
			// The finally block keeps the request wrapper alive.
			try {
				// Single slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null request is passed to Java as null.
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				// Synchronous call into Java onRequestCompleted.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onRequestCompleted.(Lcom/tuya/sdk/blelib/connect/request/BleRequest;)V", this, __args);
			} finally {
				// Keeps the request wrapper alive until after the native call.
				global::System.GC.KeepAlive (request);
			}
		}

		/// <summary>
		/// Cached delegate for onlyDisconnect().
		/// </summary>
		private static Delegate cb_onlyDisconnect;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in OnlyDisconnect's Register attribute.
		/// </summary>
		static Delegate GetOnlyDisconnectHandler ()
		{
			// Created on first use.
			if (cb_onlyDisconnect == null) {
				// No parameters beyond the environment and this.
				cb_onlyDisconnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnlyDisconnect);
			}

			// Returns the cached delegate.
			return cb_onlyDisconnect;
		}

		/// <summary>
		/// Java-to-managed path for onlyDisconnect.
		/// </summary>
		static void n_OnlyDisconnect (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the dispatcher peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the override, or the base method, which calls into Java.
			__this.OnlyDisconnect ();
		}
#pragma warning restore 0169

		/// <summary>
		/// A separate Java method from disconnect, with its own key; calling one does not invoke
		/// the other on this side.
		/// </summary>
		[global::Android.Runtime.Register ("onlyDisconnect", "()V", "GetOnlyDisconnectHandler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='onlyDisconnect' and count(parameter)=0]"
		public unsafe virtual void OnlyDisconnect ()
		{
			// Nothing to keep alive, so the finally block is empty.
			try {
				// Null arguments, matching ()V.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onlyDisconnect.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for read, which takes a service, a characteristic and a response.
		/// </summary>
		private static Delegate cb_read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in Read's Register attribute.
		/// </summary>
		static Delegate GetRead_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			// Lazy initialisation.
			if (cb_read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null) {
				// Three object handles in Java order.
				cb_read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			}

			// Returns the cached delegate.
			return cb_read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Java-to-managed path for read.
		/// </summary>
		static void n_Read_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			// Resolves the dispatcher peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The service UUID wrapper.
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer);
			// The characteristic UUID wrapper.
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer);
			// The response wrapper. Any value that is read comes back through this callback, not
			// through a return value, because the method is void.
			var response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to Read.
			__this.Read (service, character, response);
		}
#pragma warning restore 0169

		/// <summary>
		/// Void signature: the result of the read is not returned here.
		/// </summary>
		[global::Android.Runtime.Register ("read", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetRead_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='read' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		public unsafe virtual void Read (global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
		{
			// The finally block keeps all three wrappers alive.
			try {
				// Three slots.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The service handle, or zero for null.
				__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				// The characteristic handle.
				__args [1] = new JniArgumentValue ((character == null) ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// The response handle.
				__args [2] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Synchronous call into Java read.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("read.(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// Keeps the service wrapper alive.
				global::System.GC.KeepAlive (service);
				// Keeps the characteristic wrapper alive.
				global::System.GC.KeepAlive (character);
				// Keeps the response wrapper alive.
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for readDescriptor, which adds a descriptor UUID after the
		/// characteristic.
		/// </summary>
		private static Delegate cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in ReadDescriptor's Register attribute.
		/// </summary>
		static Delegate GetReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			// Created once.
			if (cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null) {
				// Four object handles: service, character, descriptor, response.
				cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			}

			// Returns the cached delegate.
			return cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Java-to-managed path for readDescriptor.
		/// </summary>
		static void n_ReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_descriptor, IntPtr native_response)
		{
			// Resolves the dispatcher peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The service UUID.
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer);
			// The characteristic UUID.
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer);
			// The descriptor UUID, the third level of the lookup.
			var descriptor = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_descriptor, JniHandleOwnership.DoNotTransfer);
			// The response wrapper.
			var response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to ReadDescriptor, with the arguments in Java order.
			__this.ReadDescriptor (service, character, descriptor, response);
		}
#pragma warning restore 0169

		/// <summary>
		/// Three UUIDs then the response; the slots below must keep exactly this order because all
		/// three UUID slots have the same type.
		/// </summary>
		[global::Android.Runtime.Register ("readDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='readDescriptor' and count(parameter)=4 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		public unsafe virtual void ReadDescriptor (global::Java.Util.UUID service, global::Java.Util.UUID character, global::Java.Util.UUID descriptor, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
		{
			// The finally block keeps four wrappers alive.
			try {
				// Four stack slots.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Slot 0 is the service.
				__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				// Slot 1 is the characteristic.
				__args [1] = new JniArgumentValue ((character == null) ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// Slot 2 is the descriptor.
				__args [2] = new JniArgumentValue ((descriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				// Slot 3 is the response.
				__args [3] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Synchronous call into Java readDescriptor.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("readDescriptor.(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// Keeps the service wrapper alive.
				global::System.GC.KeepAlive (service);
				// Keeps the characteristic wrapper alive.
				global::System.GC.KeepAlive (character);
				// Keeps the descriptor wrapper alive.
				global::System.GC.KeepAlive (descriptor);
				// Keeps the response wrapper alive.
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for readRemoteRssi, which takes only a response.
		/// </summary>
		private static Delegate cb_readRemoteRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in ReadRemoteRssi's Register attribute.
		/// </summary>
		static Delegate GetReadRemoteRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			// Lazy initialisation.
			if (cb_readRemoteRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null) {
				// One object handle for the response.
				cb_readRemoteRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReadRemoteRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			}

			// Returns the cached delegate.
			return cb_readRemoteRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Java-to-managed path for readRemoteRssi.
		/// </summary>
		static void n_ReadRemoteRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			// Resolves the dispatcher peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The response wrapper; the signal value comes back through it, since the method is
			// void.
			var response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to ReadRemoteRssi.
			__this.ReadRemoteRssi (response);
		}
#pragma warning restore 0169

		/// <summary>
		/// Single response parameter and void return.
		/// </summary>
		[global::Android.Runtime.Register ("readRemoteRssi", "(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetReadRemoteRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='readRemoteRssi' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		public unsafe virtual void ReadRemoteRssi (global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
		{
			// The finally block keeps the response wrapper alive.
			try {
				// Single slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null response is passed to Java as null.
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Synchronous call into Java readRemoteRssi.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("readRemoteRssi.(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// Keeps the response wrapper alive until after the native call.
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for refreshCache().
		/// </summary>
		private static Delegate cb_refreshCache;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in RefreshCache's Register attribute.
		/// </summary>
		static Delegate GetRefreshCacheHandler ()
		{
			// Created on first use.
			if (cb_refreshCache == null) {
				// Only the environment and this.
				cb_refreshCache = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RefreshCache);
			}

			// Returns the cached delegate.
			return cb_refreshCache;
		}

		/// <summary>
		/// Java-to-managed path for refreshCache.
		/// </summary>
		static void n_RefreshCache (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the dispatcher peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to RefreshCache.
			__this.RefreshCache ();
		}
#pragma warning restore 0169

		/// <summary>
		/// No parameters and no result, so there is no feedback on this side about whether the
		/// refresh did anything.
		/// </summary>
		[global::Android.Runtime.Register ("refreshCache", "()V", "GetRefreshCacheHandler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='refreshCache' and count(parameter)=0]"
		public unsafe virtual void RefreshCache ()
		{
			// Nothing to keep alive.
			try {
				// Null arguments, matching ()V.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("refreshCache.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for requestConnectionPriority(int).
		/// </summary>
		private static Delegate cb_requestConnectionPriority_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in RequestConnectionPriority's Register attribute.
		/// </summary>
		static Delegate GetRequestConnectionPriority_IHandler ()
		{
			// Lazy initialisation.
			if (cb_requestConnectionPriority_I == null) {
				// The int parameter crosses as a plain value.
				cb_requestConnectionPriority_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RequestConnectionPriority_I);
			}

			// Returns the cached delegate.
			return cb_requestConnectionPriority_I;
		}

		/// <summary>
		/// Java-to-managed path; priority arrives unchanged from Java.
		/// </summary>
		static void n_RequestConnectionPriority_I (IntPtr jnienv, IntPtr native__this, int priority)
		{
			// Resolves the dispatcher peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A managed override receives the same priority value Java sent.
			__this.RequestConnectionPriority (priority);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (I)V: one int and no response callback, so no completion is reported through
		/// this method.
		/// </summary>
		[global::Android.Runtime.Register ("requestConnectionPriority", "(I)V", "GetRequestConnectionPriority_IHandler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='requestConnectionPriority' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe virtual void RequestConnectionPriority (int priority)
		{
			// Value-type argument only, so the finally block is empty.
			try {
				// Single slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// No range check on this side; whatever int the caller passes, for example 1 or
				// -5, reaches Java as is.
				__args [0] = new JniArgumentValue (priority);
				// Synchronous call into Java requestConnectionPriority.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("requestConnectionPriority.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for requestMtu, which mixes an int with an object handle.
		/// </summary>
		private static Delegate cb_requestMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in RequestMtu's Register attribute.
		/// </summary>
		static Delegate GetRequestMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			// Created once.
			if (cb_requestMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null) {
				// Action<IntPtr, IntPtr, int, IntPtr>: the environment, this, the mtu as a plain
				// int, then the response handle, in Java parameter order.
				cb_requestMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_RequestMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			}

			// Returns the cached delegate.
			return cb_requestMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Java-to-managed path for requestMtu.
		/// </summary>
		static void n_RequestMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, int mtu, IntPtr native_response)
		{
			// Resolves the dispatcher peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the response needs wrapping; mtu is already a value.
			var response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			// The override receives mtu unchanged, for example 247 stays 247.
			__this.RequestMtu (mtu, response);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("requestMtu", "(ILcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetRequestMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='requestMtu' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		public unsafe virtual void RequestMtu (int mtu, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
		{
			// The finally block keeps the response wrapper alive; the int needs nothing.
			try {
				// Two slots of different kinds share one buffer.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// No range check here; mtu passes as given.
				__args [0] = new JniArgumentValue (mtu);
				// The response handle, or zero for null.
				__args [1] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Synchronous call into Java requestMtu; the negotiated outcome, if any, is
				// reported through response.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("requestMtu.(ILcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// Keeps the response wrapper alive until after the native call.
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for unindicate, which has the same shape as indicate.
		/// </summary>
		private static Delegate cb_unindicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in Unindicate's Register attribute.
		/// </summary>
		static Delegate GetUnindicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			// Lazy initialisation.
			if (cb_unindicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null) {
				// Three object handles in Java order.
				cb_unindicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Unindicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			}

			// Returns the cached delegate.
			return cb_unindicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Java-to-managed path for unindicate.
		/// </summary>
		static void n_Unindicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			// Resolves the dispatcher peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The service UUID wrapper.
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer);
			// The characteristic UUID wrapper.
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer);
			// The response wrapper.
			var response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to Unindicate.
			__this.Unindicate (service, character, response);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same signature as indicate with a different name; the name alone selects the Java
		/// method.
		/// </summary>
		[global::Android.Runtime.Register ("unindicate", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetUnindicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='unindicate' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		public unsafe virtual void Unindicate (global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
		{
			// The finally block keeps the wrappers alive.
			try {
				// Three slots.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The service handle.
				__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				// The characteristic handle.
				__args [1] = new JniArgumentValue ((character == null) ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// The response handle.
				__args [2] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Synchronous call into Java unindicate.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("unindicate.(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// Keeps the service wrapper alive.
				global::System.GC.KeepAlive (service);
				// Keeps the characteristic wrapper alive.
				global::System.GC.KeepAlive (character);
				// Keeps the response wrapper alive.
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for unnotify, which has the same shape as notify.
		/// </summary>
		private static Delegate cb_unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in Unnotify's Register attribute.
		/// </summary>
		static Delegate GetUnnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			// Created on first use.
			if (cb_unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null) {
				// Three object handles in Java order.
				cb_unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			}

			// Returns the cached delegate.
			return cb_unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Java-to-managed path for unnotify.
		/// </summary>
		static void n_Unnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_response)
		{
			// Resolves the dispatcher peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The service UUID wrapper.
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer);
			// The characteristic UUID wrapper.
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer);
			// The response wrapper.
			var response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to Unnotify.
			__this.Unnotify (service, character, response);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same parameter shape as notify; only the method name differs.
		/// </summary>
		[global::Android.Runtime.Register ("unnotify", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetUnnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='unnotify' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		public unsafe virtual void Unnotify (global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
		{
			// The finally block keeps the wrappers alive.
			try {
				// Three slots.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The service handle.
				__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				// The characteristic handle.
				__args [1] = new JniArgumentValue ((character == null) ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// The response handle.
				__args [2] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Synchronous call into Java unnotify.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("unnotify.(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// Keeps the service wrapper alive.
				global::System.GC.KeepAlive (service);
				// Keeps the characteristic wrapper alive.
				global::System.GC.KeepAlive (character);
				// Keeps the response wrapper alive.
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for write, the first method here with a byte array parameter.
		/// </summary>
		private static Delegate cb_write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in Write's Register attribute.
		/// </summary>
		static Delegate GetWrite_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			// Lazy initialisation.
			if (cb_write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null) {
				// The byte array also arrives as an IntPtr handle; it is turned into a managed
				// array in the callback.
				cb_write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			}

			// Returns the cached delegate.
			return cb_write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Java-to-managed path for write. The array is copied in both directions around the
		/// managed call.
		/// </summary>
		static void n_Write_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_bytes, IntPtr native_response)
		{
			// Resolves the dispatcher peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The service UUID wrapper.
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer);
			// The characteristic UUID wrapper.
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte array into a new managed byte[], so the managed method
			// works on a copy rather than on Java memory.
			var bytes = (byte[]) JNIEnv.GetArray (native_bytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The response wrapper.
			var response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			// Runs the managed override on the copied bytes.
			__this.Write (service, character, bytes, response);
			// Copies the managed array back into the Java one, so in-place changes made by an
			// override reach Java. For example, if Java passes {1,2,3} and the override sets
			// bytes[0] = 9, Java then sees {9,2,3}. The check skips this when Java passed null.
			if (bytes != null)
				JNIEnv.CopyArray (bytes, native_bytes);
		}
#pragma warning restore 0169

		/// <summary>
		/// The [B in the signature is a Java byte array, placed third, after the two UUIDs.
		/// </summary>
		[global::Android.Runtime.Register ("write", "(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetWrite_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='write' and count(parameter)=4 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		public unsafe virtual void Write (global::Java.Util.UUID service, global::Java.Util.UUID character, byte[] bytes, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
		{
			// NewArray copies bytes into a fresh Java array and returns a local reference; for
			// example, a 20-byte payload becomes a Java byte[20] with the same values. This
			// happens before the try, so the finally block can always release it.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			// The finally block copies back and frees the array even if Java throws.
			try {
				// Four slots.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The service handle.
				__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				// The characteristic handle.
				__args [1] = new JniArgumentValue ((character == null) ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// Slot 2 holds the Java array's local reference, not the managed array.
				__args [2] = new JniArgumentValue (native_bytes);
				// The response handle.
				__args [3] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Synchronous call into Java write.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("write.(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// The copy-back and the delete are both under the null check: a null bytes
				// produces no Java array, so there is nothing to copy or free.
				if (bytes != null) {
					// Copies the Java array back into the caller's bytes, so any in-place change
					// made by Java is visible afterwards. The lengths match because the Java array
					// was created from this array.
					JNIEnv.CopyArray (native_bytes, bytes);
					// Frees the local reference from NewArray now, instead of leaving it until the
					// thread's JNI frame ends.
					JNIEnv.DeleteLocalRef (native_bytes);
				}

				// Keeps the service wrapper alive.
				global::System.GC.KeepAlive (service);
				// Keeps the characteristic wrapper alive.
				global::System.GC.KeepAlive (character);
				// Keeps the managed array reachable up to this point, together with the other
				// arguments.
				global::System.GC.KeepAlive (bytes);
				// Keeps the response wrapper alive.
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for writeDescriptor: three UUIDs, a byte array and a response.
		/// </summary>
		private static Delegate cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in WriteDescriptor's Register attribute.
		/// </summary>
		static Delegate GetWriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			// Created once.
			if (cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null) {
				// Five handles after the environment and this, in Java order.
				cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			}

			// Returns the cached delegate.
			return cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Java-to-managed path for writeDescriptor.
		/// </summary>
		static void n_WriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_descriptor, IntPtr native_bytes, IntPtr native_response)
		{
			// Resolves the dispatcher peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The service UUID.
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer);
			// The characteristic UUID.
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer);
			// The descriptor UUID.
			var descriptor = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_descriptor, JniHandleOwnership.DoNotTransfer);
			// Managed copy of the Java byte array.
			var bytes = (byte[]) JNIEnv.GetArray (native_bytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The response wrapper.
			var response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			// Runs the override on the managed copy.
			__this.WriteDescriptor (service, character, descriptor, bytes, response);
			// Pushes changes to the managed copy back into the Java array, unless Java passed
			// null.
			if (bytes != null)
				JNIEnv.CopyArray (bytes, native_bytes);
		}
#pragma warning restore 0169

		/// <summary>
		/// UUID, UUID, UUID, then [B, then the response; the slot order below must match.
		/// </summary>
		[global::Android.Runtime.Register ("writeDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetWriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='writeDescriptor' and count(parameter)=5 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		public unsafe virtual void WriteDescriptor (global::Java.Util.UUID service, global::Java.Util.UUID character, global::Java.Util.UUID descriptor, byte[] bytes, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
		{
			// Copies the payload into a new Java array before the try.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			// The finally block copies back and frees the array on every path.
			try {
				// Five slots.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// The service handle.
				__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				// The characteristic handle.
				__args [1] = new JniArgumentValue ((character == null) ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// The descriptor handle.
				__args [2] = new JniArgumentValue ((descriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				// Slot 3 holds the array's local reference.
				__args [3] = new JniArgumentValue (native_bytes);
				// Slot 4 holds the response handle.
				__args [4] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Synchronous call into Java writeDescriptor.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeDescriptor.(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// Skipped for a null payload, because no Java array was created.
				if (bytes != null) {
					// Copies any change made by Java back into bytes.
					JNIEnv.CopyArray (native_bytes, bytes);
					// Releases the local array reference.
					JNIEnv.DeleteLocalRef (native_bytes);
				}

				// Keeps the service wrapper alive.
				global::System.GC.KeepAlive (service);
				// Keeps the characteristic wrapper alive.
				global::System.GC.KeepAlive (character);
				// Keeps the descriptor wrapper alive.
				global::System.GC.KeepAlive (descriptor);
				// Keeps bytes reachable with the rest of the arguments.
				global::System.GC.KeepAlive (bytes);
				// Keeps the response wrapper alive.
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Cached delegate for writeNoRsp, which has the same parameter shape as write.
		/// </summary>
		private static Delegate cb_writeNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in WriteNoRsp's Register attribute.
		/// </summary>
		static Delegate GetWriteNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler ()
		{
			// Lazy initialisation.
			if (cb_writeNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ == null) {
				// Four handles, including the byte array.
				cb_writeNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WriteNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_);
			}

			// Returns the cached delegate.
			return cb_writeNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_;
		}

		/// <summary>
		/// Java-to-managed path for writeNoRsp; the byte handling is the same as for write.
		/// </summary>
		static void n_WriteNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_bytes, IntPtr native_response)
		{
			// Resolves the dispatcher peer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The service UUID.
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer);
			// The characteristic UUID.
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer);
			// A managed copy of the Java bytes.
			var bytes = (byte[]) JNIEnv.GetArray (native_bytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The response wrapper.
			var response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to WriteNoRsp.
			__this.WriteNoRsp (service, character, bytes, response);
			// Copies the managed array back into the Java array, unless it is null.
			if (bytes != null)
				JNIEnv.CopyArray (bytes, native_bytes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same signature as write; the name writeNoRsp alone selects the Java method, and it still
		/// takes a response callback.
		/// </summary>
		[global::Android.Runtime.Register ("writeNoRsp", "(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetWriteNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectDispatcher']/method[@name='writeNoRsp' and count(parameter)=4 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		public unsafe virtual void WriteNoRsp (global::Java.Util.UUID service, global::Java.Util.UUID character, byte[] bytes, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
		{
			// Copies the payload into a new Java array and takes a local reference to it.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			// The finally block copies back and frees the array, even when the call throws.
			try {
				// Four slots.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The service handle.
				__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				// The characteristic handle.
				__args [1] = new JniArgumentValue ((character == null) ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// The array's local reference.
				__args [2] = new JniArgumentValue (native_bytes);
				// The response handle.
				__args [3] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Synchronous call into Java writeNoRsp.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeNoRsp.(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// Skipped for a null payload.
				if (bytes != null) {
					// Copies Java-side changes back into bytes.
					JNIEnv.CopyArray (native_bytes, bytes);
					// Releases the local array reference.
					JNIEnv.DeleteLocalRef (native_bytes);
				}

				// Keeps the service wrapper alive.
				global::System.GC.KeepAlive (service);
				// Keeps the characteristic wrapper alive.
				global::System.GC.KeepAlive (character);
				// Keeps the byte array reachable until here.
				global::System.GC.KeepAlive (bytes);
				// Keeps the response wrapper alive until the method ends.
				global::System.GC.KeepAlive (response);
			}
		}

	}
}
