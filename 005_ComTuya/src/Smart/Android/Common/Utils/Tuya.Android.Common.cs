/*
 * Lets C# code call the static helpers of one Java utility class through JNI, plus a no-argument
 * constructor. Each wrapper copies its arguments into a stack-allocated JniArgumentValue array and
 * calls the Java method through the shared _members table, named by a "name.signature" string. It
 * then turns the returned reference into a managed string, array or peer object and takes
 * ownership of that reference. Java strings and arrays created for arguments are deleted in
 * finally blocks, and managed peers passed only by handle are kept alive with GC.KeepAlive until
 * the call has returned. Every call resolves through the one _members object, so the JNI class
 * name given to it must match the Java class exactly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Common.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']"
    [global::Android.Runtime.Register ("com/tuya/smart/android/common/utils/TuyaUtil", DoNotGenerateAcw=true)]
    public class TuyaUtil : global::Java.Lang.Object {

        /// <summary>
        /// Returns the raw JNI class handle held by the cached peer type in _members. The handle is
        /// borrowed from _members and is not a new reference, so callers must never delete it.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the runtime's instance machinery (constructor calls, instance method lookups) this
        /// class's member table, so those lookups resolve against this Java class rather than a
        /// base class's table.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The runtime uses ThresholdClass together with ThresholdType to tell an object of exactly
        /// this type from a managed subclass when it decides how to dispatch a call.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Pairs with ThresholdClass. Both values come from the same _members instance, so the Java
        /// class and the managed type they report always describe the same binding.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. transfer says whether the
        /// wrapper takes over the reference (TransferLocalRef: it becomes owned and is released
        /// later) or only reads it (DoNotTransfer).
        /// </summary>
        protected TuyaUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// One member table per class, keyed by the JNI class name. Every wrapper below passes it a
        /// "methodName.signature" string, and the method ID is looked up from that text. A name or
        /// signature that does not match the Java declaration throws when that member is called,
        /// not when the class loads.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/android/common/utils/TuyaUtil", typeof (TuyaUtil));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/constructor[@name='TuyaUtil' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe TuyaUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor was given IntPtr.Zero, so a non-zero Handle here means the
            // runtime has already bound this wrapper to an existing Java instance during
            // activation. Creating a second Java object would replace that binding, so
            // construction stops here.
            if (Handle != IntPtr.Zero)
                return;

            try {

                // Starts creating the Java object with the no-argument constructor signature
                // "()V". Passing GetType() rather than this class's own type lets a managed
                // subclass be created as its own registered Java type.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // Must run before FinishCreateInstance, which works on the object this wrapper
                // refers to. TransferLocalRef makes the wrapper take over the temporary local
                // reference, so no separate delete is needed here.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes the creation begun above. The two calls must use the same "()V"
                // signature and run in this order, and the null argument pointer matches the
                // constructor's empty parameter list.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// The Java getter "isHardwareBackgroundConnectEnable" is exposed as a static property.
        /// Each read makes a fresh JNI call and nothing is cached on the managed side, so two reads
        /// can differ if the Java state changes in between.
        /// </summary>
        public static unsafe bool IsHardwareBackgroundConnectEnable {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='isHardwareBackgroundConnectEnable' and count(parameter)=0]"
            [global::Android.Runtime.Register ("isHardwareBackgroundConnectEnable", "()Z", "")]
            get {
                try {
                    // The signature "()Z" means no parameters and a boolean result. A null
                    // argument pointer is passed, and the JNI boolean comes back already converted
                    // to a C# bool.
                    bool __result = _members.StaticMethods.InvokeBooleanMethod ("isHardwareBackgroundConnectEnable.()Z", null);
                    return __result;
                } finally {
                }
            }
        }


        /// <summary>
        /// Follows the same pattern as IsHardwareBackgroundConnectEnable, but calls the separate
        /// Java method "isMqttBackgroundConnectEnable". The two flags are read by independent
        /// calls, and neither read touches the other.
        /// </summary>
        public static unsafe bool IsMqttBackgroundConnectEnable {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='isMqttBackgroundConnectEnable' and count(parameter)=0]"
            [global::Android.Runtime.Register ("isMqttBackgroundConnectEnable", "()Z", "")]
            get {
                try {
                    bool __result = _members.StaticMethods.InvokeBooleanMethod ("isMqttBackgroundConnectEnable.()Z", null);
                    return __result;
                } finally {
                }
            }
        }


        /// <summary>
        /// The Java method getProcessNameFromActivityThread appears as a property with the "get"
        /// prefix dropped. Each read calls into Java again and builds a new managed string.
        /// </summary>
        public static unsafe string ProcessNameFromActivityThread {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='getProcessNameFromActivityThread' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getProcessNameFromActivityThread", "()Ljava/lang/String;", "")]
            get {
                try {
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("getProcessNameFromActivityThread.()Ljava/lang/String;", null);
                    // GetString copies the Java characters into a .NET string and, because of
                    // TransferLocalRef, releases the returned local reference. A null Java result
                    // becomes a C# null.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }


        /// <summary>
        /// The signature "()Landroid/app/Application;" must name the exact Java return type, or the
        /// method lookup fails when this property is read.
        /// </summary>
        public static unsafe global::Android.App.Application SystemApp {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='getSystemApp' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getSystemApp", "()Landroid/app/Application;", "")]
            get {
                try {
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("getSystemApp.()Landroid/app/Application;", null);
                    // GetObject takes over the returned local reference and hands back the managed
                    // peer for that Java object, reusing a wrapper already registered for it if
                    // one exists. A null reference gives null.
                    return global::Java.Lang.Object.GetObject<global::Android.App.Application> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='absoluteValue' and count(parameter)=1 and parameter[1][@type='long']]"
        [global::Android.Runtime.Register ("absoluteValue", "(J)J", "")]
        public static unsafe long AbsoluteValue (long value)
        {
            try {
                // Holds exactly one argument slot, matching the single parameter in "(J)J". The
                // stackalloc buffer lives only for this call and needs no cleanup.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // J is the JNI code for a 64-bit long, for both the argument and the result. For
                // example, a C# value of -5 goes across as the Java long -5, and InvokeInt64Method
                // returns the Java long directly, with no reference to free and nothing to delete
                // in finally.
                var __rm = _members.StaticMethods.InvokeInt64Method ("absoluteValue.(J)J", __args);
                return __rm;
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='checkBvVersion' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
        [global::Android.Runtime.Register ("checkBvVersion", "(Ljava/lang/String;F)Z", "")]
        public static unsafe bool CheckBvVersion (string v1, float v2)
        {
            // The Java string is created before the try, so the finally can release it on every
            // path after this point. JNI local references use a limited per-thread table, so each
            // wrapper frees its own instead of leaving them to pile up across repeated calls.
            IntPtr native_v1 = JNIEnv.NewString (v1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Slot order must mirror "(Ljava/lang/String;F)Z": slot 0 is the String handle and
                // slot 1 is the float. Swapping them would pass a value of the wrong JNI type for
                // that position.
                __args [0] = new JniArgumentValue (native_v1);
                __args [1] = new JniArgumentValue (v2);
                // If the Java method throws, the error comes out as a managed exception, and the
                // finally still deletes native_v1 before it propagates.
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("checkBvVersion.(Ljava/lang/String;F)Z", __args);
                return __rm;
            } finally {
                // The Java call has returned, so the local reference to v1's Java string is no
                // longer needed. The managed string v1 itself is not touched.
                JNIEnv.DeleteLocalRef (native_v1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='checkHgwLastVersion' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
        [global::Android.Runtime.Register ("checkHgwLastVersion", "(Ljava/lang/String;F)Z", "")]
        public static unsafe bool CheckHgwLastVersion (string v1, float v2)
        {
            // Same layout as CheckBvVersion: one Java string in slot 0 and a float in slot 1, with
            // a boolean result. Only the Java method name differs.
            IntPtr native_v1 = JNIEnv.NewString (v1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_v1);
                __args [1] = new JniArgumentValue (v2);
                // The name "checkHgwLastVersion" and the signature must match a static Java method
                // exactly. The bool is returned to the caller as is, with no managed-side
                // interpretation.
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("checkHgwLastVersion.(Ljava/lang/String;F)Z", __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_v1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='checkHgwVersion' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
        [global::Android.Runtime.Register ("checkHgwVersion", "(Ljava/lang/String;F)Z", "")]
        public static unsafe bool CheckHgwVersion (string v1, float v2)
        {
            // The third of the five (string, float) version checks. All five share this
            // marshalling, so a change to the pattern should be made to all of them together.
            IntPtr native_v1 = JNIEnv.NewString (v1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_v1);
                __args [1] = new JniArgumentValue (v2);
                // Calls "checkHgwVersion", which is distinct from "checkHgwLastVersion" above even
                // though the signatures are identical. Only the method name in the lookup string
                // tells the two apart.
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("checkHgwVersion.(Ljava/lang/String;F)Z", __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_v1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='checkPvLastVersion' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
        [global::Android.Runtime.Register ("checkPvLastVersion", "(Ljava/lang/String;F)Z", "")]
        public static unsafe bool CheckPvLastVersion (string v1, float v2)
        {
            // Mirrors CheckHgwLastVersion but resolves "checkPvLastVersion". v2 is passed as a
            // 32-bit float, so a double held by the caller narrows to float at the C# call site.
            IntPtr native_v1 = JNIEnv.NewString (v1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_v1);
                __args [1] = new JniArgumentValue (v2);
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("checkPvLastVersion.(Ljava/lang/String;F)Z", __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_v1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='checkPvVersion' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
        [global::Android.Runtime.Register ("checkPvVersion", "(Ljava/lang/String;F)Z", "")]
        public static unsafe bool CheckPvVersion (string v1, float v2)
        {
            // The last of the five (string, float) checks, calling "checkPvVersion". As in the
            // others, native_v1 is freed in finally whether or not the call succeeds.
            IntPtr native_v1 = JNIEnv.NewString (v1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_v1);
                __args [1] = new JniArgumentValue (v2);
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("checkPvVersion.(Ljava/lang/String;F)Z", __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_v1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='checkServiceProcess' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("checkServiceProcess", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
        public static unsafe bool CheckServiceProcess (global::Android.Content.Context context, string packageName)
        {
            // Only packageName needs a Java string created for it. context already has a Java
            // object behind it, so only its handle is passed.
            IntPtr native_packageName = JNIEnv.NewString (packageName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null context is sent as IntPtr.Zero, which Java receives as null. Otherwise
                // the cast to Java.Lang.Object exposes the peer's JNI handle.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (native_packageName);
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("checkServiceProcess.(Landroid/content/Context;Ljava/lang/String;)Z", __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_packageName);
                // Only the raw handle was passed, so the managed context wrapper could otherwise
                // be collected and finalized during the call, releasing the handle Java is using.
                // KeepAlive holds it until this point.
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='checkServiceVersion' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("checkServiceVersion", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
        public static unsafe bool CheckServiceVersion (string v1, string v2)
        {
            // Two Java strings are created, one per parameter in
            // "(Ljava/lang/String;Ljava/lang/String;)Z". Each is deleted separately in the
            // finally.
            IntPtr native_v1 = JNIEnv.NewString (v1);
            IntPtr native_v2 = JNIEnv.NewString (v2);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_v1);
                __args [1] = new JniArgumentValue (native_v2);
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("checkServiceVersion.(Ljava/lang/String;Ljava/lang/String;)Z", __args);
                return __rm;
            } finally {
                // Both local references are released once the call returns, in the same order they
                // were created.
                JNIEnv.DeleteLocalRef (native_v1);
                JNIEnv.DeleteLocalRef (native_v2);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='compare' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("compare", "(Ljava/lang/String;Ljava/lang/String;)I", "")]
        public static unsafe int Compare (string version1, string version2)
        {
            // Same two-string marshalling as CheckServiceVersion, but the result is "I", a Java
            // int, read back with InvokeInt32Method. The wrapper returns the number unchanged and
            // gives it no meaning of its own.
            IntPtr native_version1 = JNIEnv.NewString (version1);
            IntPtr native_version2 = JNIEnv.NewString (version2);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_version1);
                __args [1] = new JniArgumentValue (native_version2);
                var __rm = _members.StaticMethods.InvokeInt32Method ("compare.(Ljava/lang/String;Ljava/lang/String;)I", __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_version1);
                JNIEnv.DeleteLocalRef (native_version2);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='compareVersion' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("compareVersion", "(Ljava/lang/String;Ljava/lang/String;)I", "")]
        public static unsafe int CompareVersion (string version1, string version2)
        {
            // Has the same signature as Compare but resolves the Java method "compareVersion". The
            // two wrappers call different Java methods, so their results are not interchangeable
            // unless the Java side makes them so.
            IntPtr native_version1 = JNIEnv.NewString (version1);
            IntPtr native_version2 = JNIEnv.NewString (version2);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_version1);
                __args [1] = new JniArgumentValue (native_version2);
                var __rm = _members.StaticMethods.InvokeInt32Method ("compareVersion.(Ljava/lang/String;Ljava/lang/String;)I", __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_version1);
                JNIEnv.DeleteLocalRef (native_version2);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='dip2px' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='float']]"
        [global::Android.Runtime.Register ("dip2px", "(Landroid/content/Context;F)I", "")]
        public static unsafe int Dip2px (global::Android.Content.Context context, float dpValue)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // No Java objects are created for this call: the context handle is borrowed and
                // dpValue goes across as a JNI float. That is why the finally only needs
                // KeepAlive.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (dpValue);
                // "(Landroid/content/Context;F)I" takes a Context and a float and returns an int.
                // Any rounding of the float into an int happens on the Java side.
                var __rm = _members.StaticMethods.InvokeInt32Method ("dip2px.(Landroid/content/Context;F)I", __args);
                return __rm;
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='drawable2bytes' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
        [global::Android.Runtime.Register ("drawable2bytes", "(Landroid/graphics/drawable/Drawable;)[B", "")]
        public static unsafe byte[] Drawable2bytes (global::Android.Graphics.Drawables.Drawable drawable)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null drawable is sent as Java null. A non-null one is passed by its existing
                // handle and kept alive in the finally.
                __args [0] = new JniArgumentValue ((drawable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) drawable).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("drawable2bytes.(Landroid/graphics/drawable/Drawable;)[B", __args);
                // "[B" is a Java byte array. GetArray copies its elements into a new managed
                // byte[] and releases the Java local reference, so later changes to the returned
                // array do not reach Java. A null Java array gives null.
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                GC.KeepAlive (drawable);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='enableHardwareBackgroundConnect' and count(parameter)=0]"
        [global::Android.Runtime.Register ("enableHardwareBackgroundConnect", "()V", "")]
        public static unsafe void EnableHardwareBackgroundConnect ()
        {
            try {
                // "()V" means no arguments and no result. Nothing is allocated, so there is
                // nothing to release afterward.
                _members.StaticMethods.InvokeVoidMethod ("enableHardwareBackgroundConnect.()V", null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='enableMqttBackgroundConnect' and count(parameter)=0]"
        [global::Android.Runtime.Register ("enableMqttBackgroundConnect", "()V", "")]
        public static unsafe void EnableMqttBackgroundConnect ()
        {
            try {
                // Same shape as EnableHardwareBackgroundConnect, but for the separate Java method
                // "enableMqttBackgroundConnect".
                _members.StaticMethods.InvokeVoidMethod ("enableMqttBackgroundConnect.()V", null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='formatDate' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("formatDate", "(ILjava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string FormatDate (int time, string format)
        {
            // This is the int overload of FormatDate. C# overload resolution picks it for an int
            // argument: for example, FormatDate(5, fmt) binds here and sends
            // "(ILjava/lang/String;)...", while FormatDate(5L, fmt) binds to the long overload
            // below.
            IntPtr native_format = JNIEnv.NewString (format);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // time is a 32-bit JNI int and goes by value in slot 0. Only format needs a Java
                // string.
                __args [0] = new JniArgumentValue (time);
                __args [1] = new JniArgumentValue (native_format);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("formatDate.(ILjava/lang/String;)Ljava/lang/String;", __args);
                // The Java return type here is a String, unlike the (string, string) overload,
                // which returns a java.util.Date under the same Java name.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_format);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='formatDate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("formatDate", "(Ljava/lang/String;Ljava/lang/String;)Ljava/util/Date;", "")]
        public static unsafe global::Java.Util.Date FormatDate (string value, string format)
        {
            // Shares the Java name "formatDate" with the other two overloads. The full signature
            // string is what picks this one: it takes two Strings and returns java.util.Date.
            IntPtr native_value = JNIEnv.NewString (value);
            IntPtr native_format = JNIEnv.NewString (format);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_value);
                __args [1] = new JniArgumentValue (native_format);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("formatDate.(Ljava/lang/String;Ljava/lang/String;)Ljava/util/Date;", __args);
                // The Date comes back as a Java.Util.Date peer, not a .NET DateTime. Callers must
                // convert it themselves, and a null result stays null.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_value);
                // Both argument strings are deleted whatever the call returns or throws.
                JNIEnv.DeleteLocalRef (native_format);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='formatDate' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("formatDate", "(JLjava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string FormatDate (long mill, string format)
        {
            // The long overload sends mill as a 64-bit JNI long ("J"). Values beyond the int range
            // reach Java intact, which the int overload cannot do.
            IntPtr native_format = JNIEnv.NewString (format);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (mill);
                __args [1] = new JniArgumentValue (native_format);
                // The lookup string differs from the int overload only in "J" versus "I". That
                // single character decides which Java method is called.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("formatDate.(JLjava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_format);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='getApplicationName' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register ("getApplicationName", "(Landroid/content/Context;)Ljava/lang/String;", "")]
        public static unsafe string GetApplicationName (global::Android.Content.Context context)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The context is passed by handle, or as Java null. The String result is converted
                // and its local reference released by GetString below.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getApplicationName.(Landroid/content/Context;)Ljava/lang/String;", __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='getAssetsData' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]']]"
        [global::Android.Runtime.Register ("getAssetsData", "(Landroid/content/Context;Ljava/lang/String;[B)[B", "")]
        public static unsafe byte[] GetAssetsData (global::Android.Content.Context context, string path, byte[] defaultValue)
        {
            IntPtr native_path = JNIEnv.NewString (path);
            // defaultValue is copied into a new Java byte array so Java can read it.
            IntPtr native_defaultValue = JNIEnv.NewArray (defaultValue);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (native_path);
                __args [2] = new JniArgumentValue (native_defaultValue);
                // The result is a separate Java array reference, converted below into its own new
                // managed array, so the returned byte[] is a different object from defaultValue.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getAssetsData.(Landroid/content/Context;Ljava/lang/String;[B)[B", __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                JNIEnv.DeleteLocalRef (native_path);
                // The guard matches the null case: without a managed array there is nowhere to
                // copy back to, and no reference to delete.
                if (defaultValue != null) {
                    // Copies the Java array's contents back into defaultValue, so any writes Java
                    // made to that array show up in the caller's array after the call returns.
                    JNIEnv.CopyArray (native_defaultValue, defaultValue);
                    JNIEnv.DeleteLocalRef (native_defaultValue);
                }
                GC.KeepAlive (context);
                // defaultValue is kept alive alongside context until the copy-back above has
                // finished.
                GC.KeepAlive (defaultValue);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='getCountryCode' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("getCountryCode", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string GetCountryCode (global::Android.Content.Context context, string def)
        {
            // def goes across as a Java string in slot 1, after the context handle, matching the
            // order in the signature.
            IntPtr native_def = JNIEnv.NewString (def);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (native_def);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getCountryCode.(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", __args);
                // The Java string result is converted and released here, and the finally then
                // frees native_def.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_def);
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='getDisplayMetrics' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register ("getDisplayMetrics", "(Landroid/content/Context;)Landroid/util/DisplayMetrics;", "")]
        public static unsafe global::Android.Util.DisplayMetrics GetDisplayMetrics (global::Android.Content.Context context)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The context is passed by borrowed handle. No Java objects are created, so only
                // KeepAlive is needed afterward.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getDisplayMetrics.(Landroid/content/Context;)Landroid/util/DisplayMetrics;", __args);
                // The returned DisplayMetrics reference becomes a managed peer through GetObject,
                // which takes over the local reference.
                return global::Java.Lang.Object.GetObject<global::Android.Util.DisplayMetrics> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='getDrawableResId' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register ("getDrawableResId", "(Landroid/content/Context;Ljava/lang/String;I)I", "")]
        public static unsafe int GetDrawableResId (global::Android.Content.Context context, string resId, int defaultValue)
        {
            // Only resId needs a Java string. defaultValue is an int and goes by value.
            IntPtr native_resId = JNIEnv.NewString (resId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (native_resId);
                // "(Landroid/content/Context;Ljava/lang/String;I)I": slot 2 carries the int
                // default directly, and the int result is read with InvokeInt32Method.
                __args [2] = new JniArgumentValue (defaultValue);
                var __rm = _members.StaticMethods.InvokeInt32Method ("getDrawableResId.(Landroid/content/Context;Ljava/lang/String;I)I", __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_resId);
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='getExplicitIntent' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
        [global::Android.Runtime.Register ("getExplicitIntent", "(Landroid/content/Context;Landroid/content/Intent;)Landroid/content/Intent;", "")]
        public static unsafe global::Android.Content.Intent GetExplicitIntent (global::Android.Content.Context context, global::Android.Content.Intent implicitIntent)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // Each peer argument is null-checked on its own, so either one can be sent as Java
                // null without affecting the other.
                __args [1] = new JniArgumentValue ((implicitIntent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) implicitIntent).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getExplicitIntent.(Landroid/content/Context;Landroid/content/Intent;)Landroid/content/Intent;", __args);
                // The returned Intent is wrapped as a peer. If Java returns the same object it was
                // given, GetObject can hand back the existing wrapper for it instead of a new one.
                return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (context);
                // Both managed peers passed by handle must survive until the Java call has
                // finished, so both are kept alive here.
                GC.KeepAlive (implicitIntent);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='getExplicitIntent' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent'] and parameter[3][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("getExplicitIntent", "(Landroid/content/Context;Landroid/content/Intent;Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe global::Android.Content.Intent GetExplicitIntent (global::Android.Content.Context context, global::Android.Content.Intent implicitIntent, string className)
        {
            // This overload adds className as a third, String argument, which is why it needs a
            // Java string, and a matching delete, that the two-argument overload does not.
            IntPtr native_className = JNIEnv.NewString (className);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((implicitIntent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) implicitIntent).Handle);
                __args [2] = new JniArgumentValue (native_className);
                // The three-parameter signature string is what separates this method from the
                // two-argument getExplicitIntent of the same name.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getExplicitIntent.(Landroid/content/Context;Landroid/content/Intent;Ljava/lang/String;)Landroid/content/Intent;", __args);
                return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_className);
                GC.KeepAlive (context);
                GC.KeepAlive (implicitIntent);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='getLang' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register ("getLang", "(Landroid/content/Context;)Ljava/lang/String;", "")]
        public static unsafe string GetLang (global::Android.Content.Context context)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A single Context argument produces a String result. The flow is the same as
                // GetApplicationName, with a different Java method name.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getLang.(Landroid/content/Context;)Ljava/lang/String;", __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='getSpaceString' and count(parameter)=1 and parameter[1][@type='long']]"
        [global::Android.Runtime.Register ("getSpaceString", "(J)Ljava/lang/String;", "")]
        public static unsafe string GetSpaceString (long number)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // number is passed as a JNI long. The only reference involved is the returned
                // string, which GetString releases.
                __args [0] = new JniArgumentValue (number);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getSpaceString.(J)Ljava/lang/String;", __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='getString' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("getString", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string GetString (global::Android.Content.Context context, string resId, string defaultValue)
        {
            IntPtr native_resId = JNIEnv.NewString (resId);
            // Both strings are created before the try. resId and defaultValue fill slots 1 and 2,
            // after the context handle.
            IntPtr native_defaultValue = JNIEnv.NewString (defaultValue);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (native_resId);
                __args [2] = new JniArgumentValue (native_defaultValue);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getString.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
                // A Java null result becomes a C# null. The wrapper does not put defaultValue in
                // its place.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_resId);
                JNIEnv.DeleteLocalRef (native_defaultValue);
                // Both Java strings are deleted and the context is kept alive until after the call
                // has finished.
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='getUidBySessionId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("getUidBySessionId", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string GetUidBySessionId (string sessionId)
        {
            // The single String argument produces a String result. The sessionId's Java copy is
            // released in the finally.
            IntPtr native_sessionId = JNIEnv.NewString (sessionId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_sessionId);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getUidBySessionId.(Ljava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_sessionId);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='getValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("getValue", "(Ljava/lang/String;)[I", "")]
        public static unsafe int[] GetValue (string version)
        {
            IntPtr native_version = JNIEnv.NewString (version);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_version);
                // "[I" is a Java int array. It comes back as a reference, so it is invoked as an
                // object method rather than a primitive one.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getValue.(Ljava/lang/String;)[I", __args);
                // GetArray with typeof(int) copies the elements into a new managed int[] and
                // releases the Java reference. A null Java array gives null.
                return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
            } finally {
                JNIEnv.DeleteLocalRef (native_version);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='goToMarket' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register ("goToMarket", "(Landroid/content/Context;)Z", "")]
        public static unsafe bool GoToMarket (global::Android.Content.Context context)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The context is passed by handle, and the boolean result is returned as is.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("goToMarket.(Landroid/content/Context;)Z", __args);
                return __rm;
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='hasLatOrLon' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("hasLatOrLon", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
        public static unsafe bool HasLatOrLon (string lat, string lon)
        {
            // lat and lon are each passed as a Java string in signature order: slot 0 is lat, slot
            // 1 is lon.
            IntPtr native_lat = JNIEnv.NewString (lat);
            IntPtr native_lon = JNIEnv.NewString (lon);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_lat);
                __args [1] = new JniArgumentValue (native_lon);
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("hasLatOrLon.(Ljava/lang/String;Ljava/lang/String;)Z", __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_lat);
                // Both local references are freed whether the call returns normally or throws.
                JNIEnv.DeleteLocalRef (native_lon);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='isAppForeground' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register ("isAppForeground", "(Landroid/content/Context;)Z", "")]
        public static unsafe bool IsAppForeground (global::Android.Content.Context context)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Passes one Context and returns a boolean. As with the other context-only checks,
                // there is nothing to free, only the peer to keep alive.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("isAppForeground.(Landroid/content/Context;)Z", __args);
                return __rm;
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='isAppInstalled' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("isAppInstalled", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
        public static unsafe bool IsAppInstalled (global::Android.Content.Context context, string uri)
        {
            // uri becomes a Java string placed after the context handle, as
            // "(Landroid/content/Context;Ljava/lang/String;)Z" requires.
            IntPtr native_uri = JNIEnv.NewString (uri);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (native_uri);
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("isAppInstalled.(Landroid/content/Context;Ljava/lang/String;)Z", __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_uri);
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='isApplicationBroughtToBackground' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register ("isApplicationBroughtToBackground", "(Landroid/content/Context;)Z", "")]
        public static unsafe bool IsApplicationBroughtToBackground (global::Android.Content.Context context)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Same marshalling as IsAppForeground, but a different Java method. The two
                // booleans come from separate calls and are not tied together on the managed side.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("isApplicationBroughtToBackground.(Landroid/content/Context;)Z", __args);
                return __rm;
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='isHgwVersionEquals' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("isHgwVersionEquals", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
        public static unsafe bool IsHgwVersionEquals (string v1, string v2)
        {
            // Two Java strings go in and a boolean comes out, the same shape as
            // CheckServiceVersion but resolved by the name "isHgwVersionEquals".
            IntPtr native_v1 = JNIEnv.NewString (v1);
            IntPtr native_v2 = JNIEnv.NewString (v2);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_v1);
                __args [1] = new JniArgumentValue (native_v2);
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("isHgwVersionEquals.(Ljava/lang/String;Ljava/lang/String;)Z", __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_v1);
                JNIEnv.DeleteLocalRef (native_v2);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='isMainProgress' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register ("isMainProgress", "(Landroid/content/Context;)Z", "")]
        public static unsafe bool IsMainProgress (global::Android.Content.Context context)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A context-only boolean query. A null context reaches Java as null, and the
                // managed side adds no check of its own.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("isMainProgress.(Landroid/content/Context;)Z", __args);
                return __rm;
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='isZh' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register ("isZh", "(Landroid/content/Context;)Z", "")]
        public static unsafe bool IsZh (global::Android.Content.Context context)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Same single-Context boolean shape. The result is taken from the Java method as
                // is.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("isZh.(Landroid/content/Context;)Z", __args);
                return __rm;
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='px2dip' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='float']]"
        [global::Android.Runtime.Register ("px2dip", "(Landroid/content/Context;F)I", "")]
        public static unsafe int Px2dip (global::Android.Content.Context context, float pxValue)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // The reverse of Dip2px in argument layout: a Context and a float go in, an int
                // comes out. Any rounding happens on the Java side.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (pxValue);
                var __rm = _members.StaticMethods.InvokeInt32Method ("px2dip.(Landroid/content/Context;F)I", __args);
                return __rm;
            } finally {
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='spaceFormat' and count(parameter)=1 and parameter[1][@type='long']]"
        [global::Android.Runtime.Register ("spaceFormat", "(J)[Ljava/lang/String;", "")]
        public static unsafe string[] SpaceFormat (long number)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // number is passed as a JNI long. The result is a Java array of Strings, so it
                // comes back through InvokeObjectMethod.
                __args [0] = new JniArgumentValue (number);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("spaceFormat.(J)[Ljava/lang/String;", __args);
                // GetArray with typeof(string) builds a new managed string[] and converts each
                // Java element to a .NET string. The outer local reference is released.
                return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='spacePercent' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
        [global::Android.Runtime.Register ("spacePercent", "(JJ)Ljava/lang/String;", "")]
        public static unsafe string SpacePercent (long numerator, long denominator)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // numerator and denominator go by value as two JNI longs in slots 0 and 1. No
                // references are created for them, so the finally has nothing to free.
                __args [0] = new JniArgumentValue (numerator);
                __args [1] = new JniArgumentValue (denominator);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("spacePercent.(JJ)Ljava/lang/String;", __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='startForegroundService' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
        [global::Android.Runtime.Register ("startForegroundService", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
        public static unsafe void StartForegroundService (global::Android.Content.Context context, global::Android.Content.Intent intent)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // Both the context and the intent are passed by borrowed handle, each sent as Java
                // null when it is null.
                __args [1] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
                // A void call: nothing comes back to convert, and the only cleanup is keeping the
                // two peers alive.
                _members.StaticMethods.InvokeVoidMethod ("startForegroundService.(Landroid/content/Context;Landroid/content/Intent;)V", __args);
            } finally {
                GC.KeepAlive (context);
                GC.KeepAlive (intent);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TuyaUtil']/method[@name='stringToInt' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("stringToInt", "(Ljava/lang/String;)I", "")]
        public static unsafe int StringToInt (string progress)
        {
            // progress becomes a Java string, and the Java int result is returned unchanged.
            // Turning the text into a number is left entirely to the Java method.
            IntPtr native_progress = JNIEnv.NewString (progress);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_progress);
                var __rm = _members.StaticMethods.InvokeInt32Method ("stringToInt.(Ljava/lang/String;)I", __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_progress);
            }
        }
    }
}
