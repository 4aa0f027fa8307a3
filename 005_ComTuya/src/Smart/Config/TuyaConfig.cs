/*
 * Exposes static properties that each call a Java static factory and wrap the result as the AP,
 * BleWifi, EZ or wired configuration interface, plus a public constructor that creates the Java
 * class itself. Every property read makes a fresh JNI call, and the returned local reference is
 * handed to the wrapper with TransferLocalRef so the wrapper owns it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Config {
	[Register ("com/tuya/smart/config/TuyaConfig", DoNotGenerateAcw=true)]
	public class TuyaConfig : global::Java.Lang.Object {

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/config/TuyaConfig", typeof (TuyaConfig));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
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
        /// Wraps an existing Java object; transfer says whether this wrapper takes ownership of
        /// javaReference.
        /// </summary>
        protected TuyaConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Starts from a zero handle and creates a Java object only while Handle is still zero.
        /// Creation is split into two calls, with SetHandle between them attaching the new local
        /// reference to this wrapper and taking ownership of it; GetType() is passed so a managed
        /// subclass is created for its own type.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe TuyaConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Returned as the ITuyaAPConfig interface rather than a concrete class; a fresh static
        /// call runs on every read.
        /// </summary>
        [Register ("getAPInstance", "()Lcom/tuya/smart/config/ITuyaAPConfig;", "")]
        public static unsafe global::Com.Tuya.Smart.Config.ITuyaAPConfig APInstance {
            get {
                const string __id = "getAPInstance.()Lcom/tuya/smart/config/ITuyaAPConfig;";
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.ITuyaAPConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        [Register ("getBleWifiInstance", "()Lcom/tuya/smart/sdk/config/ble/api/ITuyaBleWifiConfig;", "")]
        public static unsafe global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfig BleWifiInstance {
            get {
                const string __id = "getBleWifiInstance.()Lcom/tuya/smart/sdk/config/ble/api/ITuyaBleWifiConfig;";
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        [Register ("getEZInstance", "()Lcom/tuya/smart/config/ITuyaEZConfig;", "")]
        public static unsafe global::Com.Tuya.Smart.Config.ITuyaEZConfig EZInstance {
            get {
                const string __id = "getEZInstance.()Lcom/tuya/smart/config/ITuyaEZConfig;";
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.ITuyaEZConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Returns the ITuyaWiredConfig interface whose calls ITuyaWiredConfigInvoker carries to
        /// Java.
        /// </summary>
        [Register ("getWiredConfigInstance", "()Lcom/tuya/smart/config/ITuyaWiredConfig;", "")]
        public static unsafe global::Com.Tuya.Smart.Config.ITuyaWiredConfig WiredConfigInstance {
            get {
                const string __id = "getWiredConfigInstance.()Lcom/tuya/smart/config/ITuyaWiredConfig;";
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.ITuyaWiredConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

	}
}
