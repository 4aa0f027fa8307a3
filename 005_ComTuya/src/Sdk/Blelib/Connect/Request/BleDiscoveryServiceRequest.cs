/*
 * Binds the Java service-discovery request so that .NET code can construct it with only a response
 * object, start it, and see its discovery result. Construction creates and binds the Java peer.
 * ProcessRequest and OnServicesDiscovered call into Java. Java's own calls to those methods enter
 * through the static n_ functions, which look up the managed peer and dispatch to its virtual
 * methods, so subclasses can intercept them. The two cached delegates and the _members table are
 * static and shared by all instances.
 */
using Android.Runtime;
using Com.Tuya.Sdk.Blelib.Connect.Listener;
using Com.Tuya.Sdk.Blelib.Connect.Response;
using Com.Tuya.Sdk.Blelib.Model;
using Java.Interop;
using System;

namespace Com.Tuya.Sdk.Blelib.Connect.Request
{
    [Register("com/tuya/sdk/blelib/connect/request/BleDiscoveryServiceRequest", DoNotGenerateAcw = true)]
    public class BleDiscoveryServiceRequest : BleRequest, IServiceDiscoverListener, IGattResponseListener
    {
        /// <summary>
        /// Caches the class reference and the method IDs for this Java class; ThresholdClass and
        /// ThresholdType below expose the same class to the runtime.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/tuya/sdk/blelib/connect/request/BleDiscoveryServiceRequest", typeof(BleDiscoveryServiceRequest));

        /// <summary>
        /// Lazily filled callback delegate, shared by every instance.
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
        /// Lets the runtime wrap a Java instance that already exists, without calling a Java
        /// constructor.
        /// </summary>
        protected BleDiscoveryServiceRequest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public unsafe BleDiscoveryServiceRequest(IBleGeneralResponse response) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";

            // Construction is skipped when a Java instance is already attached, which avoids
            // building two Java objects for one wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // One slot, matching the single reference parameter in the signature.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null response is passed to Java as null; any other value must be a
                // Java.Lang.Object, or the cast throws.
                args[0] = new JniArgumentValue(response == null ? IntPtr.Zero : ((Java.Lang.Object)response).Handle);
                var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                // TransferLocalRef hands the local reference to this wrapper; this must happen
                // before FinishCreateInstance so that Java callbacks made during construction find
                // the peer.
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Runs even when creation throws, so the response wrapper stays alive through
                // every JNI use of its handle.
                GC.KeepAlive(response);
            }
        }

        private static Delegate GetOnServicesDiscovered_ILcom_tuya_sdk_blelib_model_BleGattProfile_Handler()
        {
            // Not locked, so two first calls at the same moment may each build a delegate; either
            // one works because both wrap the same static method.
            if (cb_onServicesDiscovered_ILcom_tuya_sdk_blelib_model_BleGattProfile_ == null)
                cb_onServicesDiscovered_ILcom_tuya_sdk_blelib_model_BleGattProfile_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, IntPtr>(n_OnServicesDiscovered_ILcom_tuya_sdk_blelib_model_BleGattProfile_));
            return cb_onServicesDiscovered_ILcom_tuya_sdk_blelib_model_BleGattProfile_;
        }

        private static void n_OnServicesDiscovered_ILcom_tuya_sdk_blelib_model_BleGattProfile_(IntPtr jnienv, IntPtr native__this, int status, IntPtr native_profile)
        {
            // Maps the raw JNI references to their existing managed wrappers without taking
            // ownership of them.
            var request = Java.Lang.Object.GetObject<BleDiscoveryServiceRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var profile = Java.Lang.Object.GetObject<BleGattProfile>(native_profile, JniHandleOwnership.DoNotTransfer);
            // Dispatching through the virtual method means that a subclass override sees the
            // result before the Java body runs, and only if it calls base.
            request.OnServicesDiscovered(status, profile);
        }

        [Register("onServicesDiscovered", "(ILcom/tuya/sdk/blelib/model/BleGattProfile;)V", "GetOnServicesDiscovered_ILcom_tuya_sdk_blelib_model_BleGattProfile_Handler")]
        public virtual unsafe void OnServicesDiscovered(int status, BleGattProfile profile)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(status);
                // The status goes first and the profile handle second, in the order of
                // "(ILcom/...;)V"; a null profile passes a null reference.
                args[1] = new JniArgumentValue(profile == null ? IntPtr.Zero : profile.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onServicesDiscovered.(ILcom/tuya/sdk/blelib/model/BleGattProfile;)V", this, args);
            }
            finally
            {
                // Holds the profile until the JNI call returns.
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
            // The peer lookup finds the wrapper bound by the constructor or by the handle-taking
            // constructor.
            var request = Java.Lang.Object.GetObject<BleDiscoveryServiceRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            request.ProcessRequest();
        }

        [Register("processRequest", "()V", "GetProcessRequestHandler")]
        public override unsafe void ProcessRequest()
        {
            // Sends the call to Java's processRequest, with no arguments to marshal.
            _members.InstanceMethods.InvokeVirtualVoidMethod("processRequest.()V", this, null);
        }
    }
}
