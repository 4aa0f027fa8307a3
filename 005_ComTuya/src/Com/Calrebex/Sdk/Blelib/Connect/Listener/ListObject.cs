/*
 * Binds a Java abstract connection-status listener. Managed subclasses receive a string and an
 * integer on each status change, and existing Java instances can be driven from managed code. Java
 * calls enter through the static n_ methods, reached via delegates from the Get…Handler methods
 * named in the Register attributes. Each one converts JNI handles to managed values, finds the
 * managed peer and calls its override. Calls toward Java go through the shared _members table.
 * BleConnectStatusListenerInvoker wraps Java objects that have no managed subclass and sends
 * OnConnectStatusChanged back to Java, creating and releasing a Java string for the first
 * argument.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Calrebex.Sdk.Blelib.Connect.Listener
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.calrebex.sdk.blelib.connect.listener']/class[@name='BleConnectStatusListener']"
    [Register("com/calrebex/sdk/blelib/connect/listener/BleConnectStatusListener", DoNotGenerateAcw = true)]
    public abstract class BleConnectStatusListener : global::Com.Calrebex.Sdk.Blelib.Receiver.Listener.BluetoothClientListener
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.sdk.blelib.connect.listener']/class[@name='BleConnectStatusListener']/method[@name='onConnectStatusChanged' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
        [Register("onConnectStatusChanged", "(Ljava/lang/String;I)V", "GetOnConnectStatusChanged_Ljava_lang_String_IHandler")]
        public abstract void OnConnectStatusChanged(string? p0, int p1);

        /// <summary>
        /// Builds a Java array from args, calls the Java method with it, and then copies the
        /// elements back so the managed array reflects any Java-side changes. When args is null,
        /// the finally block neither copies nor deletes anything.
        /// </summary>
        [Register("onSyncInvoke", "([Ljava/lang/Object;)V", "GetOnSyncInvoke_arrayLjava_lang_Object_Handler")]
        public override unsafe void OnSyncInvoke(params global::Java.Lang.Object?[]? args)
        {
            var __args = JNIEnv.NewArray(args);
            try {
                const string __id = "onSyncInvoke.([Ljava/lang/Object;)V";
                JniArgumentValue* __w = stackalloc JniArgumentValue [1];
                __w [0] = new JniArgumentValue(__args);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __w);
            } finally {
                if (args != null) {
                    JNIEnv.CopyArray(__args, args);
                    JNIEnv.DeleteLocalRef(__args);
                }
            }
        }

        /// <summary>
        /// Shadows the parent's class_ref with the JNI class handle of BleConnectStatusListener.
        /// </summary>
        internal static new nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Static table holding this Java class's method and constructor lookups. It hides the
        /// inherited table, so calls resolve against this class and not against
        /// BluetoothClientListener.
        /// </summary>
        static new readonly JniPeerMembers _members = new XAPeerMembers ("com/calrebex/sdk/blelib/connect/listener/BleConnectStatusListener", typeof (BleConnectStatusListener));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when a Java reference already exists. The transfer argument tells the wrapper
        /// whether it now owns that reference.
        /// </summary>
        protected BleConnectStatusListener (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.calrebex.sdk.blelib.connect.listener']/class[@name='BleConnectStatusListener']/constructor[@name='BleConnectStatusListener' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe BleConnectStatusListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // If a Java object is already attached, the constructor stops here so that no
            // duplicate Java instance is created.
            if (Handle != IntPtr.Zero)
                return;

            // The three steps must run in this order. The first allocates the Java object for the
            // actual runtime type, SetHandle takes over the local reference, and
            // FinishCreateInstance runs the Java no-argument constructor.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        static Delegate? cb_onConnectStatusChanged_Ljava_lang_String_I;
#pragma warning disable 0169
        static Delegate GetOnConnectStatusChanged_Ljava_lang_String_IHandler ()
        {
            // The delegate is created lazily once and held in the static field, so every later
            // request gets the same instance.
            if (cb_onConnectStatusChanged_Ljava_lang_String_I == null) {
                cb_onConnectStatusChanged_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<nint, nint, nint, int>) n_OnConnectStatusChanged_Ljava_lang_String_I);
            }

            return cb_onConnectStatusChanged_Ljava_lang_String_I;
        }

        static void n_OnConnectStatusChanged_Ljava_lang_String_I (nint jnienv, nint native__this, nint native_p0, int p1)
        {
            // Finds or creates the managed wrapper for the Java object without taking ownership of
            // the reference JNI passed in.
            var __this = global::Java.Lang.Object.GetObject<BleConnectStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Converts the Java string handle to a managed string, leaving the reference with the
            // caller.
            string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnConnectStatusChanged (p0, p1);
        }
#pragma warning restore 0169

        static Delegate? cb_onSyncInvoke_arrayLjava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetOnSyncInvoke_arrayLjava_lang_Object_Handler ()
        {
            if (cb_onSyncInvoke_arrayLjava_lang_Object_ == null) {
                cb_onSyncInvoke_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<nint, nint, nint>) n_OnSyncInvoke_arrayLjava_lang_Object_);
            }

            return cb_onSyncInvoke_arrayLjava_lang_Object_;
        }

        static void n_OnSyncInvoke_arrayLjava_lang_Object_ (nint jnienv, nint native__this, nint native_args)
        {
            var __this = global::Java.Lang.Object.GetObject<BleConnectStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the incoming Java array into managed objects and calls the override.
            // Afterwards it copies the managed elements back into the Java array so the Java
            // caller observes the result; nothing is written back when the array is null.
            global::Java.Lang.Object?[]? args = (global::Java.Lang.Object?[]?) JNIEnv.GetArray (native_args, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
            __this.OnSyncInvoke (args);
            if (args != null)
                JNIEnv.CopyArray (args, native_args);
        }
#pragma warning restore 0169

    }

    /// <summary>
    /// Concrete wrapper for Java instances of the abstract listener that were not created from a
    /// managed subclass.
    /// </summary>
    [global::Android.Runtime.Register ("com/calrebex/sdk/blelib/connect/listener/BleConnectStatusListener", DoNotGenerateAcw=true)]
    internal class BleConnectStatusListenerInvoker : BleConnectStatusListener {

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Keyed to the Invoker type, so ManagedPeerType names the Invoker while the Java class
        /// name stays the same.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrebex/sdk/blelib/connect/listener/BleConnectStatusListener", typeof (BleConnectStatusListenerInvoker));

        public BleConnectStatusListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.sdk.blelib.connect.listener']/class[@name='BleConnectStatusListener']/method[@name='onConnectStatusChanged' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
        [Register ("onConnectStatusChanged", "(Ljava/lang/String;I)V", "GetOnConnectStatusChanged_Ljava_lang_String_IHandler")]
        public override unsafe void OnConnectStatusChanged (string? p0, int p1)
        {
            // Creates a Java string for p0 as a local reference. It is released in the finally
            // block even if the Java call throws, so local references do not pile up.
            var native_p0 = JNIEnv.NewString (p0);
            try {
                // A two-slot buffer holds the string handle and the integer in Java parameter
                // order, and the call dispatches to the Java implementation of the abstract
                // method.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (p1);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("onConnectStatusChanged.(Ljava/lang/String;I)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

    }
}
