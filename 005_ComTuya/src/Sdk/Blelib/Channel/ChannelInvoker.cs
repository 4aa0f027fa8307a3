/*
 * Lets managed code call the abstract onRecv and write methods of a Java channel object when the
 * runtime wraps a Java instance that has no more specific managed type. Both methods copy the
 * managed byte array into a new Java array and invoke the Java method through the shared
 * peer-member table. They then copy the Java array back, so any change the Java code made to it
 * shows up in the caller's array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Channel {
    [global::Android.Runtime.Register ("com/tuya/sdk/blelib/channel/Channel", DoNotGenerateAcw=true)]
    internal class ChannelInvoker : Com.Tuya.Sdk.Blelib.Channel.Channel {
        public ChannelInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// Looked up by JNI class name. The string keys passed to it are the Java method name
        /// joined to its JNI signature, so a rename on either side must change both.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/channel/Channel", typeof (ChannelInvoker));
        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;
        protected override Type ThresholdType => _members.ManagedPeerType;

        [global::Android.Runtime.Register ("onRecv", "([B)V", "GetOnRecv_arrayBHandler")]
        public override unsafe void OnRecv (byte[] p0)
        {
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("onRecv.([B)V", this, __args);
            } finally {
                if (p0 != null) {
                    // This sits in finally, so the copy-back and the release of the local
                    // reference also run when the Java call throws; a null input array skips both.
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                GC.KeepAlive (p0);
            }
        }

        [global::Android.Runtime.Register ("write", "([BLcom/tuya/sdk/blelib/channel/ChannelCallback;)V", "GetWrite_arrayBLcom_tuya_sdk_blelib_channel_ChannelCallback_Handler")]
        public override unsafe void Write (byte[] p0, global::Com.Tuya.Sdk.Blelib.Channel.IChannelCallback p1)
        {
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("write.([BLcom/tuya/sdk/blelib/channel/ChannelCallback;)V", this, __args);
            } finally {
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

    }
}
