/*
 * Gives managed code two static Java checksum routines over a byte array: Get returns the result
 * as a string and GetCrc returns it as a 32-bit int. Both copy the input into a Java array, call
 * the routine, then copy the Java array back into the caller's array and free the local reference.
 * A null input skips the copy-back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Channel {
    [global::Android.Runtime.Register ("com/tuya/sdk/blelib/channel/CRC32", DoNotGenerateAcw=true)]
    public class CRC32 : global::Java.Lang.Object {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/channel/CRC32", typeof (CRC32));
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

        protected CRC32 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe CRC32 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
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

        [global::Android.Runtime.Register ("get", "([B)Ljava/lang/String;", "")]
        public static unsafe string Get (byte[] bytes)
        {
            IntPtr native_bytes = JNIEnv.NewArray (bytes);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_bytes);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("get.([B)Ljava/lang/String;", __args);
                // GetString converts the returned Java string and frees its local reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                if (bytes != null) {
                    JNIEnv.CopyArray (native_bytes, bytes);
                    JNIEnv.DeleteLocalRef (native_bytes);
                }
                GC.KeepAlive (bytes);
            }
        }

        /// <summary>
        /// Java ints are signed, so a checksum with the top bit set comes back negative: 0xFFFFFFFF
        /// arrives as -1, and unchecked((uint)result) restores 4294967295. Compare or format the
        /// result as uint when matching it against unsigned values.
        /// </summary>
        [global::Android.Runtime.Register ("getCrc", "([B)I", "")]
        public static unsafe int GetCrc (byte[] bytes)
        {
            IntPtr native_bytes = JNIEnv.NewArray (bytes);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_bytes);
                var __rm = _members.StaticMethods.InvokeInt32Method ("getCrc.([B)I", __args);
                // The int is returned directly; there is no returned reference to release.
                return __rm;
            } finally {
                // Runs even when the Java call throws, so for a non-null input the local reference
                // is always freed.
                if (bytes != null) {
                    JNIEnv.CopyArray (native_bytes, bytes);
                    JNIEnv.DeleteLocalRef (native_bytes);
                }
                GC.KeepAlive (bytes);
            }
        }

    }
}
