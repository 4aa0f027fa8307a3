/*
 * Exposes the Java enum of channel events to managed code: six named constants, lookup by name and
 * the full list. Every member reaches the Java class through one shared peer-member table. Nothing
 * is cached on the managed side, so each constant read, ValueOf call and Values call crosses JNI
 * and wraps the returned Java object in a managed peer. The receive-side constants (ack, ctr,
 * data) mirror the send-side ones by name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Channel {
    [global::Android.Runtime.Register ("com/tuya/sdk/blelib/channel/ChannelEvent", DoNotGenerateAcw=true)]
    public sealed class ChannelEvent : global::Java.Lang.Enum {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/channel/ChannelEvent", typeof (ChannelEvent));
        /// <summary>
        /// Raw handle of the Java class for code in this assembly that needs the class reference;
        /// it belongs to the peer table and callers must not release it.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType name the Java class and managed type these members were
        /// bound against. The runtime compares them with the actual instance type when dispatching
        /// calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Called by the runtime when it wraps an existing Java constant; transfer says whether
        /// this peer takes over the given reference.
        /// </summary>
        internal ChannelEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/tuya/sdk/blelib/channel/ChannelEvent;", "")]
        public static unsafe global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent ValueOf (string name)
        {
            // The name is copied into a new Java string whose local reference is freed in finally
            // whatever the outcome. As with any Java enum, a name that matches no constant,
            // including one that differs only in case, makes valueOf throw
            // IllegalArgumentException.
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/tuya/sdk/blelib/channel/ChannelEvent;", __args);
                // TransferLocalRef hands the returned local reference to the wrapper, so it is not
                // deleted here.
                return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        [global::Android.Runtime.Register ("values", "()[Lcom/tuya/sdk/blelib/channel/ChannelEvent;", "")]
        public static unsafe global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent[] Values ()
        {
            const string __id = "values.()[Lcom/tuya/sdk/blelib/channel/ChannelEvent;";
            try {
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                // Java builds a fresh array on each call, in declaration order, and GetArray
                // converts it element by element into a managed array of peers.
                return (Com.Tuya.Sdk.Blelib.Channel.ChannelEvent[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Tuya.Sdk.Blelib.Channel.ChannelEvent));
            } finally {
            }
        }

        public static global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent RecvAck {
            [global::Android.Runtime.Register ("RECV_ACK")]
            get { return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent> (_members.StaticFields.GetObjectValue ("RECV_ACK.Lcom/tuya/sdk/blelib/channel/ChannelEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        public static global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent RecvCtr {
            [global::Android.Runtime.Register ("RECV_CTR")]
            get { return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent> (_members.StaticFields.GetObjectValue ("RECV_CTR.Lcom/tuya/sdk/blelib/channel/ChannelEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        public static global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent RecvData {
            [global::Android.Runtime.Register ("RECV_DATA")]
            get { return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent> (_members.StaticFields.GetObjectValue ("RECV_DATA.Lcom/tuya/sdk/blelib/channel/ChannelEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        public static global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent SendAck {
            [global::Android.Runtime.Register ("SEND_ACK")]
            get { return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent> (_members.StaticFields.GetObjectValue ("SEND_ACK.Lcom/tuya/sdk/blelib/channel/ChannelEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        public static global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent SendCtr {
            [global::Android.Runtime.Register ("SEND_CTR")]
            get { return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent> (_members.StaticFields.GetObjectValue ("SEND_CTR.Lcom/tuya/sdk/blelib/channel/ChannelEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        public static global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent SendData {
            [global::Android.Runtime.Register ("SEND_DATA")]
            get { return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.ChannelEvent> (_members.StaticFields.GetObjectValue ("SEND_DATA.Lcom/tuya/sdk/blelib/channel/ChannelEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

    }
}
