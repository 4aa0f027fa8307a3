/*
 * Exposes the Java class org/videolan/libvlc/util/MediaBrowser to managed code through JNI, and
 * lets Java call back into managed subclasses and listeners. Each managed member looks up a Java
 * method ID on first use, caches it, packs its arguments into a stack array of JValue and calls
 * the Java method. The call is virtual for an exact MediaBrowser and nonvirtual for a managed
 * subclass. The static n_ methods and their Get…Handler factories form the reverse path: Java
 * invokes them, and they wrap the raw handles and call the managed virtual member. Listener
 * callbacks take the same two paths through IEventListenerInvoker, and IEventListenerImplementor
 * turns them into EventHandler calls.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Org.Videolan.Libvlc.Util
{
    /// <summary>
    /// Binds this type to the named Java class. DoNotGenerateAcw stops a Java callable wrapper from
    /// being emitted for MediaBrowser itself, because the Java class already exists; only managed
    /// subclasses need their own wrappers.
    /// </summary>
    [Register("org/videolan/libvlc/util/MediaBrowser", DoNotGenerateAcw = true)]
    public class MediaBrowser : Java.Lang.Object
    {
        /// <summary>
        /// Holds the JNI class reference once class_ref has found it. It starts as IntPtr.Zero and
        /// is passed by ref, so the first lookup fills it.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every method-ID lookup and both constructors go through this property. The class is
        /// therefore resolved on first access and reused from java_class_handle afterwards.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("org/videolan/libvlc/util/MediaBrowser", ref java_class_handle);
            }
        }

        /// <summary>
        /// Together with ThresholdType, this chooses the dispatch mode in each call below. It names
        /// the Java class whose implementation must run when a managed subclass calls down into the
        /// base.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return class_ref;
            }
        }

        /// <summary>
        /// Each call compares this with GetType(). If they are equal, the object is an exact
        /// MediaBrowser and a plain virtual JNI call is used; a subclass type sends the call
        /// nonvirtually to ThresholdClass instead.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get
            {
                return typeof(MediaBrowser);
            }
        }

        /// <summary>
        /// Used when a Java instance already exists and needs a managed wrapper, such as objects
        /// passed in by Java. The transfer value tells the base whether it takes over the given
        /// reference or must make its own.
        /// </summary>
        protected MediaBrowser(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        /// <summary>
        /// Each operation has a pair of static caches. The cb_ delegate is built once by its
        /// Get…Handler for Java-to-managed calls, and the id_ method ID is found on the first
        /// managed-to-Java call; null or IntPtr.Zero means the cache is still empty.
        /// </summary>
        static Delegate cb_getMediaCount;
        static IntPtr id_getMediaCount;

        static Delegate cb_browse_Landroid_net_Uri_I;
        static IntPtr id_browse_Landroid_net_Uri_I;

        static Delegate cb_browse_Ljava_lang_String_I;
        static IntPtr id_browse_Ljava_lang_String_I;

        static Delegate cb_browse_Lorg_videolan_libvlc_Media_I;
        static IntPtr id_browse_Lorg_videolan_libvlc_Media_I;

        static Delegate cb_changeEventListener_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_;
        static IntPtr id_changeEventListener_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_;

        static Delegate cb_discoverNetworkShares;
        static IntPtr id_discoverNetworkShares;

        static Delegate cb_discoverNetworkShares_Ljava_lang_String_;
        static IntPtr id_discoverNetworkShares_Ljava_lang_String_;

        static Delegate cb_getMediaAt_I;
        static IntPtr id_getMediaAt_I;

        static Delegate cb_release;
        static IntPtr id_release;

        static Delegate cb_setIgnoreFileTypes_Ljava_lang_String_;
        static IntPtr id_setIgnoreFileTypes_Ljava_lang_String_;
        /// <summary>
        /// Method ID of the two-argument Java constructor, looked up only on the path that creates
        /// an exact MediaBrowser.
        /// </summary>
        static IntPtr id_ctor_Lorg_videolan_libvlc_LibVLC_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_;
        [Register(".ctor", "(Lorg/videolan/libvlc/LibVLC;Lorg/videolan/libvlc/util/MediaBrowser$EventListener;)V", "")]
        public unsafe MediaBrowser(LibVLCLibVLC p0, IEventListener p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java peer is already bound to this object. Creating another
            // Java instance would leave two peers, so the constructor does nothing.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // The arguments live on the stack only while this constructor runs, which is long
                // enough because both create calls finish before it returns. Each JValue carries
                // the Java handle of its wrapper, not the managed object.
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);

                // A managed subclass needs an instance of its own Java wrapper class rather than
                // of the bound Java class, so that Java-side overrides route back to managed code.
                // The constructor is found by signature on that type.
                if (GetType() != typeof(MediaBrowser))
                {
                    SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "(Lorg/videolan/libvlc/LibVLC;Lorg/videolan/libvlc/util/MediaBrowser$EventListener;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    // Creation is split into two steps. The start call allocates the object, and
                    // SetHandle binds it before the finish call runs the Java constructor, so a
                    // callback made from inside that constructor already finds this managed
                    // object.
                    JNIEnv.FinishCreateInstance(Handle, "(Lorg/videolan/libvlc/LibVLC;Lorg/videolan/libvlc/util/MediaBrowser$EventListener;)V", __args);
                    return;
                }

                // This constructor ID is cached only for the exact-type path. The subclass path
                // resolves against a different class, so it cannot share the ID.
                if (id_ctor_Lorg_videolan_libvlc_LibVLC_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_ == IntPtr.Zero)
                    id_ctor_Lorg_videolan_libvlc_LibVLC_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Lorg/videolan/libvlc/LibVLC;Lorg/videolan/libvlc/util/MediaBrowser$EventListener;)V");
                SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor_Lorg_videolan_libvlc_LibVLC_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_, __args),
                    JniHandleOwnership.TransferLocalRef);
                // Uses the same two-step creation as the subclass branch, but against class_ref
                // with the cached ID. TransferLocalRef lets the wrapper take over the local
                // reference returned by the start call.
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lorg_videolan_libvlc_LibVLC_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Constructor ID for the three-argument overload, which adds an Android.OS.Handler as the
        /// last Java argument. The body mirrors the two-argument constructor step by step.
        /// </summary>
        static IntPtr id_ctor_Lorg_videolan_libvlc_LibVLC_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_Landroid_os_Handler_;
        [Register(".ctor", "(Lorg/videolan/libvlc/LibVLC;Lorg/videolan/libvlc/util/MediaBrowser$EventListener;Landroid/os/Handler;)V", "")]
        public unsafe MediaBrowser(LibVLCLibVLC p0, IEventListener p1, Android.OS.Handler p2) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JValue* __args = stackalloc JValue[3];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);
                __args[2] = new JValue(p2);

                // Same subclass split as in the two-argument constructor, with the third JValue
                // carrying the Handler's Java reference.
                if (GetType() != typeof(MediaBrowser))
                {
                    SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "(Lorg/videolan/libvlc/LibVLC;Lorg/videolan/libvlc/util/MediaBrowser$EventListener;Landroid/os/Handler;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "(Lorg/videolan/libvlc/LibVLC;Lorg/videolan/libvlc/util/MediaBrowser$EventListener;Landroid/os/Handler;)V", __args);
                    return;
                }

                if (id_ctor_Lorg_videolan_libvlc_LibVLC_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_Landroid_os_Handler_ == IntPtr.Zero)
                    id_ctor_Lorg_videolan_libvlc_LibVLC_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_Landroid_os_Handler_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Lorg/videolan/libvlc/LibVLC;Lorg/videolan/libvlc/util/MediaBrowser$EventListener;Landroid/os/Handler;)V");
                SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor_Lorg_videolan_libvlc_LibVLC_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_Landroid_os_Handler_, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lorg_videolan_libvlc_LibVLC_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_Landroid_os_Handler_, __args);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/package[@name='org.videolan.libvlc.util']/class[@name='MediaBrowser']/method[@name='getMediaCount' and count(parameter)=0]"
        public virtual unsafe int MediaCount
        {
            // The handler name in this attribute points at GetGetMediaCountHandler. The runtime
            // uses it when a managed subclass overrides this getter and Java must reach that
            // override.
            [Register("getMediaCount", "()I", "GetGetMediaCountHandler")]
            get
            {
                // Looked up once against class_ref and reused by every later exact-type call.
                if (id_getMediaCount == IntPtr.Zero)
                    id_getMediaCount = JNIEnv.GetMethodID(class_ref, "getMediaCount", "()I");
                try
                {

                    // For example, on a plain MediaBrowser GetType() equals ThresholdType, so the
                    // cached ID is called virtually. Suppose a subclass overrides MediaCount and
                    // calls base.MediaCount. A virtual call would reach its Java override, which
                    // re-enters n_GetMediaCount and the override again without end. The nonvirtual
                    // call runs the Java base method instead, but it looks up the method ID on
                    // every call.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_getMediaCount);
                    else
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getMediaCount", "()I"));
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Creates the delegate on the first call and returns the same one afterwards. Keeping it
        /// in a static field also keeps it from being collected while Java holds the native entry
        /// point built from it.
        /// </summary>
        static Delegate GetGetMediaCountHandler()
        {
            if (cb_getMediaCount == null)
                cb_getMediaCount = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetMediaCount);
            return cb_getMediaCount;
        }

        /// <summary>
        /// Entry point from Java into a managed override. It resolves the managed object for the
        /// Java this with DoNotTransfer, because the JNI reference belongs to the calling frame,
        /// then reads the virtual property so the override's value goes back to Java.
        /// </summary>
        static int n_GetMediaCount(IntPtr jnienv, IntPtr native__this)
        {
            MediaBrowser __this = GetObject<MediaBrowser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MediaCount;
        }

        // Metadata.xml XPath method reference: path="/package[@name='org.videolan.libvlc.util']/class[@name='MediaBrowser']/method[@name='browse' and count(parameter)=2 and parameter[1][@type='android.net.Uri'] and parameter[2][@type='int']]"
        [Register("browse", "(Landroid/net/Uri;I)V", "GetBrowse_Landroid_net_Uri_IHandler")]
        public virtual unsafe void Browse(Android.Net.Uri p0, int p1)
        {
            // Uses the same once-only lookup as getMediaCount. This overload is told apart from
            // the other Browse overloads only by its JNI signature.
            if (id_browse_Landroid_net_Uri_I == IntPtr.Zero)
                id_browse_Landroid_net_Uri_I = JNIEnv.GetMethodID(class_ref, "browse", "(Landroid/net/Uri;I)V");
            try
            {
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);

                // Same exact-type versus subclass dispatch as MediaCount.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_browse_Landroid_net_Uri_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "browse", "(Landroid/net/Uri;I)V"), __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached delegate for Java calls into an overriding Browse(Uri). Its Action shape matches
        /// the JNI environment, this, the Uri handle and the int.
        /// </summary>
        static Delegate GetBrowse_Landroid_net_Uri_IHandler()
        {
            if (cb_browse_Landroid_net_Uri_I == null)
                cb_browse_Landroid_net_Uri_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>)n_Browse_Landroid_net_Uri_I);
            return cb_browse_Landroid_net_Uri_I;
        }

        static void n_Browse_Landroid_net_Uri_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            MediaBrowser __this = GetObject<MediaBrowser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Uri handle is only borrowed from Java for this call, hence DoNotTransfer; the
            // virtual managed Browse then runs.
            Android.Net.Uri p0 = GetObject<Android.Net.Uri>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Browse(p0, p1);
        }

        // Metadata.xml XPath method reference: path="/package[@name='org.videolan.libvlc.util']/class[@name='MediaBrowser']/method[@name='browse' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
        [Register("browse", "(Ljava/lang/String;I)V", "GetBrowse_Ljava_lang_String_IHandler")]
        public virtual unsafe void Browse(string p0, int p1)
        {
            if (id_browse_Ljava_lang_String_I == IntPtr.Zero)
                id_browse_Ljava_lang_String_I = JNIEnv.GetMethodID(class_ref, "browse", "(Ljava/lang/String;I)V");
            // The managed string is copied into a new Java string before the try, so the finally
            // always has a reference to release.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(native_p0);
                __args[1] = new JValue(p1);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_browse_Ljava_lang_String_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "browse", "(Ljava/lang/String;I)V"), __args);
            }
            finally
            {
                // Frees the temporary Java string even when the Java call throws. Otherwise each
                // call would leave a local reference behind in the current JNI frame.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        static Delegate GetBrowse_Ljava_lang_String_IHandler()
        {
            if (cb_browse_Ljava_lang_String_I == null)
                cb_browse_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>)n_Browse_Ljava_lang_String_I);
            return cb_browse_Ljava_lang_String_I;
        }

        static void n_Browse_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            MediaBrowser __this = GetObject<MediaBrowser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Java strings arrive as raw handles and are copied into managed strings. The
            // reference stays owned by the caller's frame, so it is not deleted here.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Browse(p0, p1);
        }

        // Metadata.xml XPath method reference: path="/package[@name='org.videolan.libvlc.util']/class[@name='MediaBrowser']/method[@name='browse' and count(parameter)=2 and parameter[1][@type='org.videolan.libvlc.Media'] and parameter[2][@type='int']]"
        [Register("browse", "(Lorg/videolan/libvlc/Media;I)V", "GetBrowse_Lorg_videolan_libvlc_Media_IHandler")]
        public virtual unsafe void Browse(MediaLibVLC p0, int p1)
        {
            // This overload takes an existing Media wrapper. Unlike the string overload, it
            // creates no temporary reference to free, because the wrapper's own handle is passed.
            if (id_browse_Lorg_videolan_libvlc_Media_I == IntPtr.Zero)
                id_browse_Lorg_videolan_libvlc_Media_I = JNIEnv.GetMethodID(class_ref, "browse", "(Lorg/videolan/libvlc/Media;I)V");
            try
            {
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_browse_Lorg_videolan_libvlc_Media_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "browse", "(Lorg/videolan/libvlc/Media;I)V"), __args);
            }
            finally
            {
            }
        }

        static Delegate GetBrowse_Lorg_videolan_libvlc_Media_IHandler()
        {
            if (cb_browse_Lorg_videolan_libvlc_Media_I == null)
                cb_browse_Lorg_videolan_libvlc_Media_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>)n_Browse_Lorg_videolan_libvlc_Media_I);
            return cb_browse_Lorg_videolan_libvlc_Media_I;
        }

        static void n_Browse_Lorg_videolan_libvlc_Media_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            MediaBrowser __this = GetObject<MediaBrowser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Media handle is borrowed from the caller's JNI frame, so the managed wrapper is
            // built without taking ownership.
            MediaLibVLC p0 = GetObject<MediaLibVLC>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Browse(p0, p1);
        }

        // Metadata.xml XPath method reference: path="/package[@name='org.videolan.libvlc.util']/class[@name='MediaBrowser']/method[@name='changeEventListener' and count(parameter)=1 and parameter[1][@type='org.videolan.libvlc.util.MediaBrowser.EventListener']]"
        [Register("changeEventListener", "(Lorg/videolan/libvlc/util/MediaBrowser$EventListener;)V", "GetChangeEventListener_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_Handler")]
        public virtual unsafe void ChangeEventListener(IEventListener p0)
        {
            // Passes the listener's Java handle to changeEventListener. A managed listener
            // supplies that handle through the IJavaObject part of the IEventListener contract.
            if (id_changeEventListener_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_ == IntPtr.Zero)
                id_changeEventListener_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_ = JNIEnv.GetMethodID(class_ref, "changeEventListener", "(Lorg/videolan/libvlc/util/MediaBrowser$EventListener;)V");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_changeEventListener_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "changeEventListener", "(Lorg/videolan/libvlc/util/MediaBrowser$EventListener;)V"), __args);
            }
            finally
            {
            }
        }

        static Delegate GetChangeEventListener_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_Handler()
        {
            if (cb_changeEventListener_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_ == null)
                cb_changeEventListener_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ChangeEventListener_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_);
            return cb_changeEventListener_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_;
        }

        static void n_ChangeEventListener_Lorg_videolan_libvlc_util_MediaBrowser_EventListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MediaBrowser __this = GetObject<MediaBrowser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetObject on the interface type resolves the handle to an existing managed
            // implementation or to a wrapper such as IEventListenerInvoker, which is named in the
            // interface's Register attribute.
            IEventListener p0 = GetObject<IEventListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ChangeEventListener(p0);
        }

        // Metadata.xml XPath method reference: path="/package[@name='org.videolan.libvlc.util']/class[@name='MediaBrowser']/method[@name='discoverNetworkShares' and count(parameter)=0]"
        [Register("discoverNetworkShares", "()V", "GetDiscoverNetworkSharesHandler")]
        public virtual unsafe void DiscoverNetworkShares()
        {
            // Both discoverNetworkShares overloads share a name but differ in signature, so each
            // has its own cached ID.
            if (id_discoverNetworkShares == IntPtr.Zero)
                id_discoverNetworkShares = JNIEnv.GetMethodID(class_ref, "discoverNetworkShares", "()V");
            try
            {

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_discoverNetworkShares);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "discoverNetworkShares", "()V"));
            }
            finally
            {
            }
        }

        static Delegate GetDiscoverNetworkSharesHandler()
        {
            if (cb_discoverNetworkShares == null)
                cb_discoverNetworkShares = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_DiscoverNetworkShares);
            return cb_discoverNetworkShares;
        }

        static void n_DiscoverNetworkShares(IntPtr jnienv, IntPtr native__this)
        {
            MediaBrowser __this = GetObject<MediaBrowser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Calls the virtual managed method so that a subclass override runs when Java invokes
            // discoverNetworkShares.
            __this.DiscoverNetworkShares();
        }

        // Metadata.xml XPath method reference: path="/package[@name='org.videolan.libvlc.util']/class[@name='MediaBrowser']/method[@name='discoverNetworkShares' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("discoverNetworkShares", "(Ljava/lang/String;)V", "GetDiscoverNetworkShares_Ljava_lang_String_Handler")]
        public virtual unsafe void DiscoverNetworkShares(string p0)
        {
            if (id_discoverNetworkShares_Ljava_lang_String_ == IntPtr.Zero)
                id_discoverNetworkShares_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "discoverNetworkShares", "(Ljava/lang/String;)V");
            // Same temporary Java string pattern as Browse(string): the string is created before
            // the try and released in the finally.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_discoverNetworkShares_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "discoverNetworkShares", "(Ljava/lang/String;)V"), __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        static Delegate GetDiscoverNetworkShares_Ljava_lang_String_Handler()
        {
            if (cb_discoverNetworkShares_Ljava_lang_String_ == null)
                cb_discoverNetworkShares_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_DiscoverNetworkShares_Ljava_lang_String_);
            return cb_discoverNetworkShares_Ljava_lang_String_;
        }

        static void n_DiscoverNetworkShares_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MediaBrowser __this = GetObject<MediaBrowser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string argument into a managed string before calling the managed
            // override.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DiscoverNetworkShares(p0);
        }

        // Metadata.xml XPath method reference: path="/package[@name='org.videolan.libvlc.util']/class[@name='MediaBrowser']/method[@name='getMediaAt' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("getMediaAt", "(I)Lorg/videolan/libvlc/Media;", "GetGetMediaAt_IHandler")]
        public virtual unsafe MediaLibVLC GetMediaAt(int p0)
        {
            // Cached on first use. The return type in the signature must match the Java method
            // exactly, or the lookup fails.
            if (id_getMediaAt_I == IntPtr.Zero)
                id_getMediaAt_I = JNIEnv.GetMethodID(class_ref, "getMediaAt", "(I)Lorg/videolan/libvlc/Media;");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);

                // The Java method returns a new local reference. TransferLocalRef gives ownership
                // of it to the returned MediaLibVLC wrapper, so the caller has no JNI reference to
                // release.
                if (GetType() == ThresholdType)
                    return GetObject<MediaLibVLC>(JNIEnv.CallObjectMethod(Handle, id_getMediaAt_I, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return GetObject<MediaLibVLC>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getMediaAt", "(I)Lorg/videolan/libvlc/Media;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        static Delegate GetGetMediaAt_IHandler()
        {
            if (cb_getMediaAt_I == null)
                cb_getMediaAt_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_GetMediaAt_I);
            return cb_getMediaAt_I;
        }

        static IntPtr n_GetMediaAt_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            MediaBrowser __this = GetObject<MediaBrowser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Turns the managed result back into a local JNI reference, which Java receives as the
            // method's return value.
            return JNIEnv.ToLocalJniHandle(__this.GetMediaAt(p0));
        }

        // Metadata.xml XPath method reference: path="/package[@name='org.videolan.libvlc.util']/class[@name='MediaBrowser']/method[@name='release' and count(parameter)=0]"
        [Register("release", "()V", "GetReleaseHandler")]
        public virtual unsafe void Release()
        {
            if (id_release == IntPtr.Zero)
                id_release = JNIEnv.GetMethodID(class_ref, "release", "()V");
            try
            {

                // Calls the Java release method only. The managed wrapper and its handle stay in
                // place afterwards, because nothing here disposes them.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_release);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "release", "()V"));
            }
            finally
            {
            }
        }

        static Delegate GetReleaseHandler()
        {
            if (cb_release == null)
                cb_release = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Release);
            return cb_release;
        }

        static void n_Release(IntPtr jnienv, IntPtr native__this)
        {
            MediaBrowser __this = GetObject<MediaBrowser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Routes a Java release call to the managed virtual Release, so that a subclass
            // override runs.
            __this.Release();
        }

        // Metadata.xml XPath method reference: path="/package[@name='org.videolan.libvlc.util']/class[@name='MediaBrowser']/method[@name='setIgnoreFileTypes' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("setIgnoreFileTypes", "(Ljava/lang/String;)V", "GetSetIgnoreFileTypes_Ljava_lang_String_Handler")]
        public virtual unsafe void SetIgnoreFileTypes(string p0)
        {
            if (id_setIgnoreFileTypes_Ljava_lang_String_ == IntPtr.Zero)
                id_setIgnoreFileTypes_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setIgnoreFileTypes", "(Ljava/lang/String;)V");
            // Same temporary Java string pattern as the other string-taking methods.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setIgnoreFileTypes_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setIgnoreFileTypes", "(Ljava/lang/String;)V"), __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        static Delegate GetSetIgnoreFileTypes_Ljava_lang_String_Handler()
        {
            if (cb_setIgnoreFileTypes_Ljava_lang_String_ == null)
                cb_setIgnoreFileTypes_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetIgnoreFileTypes_Ljava_lang_String_);
            return cb_setIgnoreFileTypes_Ljava_lang_String_;
        }

        static void n_SetIgnoreFileTypes_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MediaBrowser __this = GetObject<MediaBrowser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java string argument is copied into a managed string before it reaches the
            // override.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetIgnoreFileTypes(p0);
        }

        /// <summary>
        /// Managed view of a Java object that implements MediaBrowser$EventListener. Each interface
        /// method becomes a JNI call on that Java object.
        /// </summary>
        [global::Android.Runtime.Register("org/videolan/libvlc/util/MediaBrowser$EventListener", DoNotGenerateAcw = true)]
        internal class IEventListenerInvoker : global::Java.Lang.Object, global::Org.Videolan.Libvlc.Util.MediaBrowser.IEventListener
        {

            /// <summary>
            /// Global reference to the concrete Java class of the wrapped object. It is created per
            /// instance in the constructor and released in Dispose, and the method IDs below are
            /// resolved against it.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Interface class used only by Validate. It is looked up once when this type is
            /// initialized and is never released.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass("org/videolan/libvlc/util/MediaBrowser$EventListener");

            /// <summary>
            /// Reports the object's own class rather than the interface, matching the per-instance
            /// class_ref.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return typeof(IEventListenerInvoker); }
            }

            /// <summary>
            /// Hides the base GetObject so that callers get an IEventListener directly; the lookup
            /// itself is passed through unchanged.
            /// </summary>
            public static new global::Org.Videolan.Libvlc.Util.MediaBrowser.IEventListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.Util.MediaBrowser.IEventListener>(handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor stores the handle, so an object of the wrong type
            /// is rejected before any wrapper exists. The exception message names both the actual
            /// Java class and the expected interface.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance(handle), "org.videolan.libvlc.util.MediaBrowser.EventListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference before the base releases the object handle.
            /// Zeroing the field keeps a second Dispose from deleting the same reference twice.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            public IEventListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // GetObjectClass returns a local reference. It is promoted to a global reference
                // so it outlives this call, and then the local copy is freed.
                IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            static Delegate cb_onBrowseEnd;
            /// <summary>
            /// The delegate is static and shared, but the method ID is per instance because it is
            /// resolved against each instance's own class_ref. The two callbacks below split their
            /// caches the same way.
            /// </summary>
            IntPtr id_onBrowseEnd;
            /// <summary>
            /// The interface's Register attribute names this factory. It is used when a managed
            /// class implementing IEventListener must receive onBrowseEnd calls from Java.
            /// </summary>
            static Delegate GetOnBrowseEndHandler()
            {
                if (cb_onBrowseEnd == null)
                    cb_onBrowseEnd = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnBrowseEnd);
                return cb_onBrowseEnd;
            }

            static void n_OnBrowseEnd(IntPtr jnienv, IntPtr native__this)
            {
                // Finds the managed IEventListener for the Java this and calls its OnBrowseEnd, so
                // the managed implementation's code runs.
                global::Org.Videolan.Libvlc.Util.MediaBrowser.IEventListener __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.Util.MediaBrowser.IEventListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnBrowseEnd();
            }

            public void OnBrowseEnd()
            {
                // Managed-to-Java direction: calls onBrowseEnd on the wrapped Java listener,
                // looking up the ID only on first use.
                if (id_onBrowseEnd == IntPtr.Zero)
                    id_onBrowseEnd = JNIEnv.GetMethodID(class_ref, "onBrowseEnd", "()V");
                JNIEnv.CallVoidMethod(Handle, id_onBrowseEnd);
            }

            static Delegate cb_onMediaAdded_ILorg_videolan_libvlc_Media_;
            IntPtr id_onMediaAdded_ILorg_videolan_libvlc_Media_;
            static Delegate GetOnMediaAdded_ILorg_videolan_libvlc_Media_Handler()
            {
                if (cb_onMediaAdded_ILorg_videolan_libvlc_Media_ == null)
                    cb_onMediaAdded_ILorg_videolan_libvlc_Media_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, IntPtr>)n_OnMediaAdded_ILorg_videolan_libvlc_Media_);
                return cb_onMediaAdded_ILorg_videolan_libvlc_Media_;
            }

            static void n_OnMediaAdded_ILorg_videolan_libvlc_Media_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
            {
                global::Org.Videolan.Libvlc.Util.MediaBrowser.IEventListener __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.Util.MediaBrowser.IEventListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The Media argument is borrowed from the caller's JNI frame, hence DoNotTransfer;
                // the int is passed unchanged.
                global::Org.Videolan.Libvlc.MediaLibVLC p1 = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC>(native_p1, JniHandleOwnership.DoNotTransfer);
                __this.OnMediaAdded(p0, p1);
            }

            public unsafe void OnMediaAdded(int p0, global::Org.Videolan.Libvlc.MediaLibVLC p1)
            {
                if (id_onMediaAdded_ILorg_videolan_libvlc_Media_ == IntPtr.Zero)
                    id_onMediaAdded_ILorg_videolan_libvlc_Media_ = JNIEnv.GetMethodID(class_ref, "onMediaAdded", "(ILorg/videolan/libvlc/Media;)V");
                // Packs the int and the Media's Java handle, then calls onMediaAdded on the
                // wrapped object. Each instance pays for one method lookup, on its first call.
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);
                JNIEnv.CallVoidMethod(Handle, id_onMediaAdded_ILorg_videolan_libvlc_Media_, __args);
            }

            static Delegate cb_onMediaRemoved_ILorg_videolan_libvlc_Media_;
            /// <summary>
            /// Mirrors the onMediaAdded caches for onMediaRemoved, which has the same (int, Media)
            /// signature.
            /// </summary>
            IntPtr id_onMediaRemoved_ILorg_videolan_libvlc_Media_;
            static Delegate GetOnMediaRemoved_ILorg_videolan_libvlc_Media_Handler()
            {
                if (cb_onMediaRemoved_ILorg_videolan_libvlc_Media_ == null)
                    cb_onMediaRemoved_ILorg_videolan_libvlc_Media_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, IntPtr>)n_OnMediaRemoved_ILorg_videolan_libvlc_Media_);
                return cb_onMediaRemoved_ILorg_videolan_libvlc_Media_;
            }

            static void n_OnMediaRemoved_ILorg_videolan_libvlc_Media_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
            {
                global::Org.Videolan.Libvlc.Util.MediaBrowser.IEventListener __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.Util.MediaBrowser.IEventListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Wraps the borrowed Media handle without taking ownership, as in the onMediaAdded
                // path.
                global::Org.Videolan.Libvlc.MediaLibVLC p1 = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC>(native_p1, JniHandleOwnership.DoNotTransfer);
                __this.OnMediaRemoved(p0, p1);
            }

            public unsafe void OnMediaRemoved(int p0, global::Org.Videolan.Libvlc.MediaLibVLC p1)
            {
                if (id_onMediaRemoved_ILorg_videolan_libvlc_Media_ == IntPtr.Zero)
                    id_onMediaRemoved_ILorg_videolan_libvlc_Media_ = JNIEnv.GetMethodID(class_ref, "onMediaRemoved", "(ILorg/videolan/libvlc/Media;)V");
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);
                // Calls onMediaRemoved on the wrapped Java listener with the packed int and Media
                // handle.
                JNIEnv.CallVoidMethod(Handle, id_onMediaRemoved_ILorg_videolan_libvlc_Media_, __args);
            }

        }

        /// <summary>
        /// Carries onMediaAdded's two arguments, which are fixed at construction and read through
        /// P0 and P1. The implementor below builds a new one for each callback.
        /// </summary>
        public class MediaAddedEventArgs : global::System.EventArgs
        {

            public MediaAddedEventArgs(int p0, MediaLibVLC p1)
            {
                this.p0 = p0;
                this.p1 = p1;
            }
            int p0;
            public int P0
            {
                get
                {
                    return p0;
                }
            }
            MediaLibVLC p1;
            public MediaLibVLC P1
            {
                get
                {
                    return p1;
                }
            }
        }


        /// <summary>
        /// Same shape as MediaAddedEventArgs but for onMediaRemoved, so handlers can tell the two
        /// callbacks apart by type.
        /// </summary>
        public class MediaRemovedEventArgs : global::System.EventArgs
        {

            public MediaRemovedEventArgs(int p0, MediaLibVLC p1)
            {
                this.p0 = p0;
                this.p1 = p1;
            }
            int p0;
            public int P0
            {
                get
                {
                    return p0;
                }
            }
            MediaLibVLC p1;
            public MediaLibVLC P1
            {
                get
                {
                    return p1;
                }
            }
        }




        // Metadata.xml XPath interface reference: path="/package[@name='org.videolan.libvlc.util']/class[@name='MediaBrowser']/interface[@name='MediaBrowser.EventListener']"
        [Register("org/videolan/libvlc/util/MediaBrowser$EventListener", "", "Org.Videolan.Libvlc.Util.MediaBrowser/IEventListenerInvoker")]
        public interface IEventListener : IJavaObject, IDisposable
        {

            /// <summary>
            /// The third Register value names the Get…Handler on IEventListenerInvoker and its
            /// assembly. That factory supplies the Java-to-managed delegate for any managed
            /// implementer of this method.
            /// </summary>
            [Register("onBrowseEnd", "()V", "GetOnBrowseEndHandler:Org.Videolan.Libvlc.Util.MediaBrowser/IEventListenerInvoker, VlcXamarin")]
            void OnBrowseEnd();

            /// <summary>
            /// Receives the int first and the Media second, matching the JNI signature
            /// (ILorg/videolan/libvlc/Media;)V.
            /// </summary>
            [Register("onMediaAdded", "(ILorg/videolan/libvlc/Media;)V", "GetOnMediaAdded_ILorg_videolan_libvlc_Media_Handler:Org.Videolan.Libvlc.Util.MediaBrowser/IEventListenerInvoker, VlcXamarin")]
            void OnMediaAdded(int p0, Org.Videolan.Libvlc.MediaLibVLC p1);

            /// <summary>
            /// Uses the same argument order and signature as onMediaAdded, differing only in the
            /// Java method name and handler factory.
            /// </summary>
            [Register("onMediaRemoved", "(ILorg/videolan/libvlc/Media;)V", "GetOnMediaRemoved_ILorg_videolan_libvlc_Media_Handler:Org.Videolan.Libvlc.Util.MediaBrowser/IEventListenerInvoker, VlcXamarin")]
            void OnMediaRemoved(int p0, Org.Videolan.Libvlc.MediaLibVLC p1);

        }

        /// <summary>
        /// Managed listener backed by the Java peer class named in this attribute. It turns each
        /// Java callback into a call on one of three public EventHandler fields, passing the sender
        /// captured at construction.
        /// </summary>
        [global::Android.Runtime.Register("mono/org/videolan/libvlc/util/MediaBrowser_EventListenerImplementor")]
        internal sealed class IEventListenerImplementor : global::Java.Lang.Object, IEventListener
        {

            /// <summary>
            /// Object reported as the sender to every handler. It is stored after the Java instance
            /// exists.
            /// </summary>
            object sender;

            /// <summary>
            /// The Java instance is created by class name in the base-constructor call with
            /// TransferLocalRef, so the wrapper owns its reference from the start.
            /// </summary>
            public IEventListenerImplementor(object sender)
                : base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/org/videolan/libvlc/util/MediaBrowser_EventListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {

                // Runs the Java no-argument constructor only after the base constructor has bound
                // the handle. This is the same two-step creation as the MediaBrowser constructors.
                global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                this.sender = sender;
            }

            public System.EventHandler OnBrowseEndHandler;
            public void OnBrowseEnd()
            {
                // Reading the field into a local first means a handler cleared by another thread
                // between the null check and the call cannot be invoked as null. With no handler,
                // the callback is dropped without effect.
                EventHandler handler = this.OnBrowseEndHandler;
                if (handler != null)
                    handler(this.sender, new EventArgs());
            }

            public System.EventHandler<MediaBrowser.MediaAddedEventArgs> OnMediaAddedHandler;
            public void OnMediaAdded(int p0, global::Org.Videolan.Libvlc.MediaLibVLC p1)
            {
                // Same local-copy pattern as OnBrowseEnd. Each callback allocates new event args
                // holding the int and the Media as Java passed them.
                EventHandler<MediaBrowser.MediaAddedEventArgs> handler = this.OnMediaAddedHandler;
                if (handler != null)
                    handler(this.sender, new MediaBrowser.MediaAddedEventArgs(p0, p1));
            }

            public System.EventHandler<MediaBrowser.MediaRemovedEventArgs> OnMediaRemovedHandler;
            public void OnMediaRemoved(int p0, global::Org.Videolan.Libvlc.MediaLibVLC p1)
            {
                // Same pattern as OnMediaAdded, but it builds MediaRemovedEventArgs so handlers
                // receive the removal type.
                EventHandler<MediaBrowser.MediaRemovedEventArgs> handler = this.OnMediaRemovedHandler;
                if (handler != null)
                    handler(this.sender, new MediaBrowser.MediaRemovedEventArgs(p0, p1));
            }

            /// <summary>
            /// Returns true only when all three handler fields are null, so a caller can tell this
            /// listener has nothing left to forward. A null argument throws NullReferenceException,
            /// because value is dereferenced without a check.
            /// </summary>
            internal static bool __IsEmpty(IEventListenerImplementor value)
            {
                return
                    value.OnBrowseEndHandler == null &&
                    value.OnMediaAddedHandler == null &&
                    value.OnMediaRemovedHandler == null;
            }
        }

        // Metadata.xml XPath class reference: path="/package[@name='org.videolan.libvlc.util']/class[@name='MediaBrowser.Flag']"
        [Register("org/videolan/libvlc/util/MediaBrowser$Flag", DoNotGenerateAcw = true)]
        public class Flag : Java.Lang.Object
        {
            // Metadata.xml XPath field reference: path="/package[@name='org.videolan.libvlc.util']/class[@name='MediaBrowser.Flag']/field[@name='Interact']"
            [Register("Interact")]
            public const int Interact = 1;

            // Metadata.xml XPath field reference: path="/package[@name='org.videolan.libvlc.util']/class[@name='MediaBrowser.Flag']/field[@name='NoSlavesAutodetect']"
            [Register("NoSlavesAutodetect")]
            public const int NoSlavesAutodetect = 2;

            // Metadata.xml XPath field reference: path="/package[@name='org.videolan.libvlc.util']/class[@name='MediaBrowser.Flag']/field[@name='ShowHiddenFiles']"
            [Register("ShowHiddenFiles")]
            public const int ShowHiddenFiles = 4;

            /// <summary>
            /// The constants above are compile-time ints that are copied into callers, so no JNI
            /// lookup happens for them. Each is a distinct bit, so 1 | 4 gives 5 and both bits stay
            /// recoverable. This field caches the Flag class in the same way as the outer class's
            /// handle.
            /// </summary>
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref
            {
                get
                {
                    return JNIEnv.FindClass("org/videolan/libvlc/util/MediaBrowser$Flag", ref java_class_handle);
                }
            }

            protected override IntPtr ThresholdClass
            {
                get
                {
                    return class_ref;
                }
            }

            protected override global::System.Type ThresholdType
            {
                get
                {
                    return typeof(Flag);
                }
            }

            /// <summary>
            /// Wraps an existing Java Flag object; it plays the same role as the protected
            /// MediaBrowser constructor.
            /// </summary>
            protected Flag(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {

            }

            /// <summary>
            /// Cached ID of Flag's no-argument Java constructor, used only when an exact Flag is
            /// created.
            /// </summary>
            static IntPtr id_ctor;
            [Register(".ctor", "()V", "")]
            public Flag() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                try
                {

                    // Same already-bound check and exact-type versus subclass split as the
                    // MediaBrowser constructors. With no arguments, no JValue array is needed.
                    if (GetType() != typeof(Flag))
                    {
                        SetHandle(
                            JNIEnv.StartCreateInstance(GetType(), "()V"),
                            JniHandleOwnership.TransferLocalRef);
                        JNIEnv.FinishCreateInstance(Handle, "()V");
                        return;
                    }

                    if (id_ctor == IntPtr.Zero)
                        id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                    SetHandle(
                        JNIEnv.StartCreateInstance(class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                    // Two-step creation against class_ref: the object is allocated and its handle
                    // bound first, then the Java constructor runs with the cached ID.
                    JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
                }
                finally
                {
                }
            }

        }
    }
}
