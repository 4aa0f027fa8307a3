/*
 * Calls the static check and isEmail methods of the Java class
 * com/tuya/smart/android/common/utils/ValidatorUtil from C#, through the shared _members table.
 * Each managed string argument is turned into a Java local reference before the call and deleted
 * in finally. The Java boolean result is returned unchanged.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Common.Utils
{
    [global::Android.Runtime.Register("com/tuya/smart/android/common/utils/ValidatorUtil", DoNotGenerateAcw = true)]
    public class ValidatorUtil : Java.Lang.Object
    {
        internal static new nint class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        protected override nint ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        protected ValidatorUtil(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// No-argument constructor, following the same create-then-attach sequence used for other
        /// bindings.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe ValidatorUtil() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                var __o = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='ValidatorUtil']/method[@name='check' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.regex.Pattern']]"
        [global::Android.Runtime.Register("check", "(Ljava/lang/String;Ljava/util/regex/Pattern;)Z", "")]
        public static unsafe bool Check(string str, global::Java.Util.Regex.Pattern regex)
        {
            // Made before try so the finally can always delete it, even if the invocation throws.
            IntPtr native_str = global::Android.Runtime.JNIEnv.NewString(str);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_str);
                // The Pattern goes in the second slot, after the string, as the signature orders
                // them. A null regex is passed on as a null Java reference.
                __args[1] = new JniArgumentValue(regex == null ? IntPtr.Zero : ((global::Java.Lang.Object)regex).Handle);
                var __rm = _members.StaticMethods.InvokeBooleanMethod("check.(Ljava/lang/String;Ljava/util/regex/Pattern;)Z", __args);
                return __rm;
            }
            finally
            {
                // Holds the Pattern wrapper until the call is done, then releases the Java string
                // made for str.
                global::System.GC.KeepAlive(regex);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_str);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='ValidatorUtil']/method[@name='isEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("isEmail", "(Ljava/lang/String;)Z", "")]
        public static unsafe bool IsEmail(string str)
        {
            // A single string argument is converted here. There is no Java object wrapper, so no
            // KeepAlive is needed.
            IntPtr native_str = global::Android.Runtime.JNIEnv.NewString(str);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_str);
                var __rm = _members.StaticMethods.InvokeBooleanMethod("isEmail.(Ljava/lang/String;)Z", __args);
                return __rm;
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_str);
            }
        }
        /// <summary>
        /// The JNI member table for ValidatorUtil, used by both static methods. It is set by its
        /// static initializer before either method runs.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/tuya/smart/android/common/utils/ValidatorUtil", typeof(ValidatorUtil));
    }
}
