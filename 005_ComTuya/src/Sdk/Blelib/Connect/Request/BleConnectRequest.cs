/*
 * Wraps a Java BLE connect request so that .NET code can create it, start it and receive its
 * service-discovery callback. The constructor builds the Java object through JNI and binds this
 * wrapper to it as its peer. ProcessRequest and OnServicesDiscovered forward managed calls to the
 * Java implementation. When Java itself calls those methods, the call enters through the static n_
 * functions, which find the managed peer and call its virtual method, so a managed override runs.
 * Every JNI lookup goes through the one shared _members table, keyed by the Java class name.
 */
using Android.Runtime;
using Com.Tuya.Sdk.Blelib.Connect.Listener;
using Com.Tuya.Sdk.Blelib.Connect.Options;
using Com.Tuya.Sdk.Blelib.Connect.Response;
using Com.Tuya.Sdk.Blelib.Model;
using Java.Interop;
using System;

namespace Com.Tuya.Sdk.Blelib.Connect.Request
{
    [Register("com/tuya/sdk/blelib/connect/request/BleConnectRequest", DoNotGenerateAcw = true)]
    public class BleConnectRequest : BleRequest, IServiceDiscoverListener, IGattResponseListener
    {
        /// <summary>
        /// One table for the class, which caches the Java class reference and the method IDs that
        /// every call below uses.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/tuya/sdk/blelib/connect/request/BleConnectRequest", typeof(BleConnectRequest));

        /// <summary>
        /// Null until the runtime first asks for the handler, then kept so the delegate is created
        /// only once.
        /// </summary>
        private static Delegate cb_onServicesDiscovered_ILcom_tuya_sdk_blelib_model_BleGattProfile_;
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
        /// Used when the runtime wraps a Java object that already exists; transfer says whether
        /// this wrapper takes over the reference.
        /// </summary>
        protected BleConnectRequest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/tuya/sdk/blelib/connect/options/BleConnectOptions;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public unsafe BleConnectRequest(BleConnectOptions options, IBleGeneralResponse response) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Lcom/tuya/sdk/blelib/connect/options/BleConnectOptions;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";

            // A non-zero handle means a Java object is already bound, for example when
            // construction began on the Java side, so a second object is not created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null options becomes a null Java argument rather than an exception; the slot
                // order must match the signature, with options first and response second.
                args[0] = new JniArgumentValue(options == null ? IntPtr.Zero : options.Handle);
                // The response must derive from Java.Lang.Object, or this cast throws
                // InvalidCastException.
                args[1] = new JniArgumentValue(response == null ? IntPtr.Zero : ((Java.Lang.Object)response).Handle);
                // StartCreateInstance yields a local reference to the new object, and SetHandle
                // makes this wrapper own it before FinishCreateInstance completes construction, so
                // the peer is registered while any remaining constructor work runs.
                var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Keeps the argument wrappers reachable until the JNI calls return, so their
                // handles are not released while Java still reads them.
                GC.KeepAlive(options);
                GC.KeepAlive(response);
            }
        }

        /// <summary>
        /// The handler name in the Register attribute on OnServicesDiscovered points here; the
        /// wrapper that CreateDelegate adds carries managed exceptions back across the JNI
        /// boundary.
        /// </summary>
        private static Delegate GetOnServicesDiscovered_ILcom_tuya_sdk_blelib_model_BleGattProfile_Handler()
        {
            if (cb_onServicesDiscovered_ILcom_tuya_sdk_blelib_model_BleGattProfile_ == null)
                cb_onServicesDiscovered_ILcom_tuya_sdk_blelib_model_BleGattProfile_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, IntPtr>(n_OnServicesDiscovered_ILcom_tuya_sdk_blelib_model_BleGattProfile_));
            return cb_onServicesDiscovered_ILcom_tuya_sdk_blelib_model_BleGattProfile_;
        }

        private static void n_OnServicesDiscovered_ILcom_tuya_sdk_blelib_model_BleGattProfile_(IntPtr jnienv, IntPtr native__this, int status, IntPtr native_profile)
        {
            // DoNotTransfer is used because the references belong to the JNI call and must not be
            // freed here; a zero native_profile gives a null profile.
            var request = Java.Lang.Object.GetObject<BleConnectRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var profile = Java.Lang.Object.GetObject<BleGattProfile>(native_profile, JniHandleOwnership.DoNotTransfer);
            request.OnServicesDiscovered(status, profile);
        }

        [Register("onServicesDiscovered", "(ILcom/tuya/sdk/blelib/model/BleGattProfile;)V", "GetOnServicesDiscovered_ILcom_tuya_sdk_blelib_model_BleGattProfile_Handler")]
        public virtual unsafe void OnServicesDiscovered(int status, BleGattProfile profile)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(status);
                args[1] = new JniArgumentValue(profile == null ? IntPtr.Zero : profile.Handle);
                // The "name.signature" key picks the Java method. A managed subclass gets a
                // non-virtual call into the Java body, so an override that calls base does not
                // loop back through n_OnServicesDiscovered.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onServicesDiscovered.(ILcom/tuya/sdk/blelib/model/BleGattProfile;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(profile);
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
            var request = Java.Lang.Object.GetObject<BleConnectRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            request.ProcessRequest();
        }

        [Register("processRequest", "()V", "GetProcessRequestHandler")]
        public override unsafe void ProcessRequest()
        {
            // processRequest takes no arguments, so the argument pointer is null.
            _members.InstanceMethods.InvokeVirtualVoidMethod("processRequest.()V", this, null);
        }
    }
}
