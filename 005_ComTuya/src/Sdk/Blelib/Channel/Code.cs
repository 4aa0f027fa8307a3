/*
 * Exposes Java result codes as C# integer constants: zero means success, and each kind of failure
 * is a distinct negative number.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Channel {
    [global::Android.Runtime.Register ("com/tuya/sdk/blelib/channel/Code", DoNotGenerateAcw=true)]
    public class Code : global::Java.Lang.Object {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/channel/Code", typeof (Code));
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

        protected Code (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Creates an empty Java instance; the class is only useful for its constants, which need
        /// no instance.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe Code () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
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

        /// <summary>
        /// These are const, so their values are copied into calling code when it is compiled, and
        /// callers must be rebuilt to see any change. A check for result &lt; 0 catches all three
        /// failures: Fail is -1, Timeout is -2 and Busy is -3.
        /// </summary>
        [global::Android.Runtime.Register ("BUSY")]
        public const int Busy = (int) -3;
        [global::Android.Runtime.Register ("FAIL")]
        public const int Fail = (int) -1;
        [global::Android.Runtime.Register ("SUCCESS")]
        public const int Success = (int) 0;
        [global::Android.Runtime.Register ("TIMEOUT")]
        public const int Timeout = (int) -2;
    }
}
