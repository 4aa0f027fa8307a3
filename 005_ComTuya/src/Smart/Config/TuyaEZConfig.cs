/*
 * Binds a Java EZ-config class: Instance obtains an object through the Java getInstance, and
 * StartConfig and StopConfig forward to the Java methods through the static peer-members table.
 * Each Register attribute names the Get...Handler that builds a cached delegate to the matching n_
 * callback, through which Java calls reach a managed override. StartConfig turns its three strings
 * into local Java references and deletes them in finally after the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Config
{
    /// <summary>
    ///  EZ configuration distribution mode.
    /// </summary>
    [Register ("com/tuya/smart/config/TuyaEZConfig", DoNotGenerateAcw=true)]
    public class TuyaEZConfig : global::Java.Lang.Object, global::Com.Tuya.Smart.Config.ITuyaEZConfig {

        /// <summary>
        /// Static table shared by every instance, holding the Java class reference and the method
        /// lookups keyed by the __id strings below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/config/TuyaEZConfig", typeof (TuyaEZConfig));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Returns the static class handle from the table, so no per-instance class reference is
        /// created or released.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer decides whether this wrapper owns javaReference.
        /// </summary>
        protected TuyaEZConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Each read calls the static Java getInstance again and wraps the returned local
        /// reference, taking ownership of it.
        /// </summary>
        [Register ("getInstance", "()Lcom/tuya/smart/config/TuyaEZConfig;", "")]
        public static unsafe global::Com.Tuya.Smart.Config.TuyaEZConfig Instance {
            get {
                const string __id = "getInstance.()Lcom/tuya/smart/config/TuyaEZConfig;";
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.TuyaEZConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Built on the first request and reused afterwards; it wraps n_StartConfig for calls
        /// coming from Java.
        /// </summary>
        static Delegate? cb_startConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetStartConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_startConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_startConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_StartConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
            return cb_startConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point from Java: the receiver is wrapped without taking ownership, since Java
        /// still holds that reference, and the three Java strings are converted before the managed
        /// StartConfig, or an override, runs.
        /// </summary>
        static void n_StartConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ssid, IntPtr native_password, IntPtr native_token)
        {
            global::Com.Tuya.Smart.Config.TuyaEZConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.TuyaEZConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? ssid = JNIEnv.GetString (native_ssid, JniHandleOwnership.DoNotTransfer);
            string? password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
            string? token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer);
            __this.StartConfig (ssid, password, token);
        }
#pragma warning restore 0169

        /// <summary>
        /// The __id must match the Register signature, because the Java method is found by that
        /// exact string; the three strings are passed in ssid, password, token order.
        /// </summary>
        [Register ("startConfig", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetStartConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void StartConfig (string? ssid, string? password, string? token)
        {
            const string __id = "startConfig.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
            IntPtr native_ssid = JNIEnv.NewString (ssid);
            IntPtr native_password = JNIEnv.NewString (password);
            IntPtr native_token = JNIEnv.NewString (token);
            // All three local string references are deleted in finally, so they are released even
            // when the Java call throws.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_ssid);
                __args [1] = new JniArgumentValue (native_password);
                __args [2] = new JniArgumentValue (native_token);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_ssid);
                JNIEnv.DeleteLocalRef (native_password);
                JNIEnv.DeleteLocalRef (native_token);
            }
        }

        static Delegate? cb_stopConfig;
#pragma warning disable 0169
        static Delegate GetStopConfigHandler ()
        {
            if (cb_stopConfig == null)
                cb_stopConfig = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopConfig);
            return cb_stopConfig;
        }

        static void n_StopConfig (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Smart.Config.TuyaEZConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.TuyaEZConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.StopConfig ();
        }
#pragma warning restore 0169

        /// <summary>
        /// No arguments, so a null argument pointer is passed and nothing needs cleanup; the
        /// finally block is empty.
        /// </summary>
        [Register ("stopConfig", "()V", "GetStopConfigHandler")]
        public virtual unsafe void StopConfig ()
        {
            const string __id = "stopConfig.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

    }
}
