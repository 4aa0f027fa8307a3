/*
 * Binds a Java AP-config class so managed code can obtain an instance through getInstance, read an
 * int IP address for a Context, send ackUpdate, and start or stop configuration, including an
 * obsolete startConfig overload without a Context. Calls go through the static peer-members table,
 * which finds each Java method by the name-plus-signature string in its __id. Instance calls use
 * virtual dispatch, so they reach the Java override of the called object. Each method turns
 * managed strings into local Java strings, passes them in a stack array and deletes them in
 * finally. The Register attributes link each virtual method to a Get...Handler whose n_ callback
 * carries calls from Java to a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Config
{
    /// <summary>
    ///  The AP configuration network mode: the phone sends the ssid and password information to a module working as an access point.
    /// </summary>
    [Register ("com/tuya/smart/config/TuyaAPConfig", DoNotGenerateAcw=true)]
    public class TuyaAPConfig : global::Java.Lang.Object, global::Com.Tuya.Smart.Config.ITuyaAPConfig {

        /// <summary>
        /// Static table holding the Java class reference and the method lookups for every instance;
        /// all static and instance calls below go through it by their __id strings.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/config/TuyaAPConfig", typeof (TuyaAPConfig));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Returns the static class handle from the table rather than a per-instance class
        /// reference, so there is nothing for this type to release on dispose.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
        /// javaReference.
        /// </summary>
        protected TuyaAPConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Every read calls the static Java getInstance afresh and wraps the returned local
        /// reference with TransferLocalRef, so the wrapper takes ownership of that reference.
        /// </summary>
        [Register ("getInstance", "()Lcom/tuya/smart/config/TuyaAPConfig;", "")]
        public static unsafe global::Com.Tuya.Smart.Config.TuyaAPConfig Instance {
            get {
                const string __id = "getInstance.()Lcom/tuya/smart/config/TuyaAPConfig;";
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.TuyaAPConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Cached after the first request, so every later registration reuses the same delegate to
        /// n_AckUpdate.
        /// </summary>
        static Delegate? cb_ackUpdate_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetAckUpdate_Ljava_lang_String_Handler ()
        {
            if (cb_ackUpdate_Ljava_lang_String_ == null)
                cb_ackUpdate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AckUpdate_Ljava_lang_String_);
            return cb_ackUpdate_Ljava_lang_String_;
        }

        /// <summary>
        /// Called from Java: the receiver handle is wrapped without taking ownership and the Java
        /// string is converted before the managed AckUpdate, or its override, runs.
        /// </summary>
        static void n_AckUpdate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
        {
            global::Com.Tuya.Smart.Config.TuyaAPConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.TuyaAPConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
            __this.AckUpdate (type);
        }
#pragma warning restore 0169

        /// <summary>
        /// The __id string must match the Register signature exactly, since the peer-members table
        /// looks the Java method up by it.
        /// </summary>
        [Register ("ackUpdate", "(Ljava/lang/String;)V", "GetAckUpdate_Ljava_lang_String_Handler")]
        public virtual unsafe void AckUpdate (string? type)
        {
            const string __id = "ackUpdate.(Ljava/lang/String;)V";
            IntPtr native_type = JNIEnv.NewString (type);
            // The local Java string is deleted in finally, so it is released whether or not the
            // Java call throws.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_type);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_type);
            }
        }

        /// <summary>
        /// Static, so no instance is needed; the int comes back unchanged from the Java method.
        /// </summary>
        [Register ("getIPAddress", "(Landroid/content/Context;)I", "")]
        public static unsafe int GetIPAddress (global::Android.Content.Context? context)
        {
            const string __id = "getIPAddress.(Landroid/content/Context;)I";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null context is passed to Java as a null reference rather than throwing here.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
                return __rm;
            } finally {
                // Keeps the managed context wrapper reachable until the Java call has returned, so
                // its handle stays valid for the whole call.
                global::System.GC.KeepAlive (context);
            }
        }

        static Delegate? cb_startConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetStartConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_startConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_startConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_StartConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
            return cb_startConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Called from Java with four handles: the receiver and context are wrapped without taking
        /// ownership, and the three strings are converted to managed strings before forwarding.
        /// </summary>
        static void n_StartConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_ssid, IntPtr native_password, IntPtr native_token)
        {
            global::Com.Tuya.Smart.Config.TuyaAPConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.TuyaAPConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
            string? ssid = JNIEnv.GetString (native_ssid, JniHandleOwnership.DoNotTransfer);
            string? password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
            string? token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer);
            __this.StartConfig (context, ssid, password, token);
        }
#pragma warning restore 0169

        /// <summary>
        /// Converts ssid, password and token into local Java strings before the try block, passes
        /// context and strings in signature order, and cleans all of them up in finally.
        /// </summary>
        [Register ("startConfig", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetStartConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void StartConfig (global::Android.Content.Context? context, string? ssid, string? password, string? token)
        {
            const string __id = "startConfig.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
            IntPtr native_ssid = JNIEnv.NewString (ssid);
            IntPtr native_password = JNIEnv.NewString (password);
            IntPtr native_token = JNIEnv.NewString (token);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                // A null context becomes a null Java reference; otherwise its existing handle is
                // passed without creating a new reference.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (native_ssid);
                __args [2] = new JniArgumentValue (native_password);
                __args [3] = new JniArgumentValue (native_token);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_ssid);
                JNIEnv.DeleteLocalRef (native_password);
                JNIEnv.DeleteLocalRef (native_token);
                // Keeps context alive until the Java call ends, since only its raw handle went
                // into the argument array.
                global::System.GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Delegate for the obsolete three-string overload, cached the same way as the others.
        /// </summary>
        static Delegate? cb_startConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        [global::System.Obsolete]
        static Delegate GetStartConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_startConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_startConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_StartConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
            return cb_startConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        }

        [global::System.Obsolete]
        static void n_StartConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ssid, IntPtr native_password, IntPtr native_token)
        {
            global::Com.Tuya.Smart.Config.TuyaAPConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.TuyaAPConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? ssid = JNIEnv.GetString (native_ssid, JniHandleOwnership.DoNotTransfer);
            string? password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
            string? token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer);
            __this.StartConfig (ssid, password, token);
        }
#pragma warning restore 0169

        /// <summary>
        /// Same as the Context overload but calls the Java startConfig signature that has no
        /// Context argument; the Obsolete attribute makes any caller get a compile-time warning.
        /// </summary>
        [global::System.Obsolete ("deprecated")]
        [Register ("startConfig", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetStartConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void StartConfig (string? ssid, string? password, string? token)
        {
            const string __id = "startConfig.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
            IntPtr native_ssid = JNIEnv.NewString (ssid);
            IntPtr native_password = JNIEnv.NewString (password);
            IntPtr native_token = JNIEnv.NewString (token);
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
            global::Com.Tuya.Smart.Config.TuyaAPConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.TuyaAPConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.StopConfig ();
        }
#pragma warning restore 0169

        /// <summary>
        /// stopConfig takes no arguments, so a null argument pointer is passed; the finally block
        /// is empty.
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
