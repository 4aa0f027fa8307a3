/*
 * Wraps a shared Java cache object so managed code can store, read and clear values by string key.
 * Instance calls the static Java getInstance each time and maps the result to a managed TuyaCache.
 * GetKey, PutKey and OnDestroy then call the matching Java instance methods virtually on that
 * object. Each virtual method has a lazily cached native delegate and an n_ callback, so Java
 * calls are routed back into a managed subclass that overrides it. Keys cross as new Java strings
 * that are always freed after the call, while values pass as the existing handle of their managed
 * wrapper.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Tuya.Smart.Android.Common.Utils {
    /// <summary>
    /// The Tuya Cache type.
    /// </summary>
    [global::Android.Runtime.Register("com/tuya/smart/android/common/utils/TuyaCache", DoNotGenerateAcw=true)]
    public class TuyaCache : global::Java.Lang.Object {

        /// <summary>
        /// Provides the single-instance access for <see cref="TuyaCache"/>.
        /// </summary>
        public static unsafe TuyaCache Instance
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaCache']/method[@name='getInstance' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getInstance", "()Lcom/tuya/smart/android/common/utils/TuyaCache;", "")]
            get {
                const string __id = "getInstance.()Lcom/tuya/smart/android/common/utils/TuyaCache;";
                try {
                    // The argument pointer is null because getInstance takes no parameters;
                    // TransferLocalRef lets GetObject take over and release the returned local
                    // reference.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Utils.TuyaCache> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }
        internal new static nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The InvokeVirtual calls compare against these members to decide whether a managed
        /// subclass needs the Java method called non-virtually.
        /// </summary>
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when wrapping an existing Java object, including the one Instance returns.
        /// </summary>
        protected TuyaCache (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tuya/smart/android/common/utils/TuyaCache", typeof (TuyaCache));

        /// <summary>
        /// Built once on first request and then reused, so every registration gets the same
        /// delegate; GetKey's Register attribute names this handler.
        /// </summary>
        private static Delegate cb_getKey_Ljava_lang_String_;
        static Delegate GetGetKey_Ljava_lang_String_Handler ()
        {
            if (cb_getKey_Ljava_lang_String_ == null)
                cb_getKey_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetKey_Ljava_lang_String_);
            return cb_getKey_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point when Java calls getKey on an object whose managed type overrides GetKey.
        /// Both handles are borrowed from the JNI caller, hence DoNotTransfer, and the result goes
        /// back as a new local reference for Java to own.
        /// </summary>
        static IntPtr n_GetKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Utils.TuyaCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetKey (key));
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaCache']/method[@name='getKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("getKey", "(Ljava/lang/String;)Ljava/lang/Object;", "GetGetKey_Ljava_lang_String_Handler")]
        public virtual unsafe global::Java.Lang.Object GetKey (string key)
        {
            const string __id = "getKey.(Ljava/lang/String;)Ljava/lang/Object;";

            IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_key);
                // Dispatches virtually, so the Java object's own getKey runs; a Java null result
                // comes back as null.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
            }
        }

        /// <summary>
        /// Cached the same way as the getKey delegate and named by OnDestroy's Register attribute.
        /// </summary>
        private static Delegate cb_onDestroy;
        static Delegate GetOnDestroyHandler ()
        {
            if (cb_onDestroy == null)
                cb_onDestroy = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDestroy);
            return cb_onDestroy;
        }

        /// <summary>
        /// Called from Java when onDestroy runs on an object whose managed subclass overrides
        /// OnDestroy.
        /// </summary>
        static void n_OnDestroy (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Utils.TuyaCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnDestroy ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaCache']/method[@name='onDestroy' and count(parameter)=0]"
        [global::Android.Runtime.Register ("onDestroy", "()V", "GetOnDestroyHandler")]
        public virtual unsafe void OnDestroy ()
        {
            const string __id = "onDestroy.()V";

            try {
                // Takes no arguments, so there are no local references to clean up.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        private static Delegate cb_putKey_Ljava_lang_String_Ljava_lang_Object_;
        static Delegate GetPutKey_Ljava_lang_String_Ljava_lang_Object_Handler ()
        {
            if (cb_putKey_Ljava_lang_String_Ljava_lang_Object_ == null)
                cb_putKey_Ljava_lang_String_Ljava_lang_Object_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_PutKey_Ljava_lang_String_Ljava_lang_Object_);
            return cb_putKey_Ljava_lang_String_Ljava_lang_Object_;
        }

        /// <summary>
        /// Lets Java callers reach PutKey on a managed override; the key and vlaue handles are
        /// borrowed, so neither is freed here.
        /// </summary>
        static void n_PutKey_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_vlaue)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Utils.TuyaCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
            var vlaue = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_vlaue, JniHandleOwnership.DoNotTransfer);
            __this.PutKey (key, vlaue);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaCache']/method[@name='putKey' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
        [global::Android.Runtime.Register ("putKey", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetPutKey_Ljava_lang_String_Ljava_lang_Object_Handler")]
        public virtual unsafe void PutKey (string key, global::Java.Lang.Object vlaue)
        {
            const string __id = "putKey.(Ljava/lang/String;Ljava/lang/Object;)V";

            IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_key);
                // A null vlaue is sent as a Java null; otherwise its own handle is passed with no
                // new reference, which is why only native_key is deleted below.
                __args [1] = new JniArgumentValue ((vlaue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) vlaue).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
                // Keeps the vlaue wrapper alive until Java has returned, because only its raw
                // handle was passed and collecting the wrapper could release the Java object
                // mid-call.
                GC.KeepAlive (vlaue);
            }
        }

    }
}
