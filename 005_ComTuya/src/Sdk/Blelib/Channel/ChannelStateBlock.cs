/*
 * Wraps a Java object that bundles a channel state, a channel event and a state handler into one
 * record, with each part readable and writable from managed code. The constructor creates the Java
 * object through StartCreateInstance and FinishCreateInstance, with SetHandle between them, so the
 * peer owns the new reference as soon as it exists. The three properties read and write the Java
 * instance fields directly over JNI rather than through getters. Nothing is stored on the managed
 * side, so a change that Java code makes to a field is seen on the next read.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Channel {
    [global::Android.Runtime.Register ("com/tuya/sdk/blelib/channel/ChannelStateBlock", DoNotGenerateAcw=true)]
    public class ChannelStateBlock : global::Java.Lang.Object {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/channel/ChannelStateBlock", typeof (ChannelStateBlock));
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps an instance created on the Java side; a subclass needs this
        /// signature for that wrapping to work.
        /// </summary>
        protected ChannelStateBlock (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register (".ctor", "(Lcom/tuya/sdk/blelib/channel/ChannelState;Lcom/tuya/sdk/blelib/channel/ChannelEvent;Lcom/tuya/sdk/blelib/channel/IChannelStateHandler;)V", "")]
        public unsafe ChannelStateBlock (global::Com.Tuya.Sdk.Blelib.Channel.ChannelState state, global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent e, global::Com.Tuya.Sdk.Blelib.Channel.IChannelStateHandler handler) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/tuya/sdk/blelib/channel/ChannelState;Lcom/tuya/sdk/blelib/channel/ChannelEvent;Lcom/tuya/sdk/blelib/channel/IChannelStateHandler;)V";

            // A nonzero handle means the peer is already bound to a Java object, so no second
            // object is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((state == null) ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
                __args [1] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
                __args [2] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
                // Passing GetType() rather than the declared class lets a managed subclass be
                // created as its own Java type. Any of the three arguments may be null and is then
                // passed as a null reference.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // These stay alive until the Java constructor has returned, since only their raw
                // handles were passed.
                GC.KeepAlive (state);
                GC.KeepAlive (e);
                GC.KeepAlive (handler);
            }
        }

        [global::Android.Runtime.Register ("event")]
        public global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent Event {
            get {
                const string __id = "event.Lcom/tuya/sdk/blelib/channel/ChannelEvent;";
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                // Returns null when the Java field is null.
                return global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Blelib.Channel.ChannelEvent> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // The setter makes a local reference, stores it in the field, then frees only the
                // local one. The Java field keeps its own reference, so the value stays set after
                // this returns.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    const string __id = "event.Lcom/tuya/sdk/blelib/channel/ChannelEvent;";
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        [global::Android.Runtime.Register ("handler")]
        public global::Com.Tuya.Sdk.Blelib.Channel.IChannelStateHandler Handler {
            get {
                const string __id = "handler.Lcom/tuya/sdk/blelib/channel/IChannelStateHandler;";
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.IChannelStateHandler> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    const string __id = "handler.Lcom/tuya/sdk/blelib/channel/IChannelStateHandler;";
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        [global::Android.Runtime.Register ("state")]
        public global::Com.Tuya.Sdk.Blelib.Channel.ChannelState State {
            get {
                const string __id = "state.Lcom/tuya/sdk/blelib/channel/ChannelState;";
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Blelib.Channel.ChannelState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    const string __id = "state.Lcom/tuya/sdk/blelib/channel/ChannelState;";
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
    }
}
