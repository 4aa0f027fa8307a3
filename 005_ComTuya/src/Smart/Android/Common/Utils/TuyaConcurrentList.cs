/*
 * Wraps a Java list class so managed code can create it, read its items, and add, remove,
 * bulk-remove, clear or query them. Each public member names a Java method by its "name.signature"
 * id and invokes it through JNI using the shared _members, converting managed arguments into JNI
 * references and freeing any local ones afterwards. The reverse path runs when Java calls a method
 * that a managed subclass overrides: the cached handler delegate named in each Register attribute
 * leads to an n_ method, which wraps the raw handles and calls the managed member. The wrapper
 * must hold a Java handle, from either constructor, before any member is used.
 */
using System;
using Android.Runtime;
using Com.Tuya.Smart.Android.Common.Utils;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Common.Utils
{
    [Register("com/tuya/smart/android/common/utils/TuyaConcurrentList", DoNotGenerateAcw = true)]
    [JavaTypeParameters(new string[] { "T" })]
    public partial class TuyaConcurrentList : Java.Lang.Object
    {
        // Binds this wrapper to the Java class by its JNI name; every invocation below passes its
        // method id through this one object.
        static readonly JniPeerMembers _members = new XAPeerMembers("com/tuya/smart/android/common/utils/TuyaConcurrentList", typeof(TuyaConcurrentList));

        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        // These thresholds let the runtime tell whether the instance is exactly this type. For a
        // managed subclass, the Java method is called non-virtually, so Java does not dispatch
        // back into the managed override and recurse.
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        // Wraps a Java object that already exists; transfer decides whether the wrapper takes over
        // the given reference.
        protected TuyaConcurrentList(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static Delegate? cb_getList;

        [Register(".ctor", "()V", "")]
        public unsafe TuyaConcurrentList() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means this object is already bound to a Java instance, so a second
            // Java object must not be created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Passing the runtime type lets a managed subclass get its own Java counterpart
                // class. SetHandle turns the returned local reference into the wrapper's own
                // reference, and FinishCreateInstance then runs the Java no-argument constructor.
                var __r = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        // Built on first use and kept in the static field, so the delegate handed to JNI is not
        // garbage-collected while Java may still call it.
        static Delegate GetGetListHandler()
        {
            if (cb_getList is null)
                cb_getList = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetList));
            return cb_getList;
        }

        // Entered from Java when getList reaches a managed override. The receiver is looked up
        // without taking ownership of the borrowed handle, and the managed List result is turned
        // into a new local java.util.List reference that Java receives as the return value.
        static IntPtr n_GetList(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<TuyaConcurrentList>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JavaList.ToLocalJniHandle(__this.List);
        }

        // Items are untyped Java objects, because the Java type parameter T is not carried into
        // this signature.
        public virtual unsafe global::System.Collections.IList List
        {
            [Register("getList", "()Ljava/util/List;", "GetGetListHandler")]
            get
            {
                const string __id = "getList.()Ljava/util/List;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef hands the returned local reference to the list wrapper, so
                    // nothing is left to delete here.
                    return JavaList.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                }
            }
        }

        static Delegate? cb_add_Ljava_lang_Object_;

        static Delegate GetAdd_Ljava_lang_Object_Handler()
        {
            if (cb_add_Ljava_lang_Object_ is null)
                cb_add_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_Add_Ljava_lang_Object_));
            return cb_add_Ljava_lang_Object_;
        }

        static void n_Add_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_element)
        {
            var __this = GetObject<TuyaConcurrentList>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var element = GetObject<Java.Lang.Object>(native_element, JniHandleOwnership.DoNotTransfer)!;
            __this.Add(element);
        }

        [Register("add", "(Ljava/lang/Object;)V", "GetAdd_Ljava_lang_Object_Handler")]
        public virtual unsafe void Add(Java.Lang.Object element)
        {
            const string __id = "add.(Ljava/lang/Object;)V";
            // A local reference is made for the argument and deleted in finally even if the Java
            // call throws, so repeated calls do not fill the JNI local reference table.
            var native_element = JNIEnv.ToLocalJniHandle(element);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_element);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_element);
                // Keeps the managed element, and with it the Java object it refers to, from being
                // collected before the Java call ends.
                GC.KeepAlive(element);
            }
        }

        static Delegate? cb_clear;

        static Delegate GetClearHandler()
        {
            if (cb_clear is null)
                cb_clear = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Clear));
            return cb_clear;
        }

        static void n_Clear(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<TuyaConcurrentList>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Clear();
        }

        [Register("clear", "()V", "GetClearHandler")]
        public virtual unsafe void Clear()
        {
            const string __id = "clear.()V";
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        static Delegate? cb_query_Lcom_tuya_smart_android_common_utils_TuyaConcurrentList_QueryListCallback_;

        static Delegate GetQuery_Lcom_tuya_smart_android_common_utils_TuyaConcurrentList_QueryListCallback_Handler()
        {
            if (cb_query_Lcom_tuya_smart_android_common_utils_TuyaConcurrentList_QueryListCallback_ is null)
                cb_query_Lcom_tuya_smart_android_common_utils_TuyaConcurrentList_QueryListCallback_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_Query_Lcom_tuya_smart_android_common_utils_TuyaConcurrentList_QueryListCallback_));
            return cb_query_Lcom_tuya_smart_android_common_utils_TuyaConcurrentList_QueryListCallback_;
        }

        static void n_Query_Lcom_tuya_smart_android_common_utils_TuyaConcurrentList_QueryListCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
        {
            var __this = GetObject<TuyaConcurrentList>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // For a callback implemented in Java, the runtime wraps the handle in the invoker type
            // named on IQueryListCallback.
            var _callback = GetObject<global::Com.Tuya.Smart.Android.Common.Utils.TuyaConcurrentList.IQueryListCallback>(native__callback, JniHandleOwnership.DoNotTransfer)!;
            __this.Query(_callback);
        }

        [Register("query", "(Lcom/tuya/smart/android/common/utils/TuyaConcurrentList$QueryListCallback;)V", "GetQuery_Lcom_tuya_smart_android_common_utils_TuyaConcurrentList_QueryListCallback_Handler")]
        public virtual unsafe void Query(global::Com.Tuya.Smart.Android.Common.Utils.TuyaConcurrentList.IQueryListCallback callback)
        {
            const string __id = "query.(Lcom/tuya/smart/android/common/utils/TuyaConcurrentList$QueryListCallback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The callback's own handle is passed without creating a new local reference, so
                // there is nothing to delete afterwards. A null callback reaches Java as a null
                // reference. The cast throws InvalidCastException if the implementation does not
                // derive from Java.Lang.Object.
                __args[0] = new JniArgumentValue((callback is null) ? IntPtr.Zero : ((Java.Lang.Object)callback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // The handle is only borrowed, so the callback must stay alive until the Java call
                // returns.
                GC.KeepAlive(callback);
            }
        }

        static Delegate? cb_remove_Ljava_lang_Object_;

        static Delegate GetRemove_Ljava_lang_Object_Handler()
        {
            if (cb_remove_Ljava_lang_Object_ is null)
                cb_remove_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_Remove_Ljava_lang_Object_));
            return cb_remove_Ljava_lang_Object_;
        }

        static void n_Remove_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_element)
        {
            var __this = GetObject<TuyaConcurrentList>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var element = GetObject<Java.Lang.Object>(native_element, JniHandleOwnership.DoNotTransfer)!;
            __this.Remove(element);
        }

        [Register("remove", "(Ljava/lang/Object;)V", "GetRemove_Ljava_lang_Object_Handler")]
        public virtual unsafe void Remove(Java.Lang.Object element)
        {
            const string __id = "remove.(Ljava/lang/Object;)V";
            // Uses the same reference handling as Add: a local reference is made for the call and
            // released in finally.
            var native_element = JNIEnv.ToLocalJniHandle(element);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_element);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_element);
                GC.KeepAlive(element);
            }
        }

        static Delegate? cb_removeAll_Ljava_util_List_;

        static Delegate GetRemoveAll_Ljava_util_List_Handler()
        {
            if (cb_removeAll_Ljava_util_List_ is null)
                cb_removeAll_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_RemoveAll_Ljava_util_List_));
            return cb_removeAll_Ljava_util_List_;
        }

        static void n_RemoveAll_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_element)
        {
            var __this = GetObject<TuyaConcurrentList>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Despite its name, native_element is the whole list of items to remove. It is wrapped
            // without ownership because Java keeps the reference.
            var element = JavaList.FromJniHandle(native_element, JniHandleOwnership.DoNotTransfer)!;
            __this.RemoveAll(element);
        }

        [Register("removeAll", "(Ljava/util/List;)V", "GetRemoveAll_Ljava_util_List_Handler")]
        public virtual unsafe void RemoveAll(global::System.Collections.IList element)
        {
            const string __id = "removeAll.(Ljava/util/List;)V";
            // The managed IList becomes a local java.util.List reference for the call and is
            // released in finally.
            var native_element = JavaList.ToLocalJniHandle(element);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_element);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_element);
                GC.KeepAlive(element);
            }
        }
    }
}
