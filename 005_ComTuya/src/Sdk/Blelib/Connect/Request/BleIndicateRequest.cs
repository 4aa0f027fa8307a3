/*
 * Binds the Java request that turns on indications for a characteristic, given a service UUID, a
 * characteristic UUID and a response object. The constructor creates the Java peer. ProcessRequest
 * starts it on the Java side. OnDescriptorWrite is the callback Java makes after writing a
 * descriptor. Calls from Java come in through the static n_ functions, which find this wrapper and
 * dispatch virtually, so managed subclasses can override either method. All instances share the
 * static _members table and the cached delegates.
 */
using Android.Bluetooth;
using Android.Runtime;
using Com.Tuya.Sdk.Blelib.Connect.Listener;
using Com.Tuya.Sdk.Blelib.Connect.Response;
using Java.Interop;
using Java.Util;
using System;

namespace Com.Tuya.Sdk.Blelib.Connect.Request
{
    [Register("com/tuya/sdk/blelib/connect/request/BleIndicateRequest", DoNotGenerateAcw = true)]
    public class BleIndicateRequest : BleRequest, IWriteDescriptorListener, IGattResponseListener
    {
        /// <summary>
        /// Shared lookup table that maps this type to its Java class and caches the method IDs.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/tuya/sdk/blelib/connect/request/BleIndicateRequest", typeof(BleIndicateRequest));

        /// <summary>
        /// Created on first request from the runtime and reused afterwards.
        /// </summary>
        private static Delegate cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I;
        private static Delegate cb_processRequest;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java handle; whether this wrapper owns that handle depends on
        /// transfer.
        /// </summary>
        protected BleIndicateRequest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public unsafe BleIndicateRequest(UUID service, UUID character, IBleGeneralResponse response) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";

            // Returns early when the Java instance already exists, so no duplicate is made.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Three slots in the signature's order: service UUID, then characteristic UUID,
                // then response.
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(service == null ? IntPtr.Zero : service.Handle);
                args[1] = new JniArgumentValue(character == null ? IntPtr.Zero : character.Handle);
                // Nulls in any slot become null Java arguments; a response that is not a
                // Java.Lang.Object makes the cast throw.
                args[2] = new JniArgumentValue(response == null ? IntPtr.Zero : ((Java.Lang.Object)response).Handle);
                var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                // Ownership of the new local reference passes to this wrapper before the
                // construction step finishes, so the peer can be found while it runs.
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Each argument is kept alive until the JNI calls have returned, so no handle is
                // freed mid-call.
                GC.KeepAlive(service);
                GC.KeepAlive(character);
                GC.KeepAlive(response);
            }
        }

        /// <summary>
        /// Named by the Register attribute on OnDescriptorWrite; its Action matches the JNI entry:
        /// env, this, descriptor handle, status.
        /// </summary>
        private static Delegate GetOnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_IHandler()
        {
            if (cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I == null)
                cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int>(n_OnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I));
            return cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I;
        }

        private static void n_OnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I(IntPtr jnienv, IntPtr native__this, IntPtr native_descriptor, int status)
        {
            // Neither lookup takes ownership of the references, because they belong to the calling
            // JNI frame; a zero descriptor handle maps to null.
            var request = Java.Lang.Object.GetObject<BleIndicateRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var descriptor = Java.Lang.Object.GetObject<BluetoothGattDescriptor>(native_descriptor, JniHandleOwnership.DoNotTransfer);
            // The argument order flips here, with the descriptor first and the status second,
            // unlike onServicesDiscovered in the other requests.
            request.OnDescriptorWrite(descriptor, status);
        }

        [Register("onDescriptorWrite", "(Landroid/bluetooth/BluetoothGattDescriptor;I)V", "GetOnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_IHandler")]
        public virtual unsafe void OnDescriptorWrite(BluetoothGattDescriptor descriptor, int status)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null descriptor goes across as a null reference instead of throwing.
                args[0] = new JniArgumentValue(descriptor == null ? IntPtr.Zero : descriptor.Handle);
                args[1] = new JniArgumentValue(status);
                // The key must match the Register signature exactly; for a managed subclass the
                // call is non-virtual, so calling base from an override reaches Java instead of
                // recursing.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onDescriptorWrite.(Landroid/bluetooth/BluetoothGattDescriptor;I)V", this, args);
            }
            finally
            {
                // Holds the descriptor until the JNI call has returned.
                GC.KeepAlive(descriptor);
            }
        }

        private static Delegate GetProcessRequestHandler()
        {
            if (cb_processRequest == null)
                cb_processRequest = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_ProcessRequest));
            return cb_processRequest;
        }

        private static void n_ProcessRequest(IntPtr jnienv, IntPtr native__this)
        {
            // Resolves the existing wrapper for this Java object, then calls its ProcessRequest
            // virtually.
            var request = Java.Lang.Object.GetObject<BleIndicateRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            request.ProcessRequest();
        }

        [Register("processRequest", "()V", "GetProcessRequestHandler")]
        public override unsafe void ProcessRequest()
        {
            // No parameters, so null is passed for the argument pointer.
            _members.InstanceMethods.InvokeVirtualVoidMethod("processRequest.()V", this, null);
        }
    }
}
