/*
 * Binds the Java abstract listener class so that managed subclasses can receive Bluetooth state
 * callbacks, and Java instances can be called from managed code. Java-to-managed calls come in
 * through the static n_ methods. Their delegates are handed out by the Get…Handler methods named
 * in each Register attribute, and each n_ method finds the managed peer and calls its override.
 * Managed-to-Java calls all go through the static _members table. The Invoker subclass wraps Java
 * instances that have no managed subclass and forwards the abstract callback back to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Calrebex.Sdk.Blelib.Connect.Listener
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.calrebex.sdk.blelib.connect.listener']/class[@name='BluetoothStateListener']"
    [Register("com/calrebex/sdk/blelib/connect/listener/BluetoothStateListener", DoNotGenerateAcw = true)]
    public abstract class BluetoothStateListener : global::Com.Calrebex.Sdk.Blelib.Receiver.Listener.BluetoothClientListener
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.sdk.blelib.connect.listener']/class[@name='BluetoothStateListener']/method[@name='onBluetoothStateChanged' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register("onBluetoothStateChanged", "(Z)V", "GetOnBluetoothStateChanged_ZHandler")]
        public abstract void OnBluetoothStateChanged(bool p0);

        /// <summary>
        /// Copies the managed arguments into a new Java array and calls the Java method. In the
        /// finally block it copies the array's elements back into args, so the caller sees any
        /// changes made on the Java side. The copy-back and the release of the local reference run
        /// only when args is non-null.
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
        /// The new modifier hides the base class's handle, so this returns the JNI class handle of
        /// this Java class rather than the parent's.
        /// </summary>
        internal static new nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hides the base member table so that method and constructor lookups resolve against this
        /// Java class name. Every JNI call in this type goes through this table.
        /// </summary>
        static new readonly JniPeerMembers _members = new XAPeerMembers ("com/calrebex/sdk/blelib/connect/listener/BluetoothStateListener", typeof (BluetoothStateListener));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType give the Java.Lang.Object base this binding's Java
        /// class handle and managed type.
        /// </summary>
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference. The transfer argument decides whether this wrapper
        /// takes over ownership of that JNI reference.
        /// </summary>
        protected BluetoothStateListener (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.calrebex.sdk.blelib.connect.listener']/class[@name='BluetoothStateListener']/constructor[@name='BluetoothStateListener' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe BluetoothStateListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A non-zero handle means a Java object is already attached to this peer, so creating
            // another Java instance is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // Allocates the Java object for the runtime type, then takes ownership of the returned
            // local reference. Only after that does FinishCreateInstance run the Java no-argument
            // constructor.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        static Delegate? cb_onBluetoothStateChanged_Z;
#pragma warning disable 0169
        static Delegate GetOnBluetoothStateChanged_ZHandler ()
        {
            // Creates the delegate on first request. The static field keeps it referenced, and
            // later requests reuse the same delegate.
            if (cb_onBluetoothStateChanged_Z == null) {
                cb_onBluetoothStateChanged_Z = JNINativeWrapper.CreateDelegate ((Action<nint, nint, bool>) n_OnBluetoothStateChanged_Z);
            }

            return cb_onBluetoothStateChanged_Z;
        }

        static void n_OnBluetoothStateChanged_Z (nint jnienv, nint native__this, bool p0)
        {
            // DoNotTransfer leaves the JNI reference owned by the caller; the lookup only finds or
            // makes the managed wrapper.
            var __this = global::Java.Lang.Object.GetObject<BluetoothStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnBluetoothStateChanged (p0);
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
            var __this = global::Java.Lang.Object.GetObject<BluetoothStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Marshals the Java array into a managed array and passes it to the override. It then
            // writes the elements back, so the Java caller sees any replacements; a null array
            // skips the write-back.
            global::Java.Lang.Object?[]? args = (global::Java.Lang.Object?[]?) JNIEnv.GetArray (native_args, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
            __this.OnSyncInvoke (args);
            if (args != null)
                JNIEnv.CopyArray (args, native_args);
        }
#pragma warning restore 0169

    }

    /// <summary>
    /// A concrete subclass used to wrap Java objects of the abstract class for which no managed
    /// subclass exists.
    /// </summary>
    [global::Android.Runtime.Register ("com/calrebex/sdk/blelib/connect/listener/BluetoothStateListener", DoNotGenerateAcw=true)]
    internal class BluetoothStateListenerInvoker : BluetoothStateListener {

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// A member table keyed to the Invoker type, so that ManagedPeerType reports the Invoker
        /// rather than the abstract base.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrebex/sdk/blelib/connect/listener/BluetoothStateListener", typeof (BluetoothStateListenerInvoker));

        public BluetoothStateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.sdk.blelib.connect.listener']/class[@name='BluetoothStateListener']/method[@name='onBluetoothStateChanged' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("onBluetoothStateChanged", "(Z)V", "GetOnBluetoothStateChanged_ZHandler")]
        public override unsafe void OnBluetoothStateChanged (bool p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            // Packs the boolean into a one-slot argument buffer and dispatches to the Java
            // implementation of the abstract method.
            _members.InstanceMethods.InvokeAbstractVoidMethod ("onBluetoothStateChanged.(Z)V", this, __args);
        }

    }
}
