/*
 * Exposes the Java enum of channel states to managed code: eight constants, namely Idle, Ready,
 * Reading, Writing and several sync and wait states, plus lookup by name and the full list. Like
 * the event enum, it keeps no managed copy of the constants. Each property getter reads the Java
 * static field through the shared peer table and wraps what comes back. ChannelStateBlock pairs
 * these states with events and a handler, and its State field holds values of this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Channel {
    [global::Android.Runtime.Register ("com/tuya/sdk/blelib/channel/ChannelState", DoNotGenerateAcw=true)]
    public sealed class ChannelState : global::Java.Lang.Enum {
        /// <summary>
        /// Keyed by the Java class name. The member ids below are the Java name joined to its JNI
        /// signature, and a mismatch is only found when that member is first used at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/channel/ChannelState", typeof (ChannelState));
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
        /// Used by the runtime to wrap an existing Java constant; because the class is sealed and
        /// this constructor is internal, code outside this assembly cannot create new states.
        /// </summary>
        internal ChannelState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/tuya/sdk/blelib/channel/ChannelState;", "")]
        public static unsafe global::Com.Tuya.Sdk.Blelib.Channel.ChannelState ValueOf (string name)
        {
            // The Java string is a local reference released in finally, so a throwing valueOf does
            // not leak it; unknown names throw as Java enums do.
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/tuya/sdk/blelib/channel/ChannelState;", __args);
                // TransferLocalRef gives the returned local reference to the wrapper, which frees
                // it, so it must not be deleted again here.
                return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.ChannelState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        [global::Android.Runtime.Register ("values", "()[Lcom/tuya/sdk/blelib/channel/ChannelState;", "")]
        public static unsafe global::Com.Tuya.Sdk.Blelib.Channel.ChannelState[] Values ()
        {
            const string __id = "values.()[Lcom/tuya/sdk/blelib/channel/ChannelState;";
            try {
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                // Each call returns a new array in declaration order. Every call crosses JNI and
                // converts each element, so cache the result when iterating often.
                return (Com.Tuya.Sdk.Blelib.Channel.ChannelState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Tuya.Sdk.Blelib.Channel.ChannelState));
            } finally {
            }
        }

        public static global::Com.Tuya.Sdk.Blelib.Channel.ChannelState Idle {
            // The getter reads the static field on every access and wraps the result; in a hot
            // path, read it once into a local.
            [global::Android.Runtime.Register ("IDLE")]
            get { return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.ChannelState> (_members.StaticFields.GetObjectValue ("IDLE.Lcom/tuya/sdk/blelib/channel/ChannelState;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        public static global::Com.Tuya.Sdk.Blelib.Channel.ChannelState Reading {
            [global::Android.Runtime.Register ("READING")]
            get { return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.ChannelState> (_members.StaticFields.GetObjectValue ("READING.Lcom/tuya/sdk/blelib/channel/ChannelState;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        public static global::Com.Tuya.Sdk.Blelib.Channel.ChannelState Ready {
            [global::Android.Runtime.Register ("READY")]
            get { return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.ChannelState> (_members.StaticFields.GetObjectValue ("READY.Lcom/tuya/sdk/blelib/channel/ChannelState;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        public static global::Com.Tuya.Sdk.Blelib.Channel.ChannelState Sync {
            [global::Android.Runtime.Register ("SYNC")]
            get { return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.ChannelState> (_members.StaticFields.GetObjectValue ("SYNC.Lcom/tuya/sdk/blelib/channel/ChannelState;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        public static global::Com.Tuya.Sdk.Blelib.Channel.ChannelState SyncAck {
            [global::Android.Runtime.Register ("SYNC_ACK")]
            get { return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.ChannelState> (_members.StaticFields.GetObjectValue ("SYNC_ACK.Lcom/tuya/sdk/blelib/channel/ChannelState;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        public static global::Com.Tuya.Sdk.Blelib.Channel.ChannelState SyncWaitPacket {
            [global::Android.Runtime.Register ("SYNC_WAIT_PACKET")]
            get { return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.ChannelState> (_members.StaticFields.GetObjectValue ("SYNC_WAIT_PACKET.Lcom/tuya/sdk/blelib/channel/ChannelState;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        public static global::Com.Tuya.Sdk.Blelib.Channel.ChannelState WaitStartAck {
            [global::Android.Runtime.Register ("WAIT_START_ACK")]
            get { return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.ChannelState> (_members.StaticFields.GetObjectValue ("WAIT_START_ACK.Lcom/tuya/sdk/blelib/channel/ChannelState;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        public static global::Com.Tuya.Sdk.Blelib.Channel.ChannelState Writing {
            // The eight getters all follow the same pattern and differ only in the field id, which
            // must match the Java constant name exactly.
            [global::Android.Runtime.Register ("WRITING")]
            get { return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Channel.ChannelState> (_members.StaticFields.GetObjectValue ("WRITING.Lcom/tuya/sdk/blelib/channel/ChannelState;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

    }
}
