/*
 * Passes a byte array to a static Java checksum routine and returns the Java result as a new
 * managed byte array. The input is copied to a Java array for the call and copied back afterwards.
 * The constructor only creates an empty Java instance, since Get is static.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Channel {
    [global::Android.Runtime.Register ("com/tuya/sdk/blelib/channel/CRC16", DoNotGenerateAcw=true)]
    public class CRC16 : global::Java.Lang.Object {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/channel/CRC16", typeof (CRC16));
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

        protected CRC16 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe CRC16 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("get", "([B)[B", "")]
        public static unsafe byte[] Get (byte[] bytes)
        {
            // The Java copy is what the routine reads; the managed array is not touched until the
            // copy-back in finally.
            IntPtr native_bytes = JNIEnv.NewArray (bytes);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_bytes);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("get.([B)[B", __args);
                // GetArray converts the returned Java byte array into a new managed array and
                // takes over the returned local reference; the length is whatever the Java side
                // returns.
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                if (bytes != null) {
                    JNIEnv.CopyArray (native_bytes, bytes);
                    JNIEnv.DeleteLocalRef (native_bytes);
                }
                // Keeps the input array reachable until the copy-back has finished.
                GC.KeepAlive (bytes);
            }
        }

    }
}
