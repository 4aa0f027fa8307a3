/*
 * Wraps a Java broadcast receiver class so managed code can create one with a dispatcher, either
 * through the Java static factory or the Java constructor. Both paths pass the dispatcher's JNI
 * handle in a one-element argument array and keep the managed dispatcher alive until the call
 * returns. The shared _members object finds the class and its methods by JNI signature, and the
 * threshold overrides report that class to the runtime.
 */
using Android.Runtime;
using Java.Lang;
using Java.Interop;
using System;

namespace Com.Tuya.Sdk.Blelib.Receiver
{
    [Register("com/tuya/sdk/blelib/receiver/BleCharacterChangeReceiver", DoNotGenerateAcw = true)]
    public class BleCharacterChangeReceiver : AbsBluetoothReceiver
    {
        /// <summary>
        /// Returns the Java class handle found through _members, which ThresholdClass passes on.
        /// </summary>
        internal static new nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }
        protected override nint ThresholdClass
        {
            get { return class_ref; }
        }
        protected override Type ThresholdType
        {
            get { return typeof(BleCharacterChangeReceiver); }
        }
        /// <summary>
        /// The runtime calls this to wrap an existing Java object, and the transfer mode says
        /// whether the wrapper takes over the reference.
        /// </summary>
        protected BleCharacterChangeReceiver(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        /// <summary>
        /// The class name must match the Java class exactly, or member lookups fail at run time.
        /// </summary>
        static readonly XAPeerMembers _members = new XAPeerMembers("com/tuya/sdk/blelib/receiver/BleCharacterChangeReceiver", typeof(BleCharacterChangeReceiver));

        [Register("newInstance", "(Lcom/tuya/sdk/blelib/receiver/IReceiverDispatcher;)Lcom/tuya/sdk/blelib/receiver/BleCharacterChangeReceiver;", "")]
        public static unsafe BleCharacterChangeReceiver NewInstance(IReceiverDispatcher dispatcher)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null dispatcher is passed as a zero handle, so Java receives null.
                args[0] = new JniArgumentValue(dispatcher == null ? IntPtr.Zero : ((Java.Lang.Object)dispatcher).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("newInstance.(Lcom/tuya/sdk/blelib/receiver/IReceiverDispatcher;)Lcom/tuya/sdk/blelib/receiver/BleCharacterChangeReceiver;", args);
                // TransferLocalRef hands ownership of the returned local reference to the wrapper.
                return Java.Lang.Object.GetObject<BleCharacterChangeReceiver>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Stops the dispatcher from being collected while Java may still use its handle.
                GC.KeepAlive(dispatcher);
            }
        }
        [Register(".ctor", "(Lcom/tuya/sdk/blelib/receiver/IReceiverDispatcher;)V", "")]
        protected unsafe BleCharacterChangeReceiver (IReceiverDispatcher dispatcher) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object already backs this peer, so no new one is
            // created.
            if (Handle != IntPtr.Zero)
                return;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (dispatcher == null ? IntPtr.Zero : dispatcher.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tuya/sdk/blelib/receiver/IReceiverDispatcher;)V", GetType (), __args);
                // The handle must be bound before FinishCreateInstance, which runs the constructor
                // on this peer's object.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/tuya/sdk/blelib/receiver/IReceiverDispatcher;)V", this, __args);
            } finally {
                GC.KeepAlive (dispatcher);
            }
        }

    }
}
