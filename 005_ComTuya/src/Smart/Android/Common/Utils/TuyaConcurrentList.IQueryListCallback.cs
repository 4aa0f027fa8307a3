/*
 * Lets managed code call a Java query callback and lets managed classes act as one.
 * IQueryListCallback declares the single Query method. Its Register attribute names
 * IQueryListCallbackInvoker, which wraps a Java object implementing the interface so that a
 * managed Query call is forwarded through JNI to that object's query. In the other direction, when
 * Java calls query on a managed implementation, the handler named on the interface method leads
 * through n_Query_Ljava_lang_Object_ to the managed Query.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Tuya.Smart.Android.Common.Utils
{
    public partial class TuyaConcurrentList
    {
        [Register("com/tuya/smart/android/common/utils/TuyaConcurrentList$QueryListCallback", DoNotGenerateAcw = true)]
        internal class IQueryListCallbackInvoker : Java.Lang.Object, global::Com.Tuya.Smart.Android.Common.Utils.TuyaConcurrentList.IQueryListCallback
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("com/tuya/smart/android/common/utils/TuyaConcurrentList$QueryListCallback", typeof(IQueryListCallbackInvoker));

            /// <summary>
            /// Holds a global reference to the wrapped object's own runtime class, not the
            /// interface. It lasts for the invoker's lifetime and serves both as ThresholdClass and
            /// for the method lookup in Query.
            /// </summary>
            new IntPtr class_ref;

            static new IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

            public override JniPeerMembers JniPeerMembers => _members;

            protected override IntPtr ThresholdClass => class_ref;

            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            public static new global::Com.Tuya.Smart.Android.Common.Utils.TuyaConcurrentList.IQueryListCallback? GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Utils.TuyaConcurrentList.IQueryListCallback>(handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor, so a handle whose object does not implement the
            /// interface is rejected with InvalidCastException before any wrapper takes it over.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.tuya.smart.android.common.utils.TuyaConcurrentList.QueryListCallback'.");
                return handle;
            }

            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                // Zeroing the field after the delete makes a second Dispose skip the delete
                // instead of freeing the same global reference twice.
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }


            public IQueryListCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // The class comes back as a local reference that is valid only in the current JNI
                // frame. It is therefore promoted to a global reference, and the local one is
                // deleted at once.
                IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            static Delegate? cb_query_Ljava_lang_Object_;
#pragma warning disable 0169
            static Delegate GetQuery_Ljava_lang_Object_Handler()
            {
                if (cb_query_Ljava_lang_Object_ is null)
                    cb_query_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_Query_Ljava_lang_Object_));
                return cb_query_Ljava_lang_Object_;
            }

            static void n_Query_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Tuya.Smart.Android.Common.Utils.TuyaConcurrentList.IQueryListCallback __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Utils.TuyaConcurrentList.IQueryListCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // p0 may be null here and is passed on unchanged.
                global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Query(p0);
            }
#pragma warning restore 0169

            IntPtr id_query_Ljava_lang_Object_;
            public unsafe void Query(global::Java.Lang.Object? p0)
            {
                // The method ID is looked up against this object's own class on the first call and
                // reused afterwards. The field is per instance, so each invoker does its own
                // lookup.
                if (id_query_Ljava_lang_Object_ == IntPtr.Zero)
                    id_query_Ljava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "query", "(Ljava/lang/Object;)V");
                // p0 gets a fresh local reference for the call, and it is deleted once
                // CallVoidMethod returns.
                IntPtr native_p0 = JNIEnv.ToLocalJniHandle(p0);
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_query_Ljava_lang_Object_, __args);
                JNIEnv.DeleteLocalRef(native_p0);
            }

        }

        [Register("com/tuya/smart/android/common/utils/TuyaConcurrentList$QueryListCallback", "", "Com.Tuya.Smart.Android.Common.Utils.TuyaConcurrentList/IQueryListCallbackInvoker")]
        [JavaTypeParameters(new string[] { "T" })]
        public interface IQueryListCallback : IJavaObject, IDisposable, IJavaPeerable
        {

            [Register("query", "(Ljava/lang/Object;)V", "GetQuery_Ljava_lang_Object_Handler:Com.Tuya.Smart.Android.Common.Utils.TuyaConcurrentList/IQueryListCallbackInvoker, ZalsaTor.Droid.Tuya")]
            void Query(global::Java.Lang.Object p0);
        }
    }
}
