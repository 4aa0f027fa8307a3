/*
 * Exposes two static Java string helpers and a Java-backed instance type to managed code through
 * JNI. Each static method turns its managed arguments into JNI local references and packs them
 * into a stack-allocated argument array. It then calls the Java method by its name-and-signature
 * id through the shared _members table and converts the returned Java string into a managed
 * string. Its own local references are freed in a finally block, so they are released even when
 * the Java call throws.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections;

namespace Com.Tuya.Smart.Android.Common.Utils {
    /// <summary>
    /// The StringUtils type.
    /// </summary>
    [global::Android.Runtime.Register("com/tuya/smart/android/common/utils/StringUtils", DoNotGenerateAcw=true)]
    public class StringUtils : global::Java.Lang.Object {
        internal new static nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// With ThresholdType, this lets the runtime tell a call made through this exact type from
        /// one made through a managed subclass.
        /// </summary>
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when wrapping an existing Java object; transfer says whether this wrapper takes
        /// over the reference or leaves it with the caller.
        /// </summary>
        protected StringUtils (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        private static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/tuya/smart/android/common/utils/StringUtils", typeof (StringUtils));

        /// <summary>
        /// Initializes a new instance of the <see cref="StringUtils" /> class.
        /// </summary>
        /// <remarks>
        /// <para>The StringUtils type.</para>
        /// </remarks>
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='StringUtils']/constructor[@name='StringUtils' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe StringUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            global::Java.Interop.JniObjectReference native__this;
            // A nonzero handle means a Java object is already attached to this wrapper, so a
            // second one must not be created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Passing GetType() lets a managed subclass get its own Java counterpart instead
                // of a plain StringUtils; SetHandle then takes ownership of the returned local
                // reference through TransferLocalRef.
                native__this = _members.InstanceMethods.StartCreateInstance ("()V",GetType (), null);
                SetHandle (native__this.Handle, JniHandleOwnership.TransferLocalRef);
                // The Java constructor runs only after the handle is set, so the Java object and
                // this wrapper are already linked when construction finishes.
                _members.InstanceMethods.FinishCreateInstance ("()V",this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='StringUtils']/method[@name='arrayListToString' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
        [global::Android.Runtime.Register ("arrayListToString", "(Ljava/util/ArrayList;)Ljava/lang/String;", "")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
        public static unsafe string ArrayListToString (global::System.Collections.IList list) {
            const string __id = "arrayListToString.(Ljava/util/ArrayList;)Ljava/lang/String;";
            // Builds a Java list from the managed IList as a local reference, which the finally
            // block deletes.
            IntPtr native_list = global::Android.Runtime.JavaList.ToLocalJniHandle (list);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_list);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // TransferLocalRef lets GetString release the returned local reference after
                // copying its text into a managed string.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_list);
                // Keeps list reachable until the call and cleanup have finished.
                GC.KeepAlive (list);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='StringUtils']/method[@name='substring' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register ("substring", "(Ljava/lang/String;II)Ljava/lang/String;", "")]
        public static unsafe string Substring (string str, int start, int end) {
            const string __id = "substring.(Ljava/lang/String;II)Ljava/lang/String;";
            // start and end are passed as Java ints unchanged; only the string needs a local
            // reference, and the finally block deletes it even if the Java call throws.
            IntPtr native_str = global::Android.Runtime.JNIEnv.NewString (str);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_str);
                __args [1] = new JniArgumentValue (start);
                __args [2] = new JniArgumentValue (end);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_str);
            }
        }

    }
}
