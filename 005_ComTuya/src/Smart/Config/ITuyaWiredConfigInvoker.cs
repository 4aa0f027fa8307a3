/*
 * Wraps a Java object that implements the wired-config interface so managed code can call its two
 * startConfig overloads and stopConfig over JNI. The constructor checks the handle against the
 * interface class, then keeps a global reference to the object's own runtime class. Each call
 * looks up its method ID against that class on first use and caches it in an instance field. The
 * static Get...Handler methods build and cache delegates to the n_ callbacks, which turn raw JNI
 * handles from Java into managed objects and strings and forward them to the interface methods.
 */
using System;
using Android.Runtime;

namespace Com.Tuya.Smart.Config
{
    [global::Android.Runtime.Register ("com/tuya/smart/config/ITuyaWiredConfig", DoNotGenerateAcw=true)]
    internal class ITuyaWiredConfigInvoker : global::Java.Lang.Object, global::Com.Tuya.Smart.Config.ITuyaWiredConfig {

        /// <summary>
        /// Handle of the interface's Java class, taken from the shared peer-members table. Validate
        /// tests incoming objects against it, while class_ref holds the instance's concrete class.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// One table for the type, shared by every instance, mapping the Java interface name to
        /// this managed type; java_class_ref and ThresholdType both read from it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tuya/smart/config/ITuyaWiredConfig", typeof (ITuyaWiredConfigInvoker));

        /// <summary>
        /// Global reference to the wrapped object's runtime class, owned by this instance: created
        /// in the constructor and deleted in Dispose. Method IDs are resolved against it.
        /// </summary>
        IntPtr class_ref;

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Method IDs cached per instance; IntPtr.Zero means the lookup has not run yet, so the
        /// first call to each method does the GetMethodID and later calls reuse the result.
        /// </summary>
        IntPtr id_startConfig_Landroid_content_Context_Ljava_lang_String_;
        IntPtr id_startConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
        IntPtr id_stopConfig;
        /// <summary>
        /// Returns the managed wrapper for a Java handle; transfer says whether the wrapper takes
        /// over the passed reference.
        /// </summary>
        public static global::Com.Tuya.Smart.Config.ITuyaWiredConfig GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.ITuyaWiredConfig> (handle, transfer);
        }

        /// <summary>
        /// Runs inside the base-constructor argument, before any wrapper state is set up, so an
        /// object that does not implement the interface throws InvalidCastException naming its real
        /// class instead of producing a wrapper.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.tuya.smart.config.ITuyaWiredConfig"));
            return handle;
        }

        /// <summary>
        /// Deletes the class reference only when it is set and then zeroes the field, so a second
        /// Dispose does not delete it again; the base then releases the object handle.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// GetObjectClass returns a local reference that is only valid in the current JNI frame, so
        /// it is promoted to a global reference for later calls and the local one is freed at once.
        /// </summary>
        public ITuyaWiredConfigInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }


        /// <summary>
        /// Created on the first request and reused for every later one; the delegate wraps
        /// n_StartConfig for calls arriving from Java.
        /// </summary>
        static Delegate cb_startConfig_Landroid_content_Context_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetStartConfig_Landroid_content_Context_Ljava_lang_String_Handler ()
        {
            if (cb_startConfig_Landroid_content_Context_Ljava_lang_String_ == null)
                cb_startConfig_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StartConfig_Landroid_content_Context_Ljava_lang_String_);
            return cb_startConfig_Landroid_content_Context_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point for calls from Java. The receiver and context handles are wrapped with
        /// DoNotTransfer because Java still owns those references; the Java string is converted to
        /// a managed string before StartConfig runs.
        /// </summary>
        static void n_StartConfig_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Tuya.Smart.Config.ITuyaWiredConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.ITuyaWiredConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.StartConfig (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Converts p1 into a local Java string, passes context and string in signature order,
        /// calls the Java method, then deletes the local string reference.
        /// </summary>
        public unsafe void StartConfig (global::Android.Content.Context? p0, string? p1)
        {
            if (id_startConfig_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
                id_startConfig_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "startConfig", "(Landroid/content/Context;Ljava/lang/String;)V");
            IntPtr native_p1 = JNIEnv.NewString (p1);
            // Two slots, matching the (Context, String) signature; the order here must follow the
            // JNI signature string above.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (native_p1);
            JNIEnv.CallVoidMethod (Handle, id_startConfig_Landroid_content_Context_Ljava_lang_String_, __args);
            JNIEnv.DeleteLocalRef (native_p1);
        }

        static Delegate cb_startConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetStartConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_startConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_startConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_StartConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_);
            return cb_startConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
        }

        static void n_StartConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Com.Tuya.Smart.Config.ITuyaWiredConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.ITuyaWiredConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.StartConfig (p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Same pattern as the two-argument overload, with a second string; both local references
        /// are created before the call.
        /// </summary>
        public unsafe void StartConfig (global::Android.Content.Context? p0, string? p1, string? p2)
        {
            if (id_startConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_startConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "startConfig", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p2 = JNIEnv.NewString (p2);
            // The finally block deletes both local string references even when the Java call
            // throws.
            try {
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (native_p1);
                __args [2] = new JValue (native_p2);
                JNIEnv.CallVoidMethod (Handle, id_startConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
                JNIEnv.DeleteLocalRef (native_p2);
            }
        }

        static Delegate cb_stopConfig;
#pragma warning disable 0169
        static Delegate GetStopConfigHandler ()
        {
            if (cb_stopConfig == null)
                cb_stopConfig = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopConfig);
            return cb_stopConfig;
        }

        static void n_StopConfig (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Smart.Config.ITuyaWiredConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.ITuyaWiredConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.StopConfig ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Takes no arguments, so there is nothing to convert or release; only the method ID is
        /// looked up on the first call.
        /// </summary>
        public void StopConfig ()
        {
            if (id_stopConfig == IntPtr.Zero)
                id_stopConfig = JNIEnv.GetMethodID (class_ref, "stopConfig", "()V");
            JNIEnv.CallVoidMethod (Handle, id_stopConfig);
        }

    }
}
