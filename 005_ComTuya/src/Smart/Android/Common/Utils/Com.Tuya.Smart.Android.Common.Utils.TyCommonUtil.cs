/*
 * Calls the static methods of the Java class com/tuya/smart/android/common/utils/TyCommonUtil from
 * C#. Each method packs its arguments into a stack-allocated JNI argument array and invokes the
 * Java method through the shared _members table, using a "name.signature" string as the key.
 * Results come back as JNI local references. They are converted into managed strings, arrays or
 * wrappers with TransferLocalRef, so the conversion takes over the reference. Managed strings
 * passed in become Java strings through NewString and are deleted in finally. Java object
 * arguments are held with GC.KeepAlive until the call has returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Common.Utils
{
    /// <summary>
    /// Binds this managed type to the existing Java class named here. DoNotGenerateAcw means no
    /// Android callable wrapper is produced for it, so the Java class must already exist in the
    /// app.
    /// </summary>
    [global::Android.Runtime.Register("com/tuya/smart/android/common/utils/TyCommonUtil", DoNotGenerateAcw = true)]
    public class TyCommonUtil : Java.Lang.Object
    {
        /// <summary>
        /// Returns the JNI handle of the bound Java class, taken from _members. The new modifier
        /// hides the member of the same name in Java.Lang.Object.
        /// </summary>
        internal static new nint class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base class this type's member table, so instance machinery resolves against
        /// TyCommonUtil rather than Java.Lang.Object.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Together with ThresholdType, tells the base Java.Lang.Object which Java class and which
        /// managed type this binding stands for.
        /// </summary>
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

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists. The transfer argument
        /// decides how this wrapper treats the incoming reference.
        /// </summary>
        protected TyCommonUtil(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java TyCommonUtil with its no-argument constructor "()V". The base call
        /// starts with a zero handle, so no Java object is attached yet.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe TyCommonUtil() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If the base constructor chain has already attached a Java object, stop here so that
            // a second instance is not created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Passes GetType() so the Java object is made for the actual runtime type of this
                // wrapper. There are no constructor arguments, so the argument pointer is null.
                var __o = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                // Attaches the new reference to this wrapper, which takes over the local
                // reference. This must happen before FinishCreateInstance, which is given this
                // wrapper and relies on the handle being set.
                SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Each read makes a new JNI call to the Java static getCountryNumberCodeByTimeZone.
        /// Nothing is cached on the managed side.
        /// </summary>
        public static unsafe string CountryNumberCodeByTimeZone
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='getCountryNumberCodeByTimeZone' and count(parameter)=0]"
            [global::Android.Runtime.Register("getCountryNumberCodeByTimeZone", "()Ljava/lang/String;", "")]
            get
            {
                try
                {
                    // The signature "()" takes no parameters, so null is passed in place of an
                    // argument array.
                    var __rm = _members.StaticMethods.InvokeObjectMethod("getCountryNumberCodeByTimeZone.()Ljava/lang/String;", null);
                    // Converts the returned Java string to a managed string and takes over its
                    // local reference. A null Java result gives a null string.
                    return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Same pattern as CountryNumberCodeByTimeZone, calling getTimeZone on every read.
        /// </summary>
        public static unsafe string TimeZone
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='getTimeZone' and count(parameter)=0]"
            [global::Android.Runtime.Register("getTimeZone", "()Ljava/lang/String;", "")]
            get
            {
                try
                {
                    var __rm = _members.StaticMethods.InvokeObjectMethod("getTimeZone.()Ljava/lang/String;", null);
                    return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Same pattern again, calling getTimeZoneId on every read.
        /// </summary>
        public static unsafe string TimeZoneId
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='getTimeZoneId' and count(parameter)=0]"
            [global::Android.Runtime.Register("getTimeZoneId", "()Ljava/lang/String;", "")]
            get
            {
                try
                {
                    var __rm = _members.StaticMethods.InvokeObjectMethod("getTimeZoneId.()Ljava/lang/String;", null);
                    return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='dip2px' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='float']]"
        [global::Android.Runtime.Register("dip2px", "(Landroid/content/Context;F)I", "")]
        public static unsafe int Dip2px(global::Android.Content.Context context, float dpValue)
        {
            try
            {
                // There are two slots, filled in the order of the signature
                // "(Landroid/content/Context;F)I": the Context first, then the float.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // A null context is passed on as a null Java reference rather than rejected here.
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue(dpValue);
                // InvokeInt32Method returns the Java int as a C# int. There is no object reference
                // to free.
                var __rm = _members.StaticMethods.InvokeInt32Method("dip2px.(Landroid/content/Context;F)I", __args);
                return __rm;
            }
            finally
            {
                // Keeps the managed context wrapper, and with it the handle it holds, from being
                // collected until the JNI call has used that handle.
                global::System.GC.KeepAlive(context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='drawable2bytes' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
        [global::Android.Runtime.Register("drawable2bytes", "(Landroid/graphics/drawable/Drawable;)[B", "")]
        public static unsafe byte[] Drawable2bytes(global::Android.Graphics.Drawables.Drawable drawable)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null drawable is passed on as a null Java reference.
                __args[0] = new JniArgumentValue(drawable == null ? IntPtr.Zero : ((global::Java.Lang.Object)drawable).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("drawable2bytes.(Landroid/graphics/drawable/Drawable;)[B", __args);
                // Reads the returned Java byte array into a managed byte[], giving GetArray byte
                // as the element type. TransferLocalRef lets the conversion take over the
                // reference.
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                global::System.GC.KeepAlive(drawable);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='getAppVersionName' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register("getAppVersionName", "(Landroid/content/Context;)Ljava/lang/String;", "")]
        public static unsafe string GetAppVersionName(global::Android.Content.Context context)
        {
            try
            {
                // Follows the one-argument pattern of this class: a single slot holding the
                // Context handle.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getAppVersionName.(Landroid/content/Context;)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='getCountryCode' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("getCountryCode", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string GetCountryCode(global::Android.Content.Context context, string def)
        {
            // The Java copy of def is created before try, so the finally can always delete it,
            // even when the invocation throws.
            IntPtr native_def = global::Android.Runtime.JNIEnv.NewString(def);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // Passes the local reference made from def, not the managed string itself.
                __args[1] = new JniArgumentValue(native_def);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getCountryCode.(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Both cleanup steps run after the call. The context is held alive through the
                // call, and the Java string made for def is released.
                global::System.GC.KeepAlive(context);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_def);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='getDisplayMetrics' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register("getDisplayMetrics", "(Landroid/content/Context;)Landroid/util/DisplayMetrics;", "")]
        public static unsafe global::Android.Util.DisplayMetrics GetDisplayMetrics(global::Android.Content.Context context)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getDisplayMetrics.(Landroid/content/Context;)Landroid/util/DisplayMetrics;", __args);
                // Wraps the returned reference as a managed Android.Util.DisplayMetrics instead of
                // reading it as a string or array.
                return global::Java.Lang.Object.GetObject<global::Android.Util.DisplayMetrics>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='getLang' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register("getLang", "(Landroid/content/Context;)Ljava/lang/String;", "")]
        public static unsafe string GetLang(global::Android.Content.Context context)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // Returns a Java string converted with GetString. A null result gives null.
                var __rm = _members.StaticMethods.InvokeObjectMethod("getLang.(Landroid/content/Context;)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='getSpaceString' and count(parameter)=1 and parameter[1][@type='long']]"
        [global::Android.Runtime.Register("getSpaceString", "(J)Ljava/lang/String;", "")]
        public static unsafe string GetSpaceString(long number)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The number is passed as a Java long, matching "J" in the signature. The
                // arguments are primitive, so the finally has nothing to release.
                __args[0] = new JniArgumentValue(number);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getSpaceString.(J)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='getTimeZoneByRawOffset' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("getTimeZoneByRawOffset", "(I)Ljava/lang/String;", "")]
        public static unsafe string GetTimeZoneByRawOffset(int rawOffset)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // rawOffset is passed as a Java int, matching "I". It is forwarded unchanged, with
                // no range check here.
                __args[0] = new JniArgumentValue(rawOffset);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getTimeZoneByRawOffset.(I)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='getTimezoneGCMById' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("getTimezoneGCMById", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string GetTimezoneGCMById(string timezoneId)
        {
            // The only argument is a string turned into its own local reference. That reference is
            // deleted in finally, and there is no Java object wrapper to keep alive.
            IntPtr native_timezoneId = global::Android.Runtime.JNIEnv.NewString(timezoneId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_timezoneId);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getTimezoneGCMById.(Ljava/lang/String;)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_timezoneId);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='goToMarket' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register("goToMarket", "(Landroid/content/Context;)Z", "")]
        public static unsafe bool GoToMarket(global::Android.Content.Context context)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // InvokeBooleanMethod returns the Java boolean, "Z" in the signature, directly as
                // a C# bool.
                var __rm = _members.StaticMethods.InvokeBooleanMethod("goToMarket.(Landroid/content/Context;)Z", __args);
                return __rm;
            }
            finally
            {
                global::System.GC.KeepAlive(context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='isAppInstalled' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("isAppInstalled", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
        public static unsafe bool IsAppInstalled(global::Android.Content.Context context, string uri)
        {
            // uri is sent as a plain Java string, matching the second parameter type in the
            // signature. It is released in finally after the call.
            IntPtr native_uri = global::Android.Runtime.JNIEnv.NewString(uri);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // The string handle goes in the second slot, after the Context, as the signature
                // orders them.
                __args[1] = new JniArgumentValue(native_uri);
                var __rm = _members.StaticMethods.InvokeBooleanMethod("isAppInstalled.(Landroid/content/Context;Ljava/lang/String;)Z", __args);
                return __rm;
            }
            finally
            {
                // KeepAlive comes before the string is deleted. Both steps run whether the call
                // returned or threw.
                global::System.GC.KeepAlive(context);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_uri);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='isApplicationBroughtToBackground' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register("isApplicationBroughtToBackground", "(Landroid/content/Context;)Z", "")]
        public static unsafe bool IsApplicationBroughtToBackground(global::Android.Content.Context context)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // Same one-argument Context pattern as IsChina and IsZh, differing only in the
                // Java method name.
                var __rm = _members.StaticMethods.InvokeBooleanMethod("isApplicationBroughtToBackground.(Landroid/content/Context;)Z", __args);
                return __rm;
            }
            finally
            {
                global::System.GC.KeepAlive(context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='isChina' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register("isChina", "(Landroid/content/Context;)Z", "")]
        public static unsafe bool IsChina(global::Android.Content.Context ctx)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The parameter here is named ctx, but it is handled the same way as context
                // elsewhere, including a null becoming a null reference.
                __args[0] = new JniArgumentValue(ctx == null ? IntPtr.Zero : ((global::Java.Lang.Object)ctx).Handle);
                var __rm = _members.StaticMethods.InvokeBooleanMethod("isChina.(Landroid/content/Context;)Z", __args);
                return __rm;
            }
            finally
            {
                global::System.GC.KeepAlive(ctx);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='isZh' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register("isZh", "(Landroid/content/Context;)Z", "")]
        public static unsafe bool IsZh(global::Android.Content.Context context)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // Returns the Java boolean result unchanged.
                var __rm = _members.StaticMethods.InvokeBooleanMethod("isZh.(Landroid/content/Context;)Z", __args);
                return __rm;
            }
            finally
            {
                global::System.GC.KeepAlive(context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='px2dip' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='float']]"
        [global::Android.Runtime.Register("px2dip", "(Landroid/content/Context;F)I", "")]
        public static unsafe int Px2dip(global::Android.Content.Context context, float pxValue)
        {
            try
            {
                // Mirrors Dip2px: a Context and a float go in, and the Java int result is returned
                // as is.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue(pxValue);
                var __rm = _members.StaticMethods.InvokeInt32Method("px2dip.(Landroid/content/Context;F)I", __args);
                return __rm;
            }
            finally
            {
                global::System.GC.KeepAlive(context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='spaceFormat' and count(parameter)=1 and parameter[1][@type='long']]"
        [global::Android.Runtime.Register("spaceFormat", "(J)[Ljava/lang/String;", "")]
        public static unsafe string[] SpaceFormat(long number)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(number);
                // The signature "[Ljava/lang/String;" declares a Java String array as the result.
                var __rm = _members.StaticMethods.InvokeObjectMethod("spaceFormat.(J)[Ljava/lang/String;", __args);
                // Converts the returned Java String array into string[], giving string as the
                // element type and taking over the local reference.
                return (string[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(string));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='TyCommonUtil']/method[@name='spacePercent' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
        [global::Android.Runtime.Register("spacePercent", "(JJ)Ljava/lang/String;", "")]
        public static unsafe string SpacePercent(long numerator, long denominator)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // numerator goes first and denominator second, matching "(JJ)". Both are forwarded
                // as Java longs with no check on either value here.
                __args[0] = new JniArgumentValue(numerator);
                __args[1] = new JniArgumentValue(denominator);
                var __rm = _members.StaticMethods.InvokeObjectMethod("spacePercent.(JJ)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Holds the JNI member table for the Java class, through which every member of this type
        /// invokes Java. It is declared last, but as a static initializer it is set before any
        /// static member runs. A name or signature string that does not match the Java method only
        /// shows up when that call is made.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/tuya/smart/android/common/utils/TyCommonUtil", typeof(TyCommonUtil));
    }
}
