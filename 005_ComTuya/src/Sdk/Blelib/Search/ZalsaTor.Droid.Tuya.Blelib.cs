/*
 * Lets .NET code use two Java types through JNI. SearchTask is a parcelable object with two int
 * properties, search duration and search type, plus the DescribeContents and WriteToParcel parcel
 * methods; each managed member forwards to the same-named Java method. Each static n_ method does
 * the reverse: it lets Java call into a managed override. IBluetoothSearchResponseInvoker wraps a
 * Java object that implements BluetoothSearchResponse. It checks the object's type when
 * constructed and holds a global reference to its runtime class. It then looks up each of the four
 * callback methods once and calls it on the Java object.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Search {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='SearchTask']"
    [global::Android.Runtime.Register("com/tuya/sdk/blelib/search/SearchTask", DoNotGenerateAcw=true)]
    public class SearchTask : global::Java.Lang.Object, global::Android.OS.IParcelable {

        /// <summary>
        /// Shared JNI member table for the Java class. Every constructor, property, method and
        /// static field access in SearchTask goes through it, so method lookups are cached here
        /// rather than repeated per call.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/search/SearchTask", typeof (SearchTask));

        [global::Android.Runtime.Register ("CREATOR")]
        public static global::Android.OS.IParcelableCreator Creator {
            get {
                // The CREATOR static field is read on every access, not cached. TransferLocalRef
                // hands the returned local reference to the wrapper, which becomes responsible for
                // releasing it.
                return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Handle of the Java class object; `new` hides the inherited member of the same name.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports SearchTask's Java class and managed type to the base class, so that it can tell
        /// an exact SearchTask from a managed subclass when dispatching calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an already existing Java object; no new Java instance is created, and `transfer`
        /// decides who releases the reference.
        /// </summary>
        protected SearchTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='SearchTask']/constructor[@name='SearchTask' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe SearchTask () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this peer, so creating
            // another one would orphan it.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Passing GetType() lets a managed subclass get a matching Java instance. The
                // handle is set before FinishCreateInstance so that the Java constructor runs
                // against an object already bound to this peer.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='SearchTask']/constructor[@name='SearchTask' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
        [global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
        protected unsafe SearchTask (global::Android.OS.Parcel @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                // The one-slot argument array lives on the stack and is valid only for the
                // duration of this constructor call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null Parcel is passed to Java as a zero handle, so the Java constructor
                // receives null.
                __args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
            } finally {
                // Keeps the Parcel wrapper alive until the JNI call has finished using its handle,
                // even if an exception is thrown.
                GC.KeepAlive (@in);
            }
        }

        /// <summary>
        /// Delegate built on first request and reused afterwards, so the marshalling wrapper is
        /// created at most once for the process.
        /// </summary>
        static Delegate cb_getSearchDuration;
#pragma warning disable 0169
        /// <summary>
        /// Named in the getter's Register attribute. The runtime asks for it when it registers
        /// native methods for a managed subclass, so Java calls reach n_GetSearchDuration.
        /// </summary>
        static Delegate GetGetSearchDurationHandler ()
        {
            if (cb_getSearchDuration == null)
                cb_getSearchDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSearchDuration);
            return cb_getSearchDuration;
        }

        /// <summary>
        /// Entry point from Java. It finds the managed peer without taking ownership of the
        /// reference, then reads the virtual property so that a managed override, if any, supplies
        /// the value.
        /// </summary>
        static int n_GetSearchDuration (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Search.SearchTask __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.SearchTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SearchDuration;
        }
#pragma warning restore 0169

        static Delegate cb_setSearchDuration_I;
#pragma warning disable 0169
        static Delegate GetSetSearchDuration_IHandler ()
        {
            if (cb_setSearchDuration_I == null)
                cb_setSearchDuration_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSearchDuration_I);
            return cb_setSearchDuration_I;
        }

        /// <summary>
        /// Java-to-managed setter path; the int arrives unchanged and is assigned through the
        /// virtual property.
        /// </summary>
        static void n_SetSearchDuration_I (IntPtr jnienv, IntPtr native__this, int searchDuration)
        {
            global::Com.Tuya.Sdk.Blelib.Search.SearchTask __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.SearchTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SearchDuration = searchDuration;
        }
#pragma warning restore 0169

        /// <summary>
        /// The getter and setter both call into Java, so no value is stored on the managed side. No
        /// range check is made here: zero, negative or any other int reaches setSearchDuration
        /// exactly as given.
        /// </summary>
        public virtual unsafe int SearchDuration {
            [Register ("getSearchDuration", "()I", "GetGetSearchDurationHandler")] get {
                try {
                    // No arguments are needed, so null is passed in place of an argument array.
                    int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getSearchDuration.()I", this, null);
                    return __rm;
                } finally {
                }
            }
            [Register ("setSearchDuration", "(I)V", "GetSetSearchDuration_IHandler")] set {
                try {
                    // The single int argument is packed into a stack slot that lasts only for this
                    // call.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setSearchDuration.(I)V", this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached once like the duration delegates; used when Java calls getSearchType on a managed
        /// subclass.
        /// </summary>
        static Delegate cb_getSearchType;
#pragma warning disable 0169
        static Delegate GetGetSearchTypeHandler ()
        {
            if (cb_getSearchType == null)
                cb_getSearchType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSearchType);
            return cb_getSearchType;
        }

        static int n_GetSearchType (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Search.SearchTask __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.SearchTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads through the virtual property, so a managed override of SearchType answers the
            // Java call.
            return __this.SearchType;
        }
#pragma warning restore 0169

        static Delegate cb_setSearchType_I;
#pragma warning disable 0169
        static Delegate GetSetSearchType_IHandler ()
        {
            if (cb_setSearchType_I == null)
                cb_setSearchType_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSearchType_I);
            return cb_setSearchType_I;
        }

        static void n_SetSearchType_I (IntPtr jnienv, IntPtr native__this, int searchType)
        {
            global::Com.Tuya.Sdk.Blelib.Search.SearchTask __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.SearchTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The int from Java is assigned without validation; the meaning of each search type
            // value is decided on the Java side.
            __this.SearchType = searchType;
        }
#pragma warning restore 0169

        /// <summary>
        /// Like SearchDuration, this property only forwards to getSearchType and setSearchType on
        /// the Java object.
        /// </summary>
        public virtual unsafe int SearchType {
            [Register ("getSearchType", "()I", "GetGetSearchTypeHandler")] get {
                try {
                    int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getSearchType.()I", this, null);
                    return __rm;
                } finally {
                }
            }
            [Register ("setSearchType", "(I)V", "GetSetSearchType_IHandler")] set {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setSearchType.(I)V", this, __args);
                } finally {
                }
            }
        }

        static Delegate cb_describeContents;
#pragma warning disable 0169
        static Delegate GetDescribeContentsHandler ()
        {
            if (cb_describeContents == null)
                cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
            return cb_describeContents;
        }

        static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Search.SearchTask __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.SearchTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Calls the virtual method so that a managed override can supply the contents
            // description requested by Java.
            return __this.DescribeContents ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='SearchTask']/method[@name='describeContents' and count(parameter)=0]"
        [Register ("describeContents", "()I", "GetDescribeContentsHandler")]
        public virtual unsafe int DescribeContents ()
        {
            try {
                // The result is whatever the Java describeContents returns; nothing is added or
                // checked here.
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
                return __rm;
            } finally {
            }
        }

        static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
        static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
        {
            if (cb_writeToParcel_Landroid_os_Parcel_I == null)
                cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
            return cb_writeToParcel_Landroid_os_Parcel_I;
        }

        /// <summary>
        /// Converts the raw Java arguments to managed types before calling the virtual
        /// WriteToParcel. The destination Parcel is wrapped without taking ownership, since Java
        /// still holds it.
        /// </summary>
        static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
        {
            global::Com.Tuya.Sdk.Blelib.Search.SearchTask __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.SearchTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Parcel dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
            // The int is cast to the flags enum without checking, so bits the enum does not name
            // are kept as they are.
            global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
            __this.WriteToParcel (dest, flags);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='SearchTask']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
        [Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null destination is sent as a zero handle, and the Java method receives null.
                __args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
                // The flags are sent back to Java as their plain int value.
                __args [1] = new JniArgumentValue ((int) flags);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
            } finally {
                // Keeps the Parcel wrapper reachable until the Java call returns.
                GC.KeepAlive (dest);
            }
        }

    }
}

namespace Com.Tuya.Sdk.Blelib.Search.Response {

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.search.response']/interface[@name='BluetoothSearchResponse']"
    [Register ("com/tuya/sdk/blelib/search/response/BluetoothSearchResponse", DoNotGenerateAcw=true)]
    internal class IBluetoothSearchResponseInvoker : global::Java.Lang.Object, global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse {

        /// <summary>
        /// Member table keyed on the interface name; here it is used for the type check and for the
        /// managed type reported to the base class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/search/response/BluetoothSearchResponse", typeof (IBluetoothSearchResponseInvoker));

        /// <summary>
        /// Global reference to the runtime class of this particular Java object, which may be any
        /// implementing class. Method IDs are looked up on it, and Dispose releases it.
        /// </summary>
        IntPtr class_ref;
        /// <summary>
        /// The interface's own class; used only by Validate for the instance-of check.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the object's actual class, not the interface, as the threshold class.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Returns the managed peer for a handle; `transfer` decides whether the caller's reference
        /// is released.
        /// </summary>
        public static global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse> (handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor binds the handle. For an object that does not implement
        /// BluetoothSearchResponse it throws InvalidCastException naming the object's runtime
        /// class, so no wrapper is created around the wrong type.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (
                    string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle),
                        "com.tuya.sdk.blelib.search.response.BluetoothSearchResponse"));
            return handle;
        }

        /// <summary>
        /// The class reference is zeroed after deletion, so a second Dispose does not delete it
        /// again; the base class then releases the object handle itself.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IBluetoothSearchResponseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only in the current JNI
            // frame. It is promoted to a global reference so it outlives the frame, and the local
            // reference is deleted to avoid leaking it.
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Cached at most once per process, like the other callback delegates.
        /// </summary>
        static Delegate cb_onDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_;
#pragma warning disable 0169
        static Delegate GetOnDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_Handler ()
        {
            if (cb_onDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_ == null)
                cb_onDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_);
            return cb_onDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_;
        }

        /// <summary>
        /// Java-to-managed path for a found device. The interface peer and the SearchResult are
        /// both wrapped without taking ownership, and the call goes to the managed implementation's
        /// OnDeviceFounded.
        /// </summary>
        static void n_OnDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Tuya.Sdk.Blelib.Search.SearchResult p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.SearchResult> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnDeviceFounded (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID, filled on first call from this object's class_ref; it is not
        /// static because each instance may hold a different runtime class.
        /// </summary>
        IntPtr id_onDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_;
        public unsafe void OnDeviceFounded (global::Com.Tuya.Sdk.Blelib.Search.SearchResult p0)
        {
            if (id_onDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_ == IntPtr.Zero)
                id_onDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_ = JNIEnv.GetMethodID (class_ref, "onDeviceFounded", "(Lcom/tuya/sdk/blelib/search/SearchResult;)V");
            JValue* __args = stackalloc JValue [1];
            // A null result is passed to Java as null; otherwise the SearchResult's handle is
            // sent.
            __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
            // CallVoidMethod dispatches virtually, so the implementing class's override runs on
            // the Java object.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_, __args);
        }

        static Delegate cb_onSearchCanceled;
#pragma warning disable 0169
        static Delegate GetOnSearchCanceledHandler ()
        {
            if (cb_onSearchCanceled == null)
                cb_onSearchCanceled = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSearchCanceled);
            return cb_onSearchCanceled;
        }

        static void n_OnSearchCanceled (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnSearchCanceled ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Looked up lazily on the first OnSearchCanceled call and reused on later calls on this
        /// instance.
        /// </summary>
        IntPtr id_onSearchCanceled;
        public void OnSearchCanceled ()
        {
            if (id_onSearchCanceled == IntPtr.Zero)
                id_onSearchCanceled = JNIEnv.GetMethodID (class_ref, "onSearchCanceled", "()V");
            // Takes no arguments, so only the object handle and the cached method ID are passed.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSearchCanceled);
        }

        static Delegate cb_onSearchStarted;
#pragma warning disable 0169
        static Delegate GetOnSearchStartedHandler ()
        {
            if (cb_onSearchStarted == null)
                cb_onSearchStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSearchStarted);
            return cb_onSearchStarted;
        }

        static void n_OnSearchStarted (IntPtr jnienv, IntPtr native__this)
        {
            // Routes the Java onSearchStarted callback to the managed implementation.
            global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnSearchStarted ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached per instance from class_ref, following the same pattern as the other callbacks.
        /// </summary>
        IntPtr id_onSearchStarted;
        public void OnSearchStarted ()
        {
            if (id_onSearchStarted == IntPtr.Zero)
                id_onSearchStarted = JNIEnv.GetMethodID (class_ref, "onSearchStarted", "()V");
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSearchStarted);
        }

        static Delegate cb_onSearchStopped;
#pragma warning disable 0169
        static Delegate GetOnSearchStoppedHandler ()
        {
            if (cb_onSearchStopped == null)
                cb_onSearchStopped = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSearchStopped);
            return cb_onSearchStopped;
        }

        static void n_OnSearchStopped (IntPtr jnienv, IntPtr native__this)
        {
            // Routes the Java onSearchStopped callback to the managed implementation; nothing is
            // returned.
            global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnSearchStopped ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Filled on first use. Like the other IDs, it depends on class_ref still being valid, so
        /// it must not be used after Dispose has deleted that reference.
        /// </summary>
        IntPtr id_onSearchStopped;
        public void OnSearchStopped ()
        {
            if (id_onSearchStopped == IntPtr.Zero)
                id_onSearchStopped = JNIEnv.GetMethodID (class_ref, "onSearchStopped", "()V");
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSearchStopped);
        }

    }
}
