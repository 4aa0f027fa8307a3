/*
 * Exposes the static methods of a Java connection class to C#. Each method turns its arguments
 * into JNI values and calls the matching Java static method through the shared _members lookup.
 * Strings and byte arrays become new JNI local references, which are released in the finally
 * block. Wrapped Java objects such as UUIDs, options and callbacks are passed by their existing
 * handle, and null is sent as a zero handle. Every static method returns void, so a result can
 * reach the caller only through the response object it passes. The constructor and handle members
 * matter only when an instance is created or wrapped.
 */
using System;
using Com.Tuya.Sdk.Blelib.Connect.Options;
using Com.Tuya.Sdk.Blelib.Connect.Response;
using Java.Interop;
using Java.Util;

namespace Com.Tuya.Sdk.Blelib.Connect
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']"
    [global::Android.Runtime.Register("com/tuya/sdk/blelib/connect/BleConnectManager", DoNotGenerateAcw = true)]
    public class BleConnectManager : global::Java.Lang.Object
    {

        /// <summary>
        /// JNI handle of the Java class, read from the shared _members. "new" hides the base member
        /// of the same name, so code in this namespace gets this class's handle rather than the one
        /// of Java.Lang.Object.
        /// </summary>
        internal static new global::System.IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Gives the base class the same member table the static methods use, so instance and
        /// static lookups resolve against one cached Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
        /// <summary>
        /// Reported to the base class as the Java class and managed type this wrapper stands for.
        /// Both are read from _members, so they stay consistent with the class name registered
        /// there.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used when an existing Java object has to be wrapped rather than created. No Java
        /// constructor runs, and transfer decides whether the wrapper takes over the given
        /// reference or leaves it with the caller.
        /// </summary>
        protected BleConnectManager(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer) { }

        /// <summary>
        /// Built once, when the type is initialized, from the JNI class name and this managed type.
        /// It resolves the Java class and caches method IDs. Every call below finds its target
        /// through it with a key of the form "name.signature". Changing the class string means
        /// every key below must still exist on the new class.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members =
            new global::Android.Runtime.XAPeerMembers("com/tuya/sdk/blelib/connect/BleConnectManager", typeof(BleConnectManager));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/constructor[@name='BleConnectManager' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe BleConnectManager() : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set, a Java peer already backs this object. Returning here
            // avoids creating a second Java object for the same wrapper.
            if (Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                // Passing GetType() rather than this class lets the runtime choose the Java class
                // that matches a managed subclass. "()V" selects the no-argument Java constructor.
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                // With TransferLocalRef the wrapper takes ownership of the new local reference, so
                // no separate DeleteLocalRef follows. The handle is set before
                // FinishCreateInstance, so that call has a target object.
                SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                // Completes the construction started above. The two calls go in this order, use
                // the same signature, and have SetHandle between them.
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally {
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='clearRequest' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("clearRequest", "(Ljava/lang/String;I)V", "")]
        public static unsafe void ClearRequest(string mac, int type)
        {
            // ClearRequest: mac crosses JNI as a new Java string, a local reference this method
            // owns and must free. type goes through as a plain JNI int with no range check on this
            // side.
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            try {
                // Two slots, one per parameter in "(Ljava/lang/String;I)V". The stack buffer lives
                // only until the method returns. That is long enough, because the JNI call below
                // returns only when the Java method returns.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_mac);
                __args[1] = new JniArgumentValue(type);
                // The key is the Java method name and JNI signature joined by a dot. The order of
                // __args must match the signature exactly, here String then int.
                _members.StaticMethods.InvokeVoidMethod ("clearRequest.(Ljava/lang/String;I)V", __args);
            } finally {
                // Placed in finally so the local reference is released even if the Java method
                // throws. Without it, repeated calls on a long-lived thread would fill the JNI
                // local reference table.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='configMtu' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [global::Android.Runtime.Register("configMtu", "(Ljava/lang/String;ILcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public static unsafe void ConfigMtu(string mac, int mtu, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
        {
            // ConfigMtu: three arguments. mtu is passed by value and the callback by handle. Since
            // the Java method returns void, any outcome can arrive only through response.
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_mac);
                __args[1] = new JniArgumentValue(mtu);
                // A null response becomes a zero handle, which Java receives as null. A non-null
                // one is cast to Java.Lang.Object, so an implementation that isn't one throws
                // InvalidCastException here, before any Java call is made.
                __args[2] = new JniArgumentValue(response == null ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
                _members.StaticMethods.InvokeVoidMethod ("configMtu.(Ljava/lang/String;ILcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
                // Keeps the response wrapper reachable until the Java call has returned, so a
                // finalizer cannot release its handle while Java is still using it during the
                // call.
                GC.KeepAlive (response);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='connect' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tuya.sdk.blelib.connect.options.BleConnectOptions'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [global::Android.Runtime.Register("connect", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/options/BleConnectOptions;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public static unsafe void Connect(string mac, global::Com.Tuya.Sdk.Blelib.Connect.Options.BleConnectOptions options, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
        {
            // Connect: mac, the options object and the callback fill the three slots in the order
            // of the JNI signature. options and response travel as the handles of their existing
            // Java objects.
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_mac);
                // options may be null and then reaches Java as null, like response on the next
                // line. The cast to Java.Lang.Object applies to each non-null argument.
                __args[1] = new JniArgumentValue(options == null ? IntPtr.Zero : ((global::Java.Lang.Object)options).Handle);
                __args[2] = new JniArgumentValue(response == null ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
                // A void call, so whatever the Java method reports can reach the caller only
                // through response.
                _members.StaticMethods.InvokeVoidMethod ("connect.(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/options/BleConnectOptions;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
                // Both wrappers are kept alive up to here for the same reason as in ConfigMtu. mac
                // needs no KeepAlive because its Java string is a separate local reference owned
                // by this method.
                GC.KeepAlive (options);
                GC.KeepAlive (response);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='disconnect' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("disconnect", "(Ljava/lang/String;)V", "")]
        public static unsafe void Disconnect(string mac)
        {
            // Disconnect takes only the address, so its only JNI resource is the string reference
            // freed in finally. It has no callback parameter and returns void, so this wrapper
            // gives the caller no result.
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_mac);
                // A one-slot buffer matching "(Ljava/lang/String;)V". OnlyDisconnect and
                // RefreshCache use the same shape under different keys.
                _members.StaticMethods.InvokeVoidMethod ("disconnect.(Ljava/lang/String;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='discoveryService' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [global::Android.Runtime.Register("discoveryService", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public static unsafe void DiscoveryService(string mac, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
        {
            // DiscoveryService: address plus callback, the same two-slot shape as ReadRssi. Any
            // result arrives through response.
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_mac);
                // Null becomes a zero handle and a non-null value is cast to Java.Lang.Object, as
                // in ConfigMtu.
                __args[1] = new JniArgumentValue(response == null ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
                _members.StaticMethods.InvokeVoidMethod ("discoveryService.(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
                GC.KeepAlive (response);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='indicate' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [global::Android.Runtime.Register("indicate", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public static unsafe void Indicate(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
        {
            // Indicate: service and character are passed as Java UUID handles. Notify, NotifyMesh,
            // Read and Unnotify take this exact parameter list and differ only in the Java method
            // name they invoke.
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_mac);
                // Java.Util.UUID is already a wrapper of a Java object, so only its handle is
                // passed. This method takes no System.Guid, so the caller must build the UUID
                // first.
                __args[1] = new JniArgumentValue(service == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
                __args[2] = new JniArgumentValue(character == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
                __args[3] = new JniArgumentValue(response == null ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
                // Slot order follows the signature: String, UUID, UUID, BleGeneralResponse.
                // Swapping service and character would still compile, but it would send each UUID
                // to the other Java parameter.
                _members.StaticMethods.InvokeVoidMethod ("indicate.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
                // Each wrapper passed by handle is kept alive until after the call, with one
                // KeepAlive per object argument.
                GC.KeepAlive (service);
                GC.KeepAlive (character);
                GC.KeepAlive (response);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='notify' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [global::Android.Runtime.Register("notify", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public static unsafe void Notify(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
        {
            // Notify: marshals its arguments exactly as Indicate does. Only the target Java
            // method, "notify", differs.
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_mac);
                __args[1] = new JniArgumentValue(service == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
                __args[2] = new JniArgumentValue(character == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
                __args[3] = new JniArgumentValue(response == null ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
                // A wrong signature string is not caught at compile time. A mismatch with the Java
                // class shows up only when this line runs.
                _members.StaticMethods.InvokeVoidMethod ("notify.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
                GC.KeepAlive (service);
                GC.KeepAlive (character);
                GC.KeepAlive (response);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='notifyMesh' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [global::Android.Runtime.Register("notifyMesh", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public static unsafe void NotifyMesh(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
        {
            // NotifyMesh: the same four arguments as Notify, routed to the separate Java method
            // "notifyMesh".
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_mac);
                __args[1] = new JniArgumentValue(service == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
                __args[2] = new JniArgumentValue(character == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
                __args[3] = new JniArgumentValue(response == null ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
                // The key names notifyMesh directly, so renaming the C# method would not change
                // which Java method is called.
                _members.StaticMethods.InvokeVoidMethod ("notifyMesh.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
                GC.KeepAlive (service);
                GC.KeepAlive (character);
                GC.KeepAlive (response);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='onlyDisconnect' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("onlyDisconnect", "(Ljava/lang/String;)V", "")]
        public static unsafe void OnlyDisconnect(string mac)
        {
            // OnlyDisconnect: the same one-argument shape as Disconnect, bound to the Java method
            // "onlyDisconnect". The two are distinct Java methods, and this wrapper does not
            // relate them.
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_mac);
                // The same one-slot call as Disconnect; only the key differs.
                _members.StaticMethods.InvokeVoidMethod ("onlyDisconnect.(Ljava/lang/String;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='read' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [global::Android.Runtime.Register("read", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public static unsafe void Read(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
        {
            // Read: this method and its Java target both return void, so any value read can be
            // delivered only through response.
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_mac);
                __args[1] = new JniArgumentValue(service == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
                __args[2] = new JniArgumentValue(character == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
                __args[3] = new JniArgumentValue(response == null ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
                // A four-slot call in signature order. service, character and response may each be
                // null and then arrive as Java null.
                _members.StaticMethods.InvokeVoidMethod ("read.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
                GC.KeepAlive (service);
                GC.KeepAlive (character);
                GC.KeepAlive (response);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='readDescriptor' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='java.util.UUID'] and parameter[5][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [global::Android.Runtime.Register("readDescriptor", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public static unsafe void ReadDescriptor(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Java.Util.UUID descriptor, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
        {
            // ReadDescriptor: adds a third UUID, descriptor, between character and response,
            // making five slots.
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(native_mac);
                __args[1] = new JniArgumentValue(service == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
                __args[2] = new JniArgumentValue(character == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
                // descriptor sits at index 3, matching the third "Ljava/util/UUID;" in the
                // signature. Inserting a parameter before it would shift response to index 5 and
                // require a new signature.
                __args[3] = new JniArgumentValue(descriptor == null ? IntPtr.Zero : ((global::Java.Lang.Object)descriptor).Handle);
                __args[4] = new JniArgumentValue(response == null ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
                // Example: ReadDescriptor(mac, s, c, d, r) fills args[0..4] with the string, s, c,
                // d and r. This matches "(String;UUID;UUID;UUID;BleGeneralResponse)V".
                _members.StaticMethods.InvokeVoidMethod ("readDescriptor.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
                GC.KeepAlive (service);
                GC.KeepAlive (character);
                GC.KeepAlive (descriptor);
                // All four object arguments stay reachable until this point.
                GC.KeepAlive (response);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='readRssi' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [global::Android.Runtime.Register("readRssi", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public static unsafe void ReadRssi(string mac, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
        {
            // ReadRssi: address and callback only; any result reaches the caller through response.
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_mac);
                __args[1] = new JniArgumentValue(response == null ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
                // The same two-slot pattern as DiscoveryService, under the key "readRssi".
                _members.StaticMethods.InvokeVoidMethod ("readRssi.(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
                GC.KeepAlive (response);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='refreshCache' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("refreshCache", "(Ljava/lang/String;)V", "")]
        public static unsafe void RefreshCache(string mac)
        {
            // RefreshCache: address only. There is no callback, and this wrapper returns no result
            // to the caller.
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_mac);
                // A one-slot call; nothing but the address string crosses JNI.
                _members.StaticMethods.InvokeVoidMethod ("refreshCache.(Ljava/lang/String;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='requestPriority' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("requestPriority", "(Ljava/lang/String;I)V", "")]
        public static unsafe void RequestPriority(string mac, int priority)
        {
            // RequestPriority: priority is passed as a raw JNI int. No range or value check
            // happens here, so any int reaches Java unchanged.
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_mac);
                // The second slot holds the int directly, so there is no reference to free for it.
                __args[1] = new JniArgumentValue(priority);
                _members.StaticMethods.InvokeVoidMethod ("requestPriority.(Ljava/lang/String;I)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='unnotify' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [global::Android.Runtime.Register("unnotify", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public static unsafe void Unnotify(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
        {
            // Unnotify: the same argument list as Notify, routed to "unnotify".
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_mac);
                __args[1] = new JniArgumentValue(service == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
                __args[2] = new JniArgumentValue(character == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
                __args[3] = new JniArgumentValue(response == null ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
                // A four-slot call in the same order as Notify.
                _members.StaticMethods.InvokeVoidMethod ("unnotify.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
                GC.KeepAlive (service);
                GC.KeepAlive (character);
                GC.KeepAlive (response);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='write' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [global::Android.Runtime.Register("write", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public static unsafe void Write(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, byte[] value, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
        {
            // Write: unlike the read-style methods it also sends a byte array, which needs its own
            // JNI resource alongside the string.
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            // NewArray creates a Java byte[] holding a copy of the bytes in value, so Java works
            // on its own array and not on managed memory.
            IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray(value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(native_mac);
                __args[1] = new JniArgumentValue(service == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
                __args[2] = new JniArgumentValue(character == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
                // Example: Write(mac, s, c, new byte[] {1, 2}, r) puts the two-element Java array
                // at index 3. This matches "[B", which sits between the second UUID and the
                // callback in the signature.
                __args[3] = new JniArgumentValue(native_value);
                __args[4] = new JniArgumentValue(response == null ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
                _members.StaticMethods.InvokeVoidMethod ("write.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
                // The copy-back and delete run only for a non-null value, so a null array skips
                // both steps.
                if (value != null) {
                    // Copies the Java array back into value after the call. If the Java method
                    // changed its bytes, the caller's array shows those changes. Otherwise the
                    // same bytes are written again.
                    global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
                GC.KeepAlive (service);
                GC.KeepAlive (character);
                // Every managed argument, value included, stays reachable until the call and the
                // copy-back are done.
                GC.KeepAlive (value);
                GC.KeepAlive (response);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='writeDescriptor' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='java.util.UUID'] and parameter[5][@type='byte[]'] and parameter[6][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [global::Android.Runtime.Register("writeDescriptor", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public static unsafe void WriteDescriptor(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Java.Util.UUID descriptor, byte[] value, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
        {
            // WriteDescriptor: combines the extra descriptor UUID of ReadDescriptor with the byte
            // array of Write, six slots in all.
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray(value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[6];
                __args[0] = new JniArgumentValue(native_mac);
                __args[1] = new JniArgumentValue(service == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
                __args[2] = new JniArgumentValue(character == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
                __args[3] = new JniArgumentValue(descriptor == null ? IntPtr.Zero : ((global::Java.Lang.Object)descriptor).Handle);
                // Here the array sits at index 4, after descriptor, and the callback moves to
                // index 5, matching "[B" followed by the response type in the signature.
                __args[4] = new JniArgumentValue(native_value);
                __args[5] = new JniArgumentValue(response == null ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
                _members.StaticMethods.InvokeVoidMethod ("writeDescriptor.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
                // The same null guard, copy-back and delete as in Write.
                if (value != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
                GC.KeepAlive (service);
                GC.KeepAlive (character);
                GC.KeepAlive (descriptor);
                GC.KeepAlive (value);
                GC.KeepAlive (response);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/class[@name='BleConnectManager']/method[@name='writeNoRsp' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [global::Android.Runtime.Register("writeNoRsp", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public static unsafe void WriteNoRsp(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, byte[] value, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
        {
            // WriteNoRsp: the parameter list and marshaling are identical to Write, bound to the
            // Java method "writeNoRsp". It still takes a response argument.
            IntPtr native_mac = global::Android.Runtime.JNIEnv.NewString(mac);
            IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray(value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(native_mac);
                __args[1] = new JniArgumentValue(service == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
                __args[2] = new JniArgumentValue(character == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
                __args[3] = new JniArgumentValue(native_value);
                __args[4] = new JniArgumentValue(response == null ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
                // Only the key differs from Write; both send the array at index 3.
                _members.StaticMethods.InvokeVoidMethod ("writeNoRsp.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac);
                if (value != null) {
                    // The copy-back happens here too, so value may show changes made on the Java
                    // side during the call.
                    global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
                GC.KeepAlive (service);
                GC.KeepAlive (character);
                GC.KeepAlive (value);
                GC.KeepAlive (response);
            }
        }
    }
}
