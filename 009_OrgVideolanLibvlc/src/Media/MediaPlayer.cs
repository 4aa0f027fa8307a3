/*
 * Binds the setters of the Java class org.videolan.libvlc.media.MediaPlayer to managed code
 * through JNI, in both directions. Calls from managed code go to Java through each public setter.
 * It resolves the JNI method ID once and caches it, packs the arguments into a JValue array, and
 * then makes the call. If the object's runtime type is exactly ThresholdType, the call is virtual.
 * Otherwise the object is a managed subclass, and the call goes nonvirtually against
 * ThresholdClass. Calls from Java start at the GetSet...Handler named in each Register attribute.
 * That handler caches a delegate to an n_ method, which turns raw JNI handles back into managed
 * objects and calls the virtual setter. String and Map arguments get temporary local references,
 * which are released in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Net;
using Java.IO;

namespace Org.Videolan.Libvlc.Media
{
    /**
     * This class is used to control media playback.
     */
    public partial class MediaPlayer : Java.Lang.Object
    {
        /**
         * Sets the audio attributes for this MediaPlayer.
         */
        [Register("setAudioAttributes", "(Landroid/media/AudioAttributes;)V", "GetSetAudioAttributes_Landroid_media_AudioAttributes_Handler")]
        public virtual void SetAudioAttributes(Android.Media.AudioAttributes p0)
        {
            // The ID is resolved against class_ref and kept in a static field. IntPtr.Zero means
            // it has not been resolved yet, so only the first call pays for the JNI lookup. Two
            // threads racing here would both store the same ID for the same class and signature.
            if (id_setAudioAttributes_Landroid_media_AudioAttributes_ == IntPtr.Zero)
                id_setAudioAttributes_Landroid_media_AudioAttributes_ = JNIEnv.GetMethodID(class_ref, "setAudioAttributes", "(Landroid/media/AudioAttributes;)V");
            // The array order and count must match the signature
            // (Landroid/media/AudioAttributes;)V, which takes exactly one object. new JValue takes
            // the Java handle of the wrapper.
            JValue[] args = { new JValue(p0) };
            // A plain virtual call is correct only when no managed subclass is involved. For a
            // subclass, a virtual call would reach the subclass's Java stub, come back into the
            // managed override and loop. The nonvirtual call to ThresholdClass runs the Java
            // implementation directly. In that branch the ID is looked up on every call instead of
            // coming from the cache.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setAudioAttributes_Landroid_media_AudioAttributes_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAudioAttributes", "(Landroid/media/AudioAttributes;)V"), args);
        }

        /// <summary>
        /// Builds the delegate that the runtime binds to the Java native method for
        /// setAudioStreamType. It is made on the first request and reused after that. Java only
        /// goes through it for objects whose managed class overrides SetAudioStreamType.
        /// </summary>
        private static Delegate GetSetAudioStreamType_IHandler()
        {
            // A null cb_ field means the delegate has not been built yet. Holding it in a static
            // field keeps it reachable while native code still refers to it.
            if (cb_setAudioStreamType_I == null)
                cb_setAudioStreamType_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetAudioStreamType_I));
            return cb_setAudioStreamType_I;
        }

        /// <summary>
        /// Entry point when Java calls setAudioStreamType on a managed subclass. The jint arrives
        /// as a plain int, so only the receiver handle needs converting.
        /// </summary>
        private static void n_SetAudioStreamType_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            // DoNotTransfer is used because the reference belongs to the calling JNI frame. The
            // lookup returns the managed peer without taking ownership of the reference or
            // deleting it.
            MediaPlayer player = GetObject<MediaPlayer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // This call is virtual, so the managed override runs. If that override calls base, the
            // base setter takes the ThresholdClass branch back into Java, not back here.
            player.SetAudioStreamType(p0);
        }

        /**
         * Sets the audio stream type for this MediaPlayer.
         */
        [Register("setAudioStreamType", "(I)V", "GetSetAudioStreamType_IHandler")]
        public virtual void SetAudioStreamType(int p0)
        {
            // This is the same lazy cache as the other setters, keyed by name plus the signature
            // (I)V. The signature is needed because Java allows overloads that differ only in
            // their parameters.
            if (id_setAudioStreamType_I == IntPtr.Zero)
                id_setAudioStreamType_I = JNIEnv.GetMethodID(class_ref, "setAudioStreamType", "(I)V");
            // The int travels by value as a jint, with no boxing or local reference, so nothing
            // needs freeing afterwards.
            JValue[] args = { new JValue(p0) };
            // The same dispatch rule applies here: exact type means a virtual call, and a subclass
            // means a nonvirtual call to ThresholdClass so that Java's code runs.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setAudioStreamType_I, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAudioStreamType", "(I)V"), args);
        }

        /// <summary>
        /// Creates and caches the delegate for setAuxEffectSendLevel, with the shape (env, this,
        /// float) that matches (F)V.
        /// </summary>
        private static Delegate GetSetAuxEffectSendLevel_FHandler()
        {
            // The delegate is built only once. Later requests return the stored instance.
            if (cb_setAuxEffectSendLevel_F == null)
                cb_setAuxEffectSendLevel_F = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, float>(n_SetAuxEffectSendLevel_F));
            return cb_setAuxEffectSendLevel_F;
        }

        /// <summary>
        /// Entry point when Java calls setAuxEffectSendLevel on a managed subclass. The jfloat maps
        /// directly onto a C# float.
        /// </summary>
        private static void n_SetAuxEffectSendLevel_F(IntPtr jnienv, IntPtr native__this, float p0)
        {
            // Resolves the managed peer without owning the handle that Java passed in.
            MediaPlayer player = GetObject<MediaPlayer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Virtual dispatch sends the call to the subclass override.
            player.SetAuxEffectSendLevel(p0);
        }

        /**
         * Sets the send level of the player to the attached auxiliary effect.
         */
        [Register("setAuxEffectSendLevel", "(F)V", "GetSetAuxEffectSendLevel_FHandler")]
        public virtual void SetAuxEffectSendLevel(float p0)
        {
            // The ID is cached once per process in its static field.
            if (id_setAuxEffectSendLevel_F == IntPtr.Zero)
                id_setAuxEffectSendLevel_F = JNIEnv.GetMethodID(class_ref, "setAuxEffectSendLevel", "(F)V");
            // The float goes through unchanged. This wrapper does no range check, so any limit on
            // the value is left to the Java method.
            JValue[] args = { new JValue(p0) };
            // A subclass calling base lands in the nonvirtual branch, which prevents a call from
            // Java back into the managed override.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setAuxEffectSendLevel_F, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAuxEffectSendLevel", "(F)V"), args);
        }

        /// <summary>
        /// Creates and caches the delegate for the two-argument setDataSource overload. It takes
        /// four IntPtrs: the environment, the receiver, the Context and the Uri.
        /// </summary>
        private static Delegate GetSetDataSource_Landroid_content_Context_Landroid_net_Uri_Handler()
        {
            // The delegate is cached per overload. Each setDataSource signature has its own cb_
            // field, because each needs a different delegate shape.
            if (cb_setDataSource_Landroid_content_Context_Landroid_net_Uri_ == null)
                cb_setDataSource_Landroid_content_Context_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_SetDataSource_Landroid_content_Context_Landroid_net_Uri_));
            return cb_setDataSource_Landroid_content_Context_Landroid_net_Uri_;
        }

        /// <summary>
        /// Entry point when Java calls setDataSource(Context, Uri) on a managed subclass. Both
        /// arguments arrive as raw object handles.
        /// </summary>
        private static void n_SetDataSource_Landroid_content_Context_Landroid_net_Uri_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            // This uses the GetObject overload that takes jnienv, because the receiver handle
            // comes with the callback's environment.
            MediaPlayer player = GetObject<MediaPlayer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Each argument is resolved to its managed wrapper separately, and each is left owned
            // by the Java caller.
            Context context = GetObject<Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The fully qualified Android.Net.Uri names the Android URI type unambiguously, apart
            // from System.Uri.
            Android.Net.Uri uri = GetObject<Android.Net.Uri>(native_p1, JniHandleOwnership.DoNotTransfer);
            // The overload is chosen from the static argument types (Context, Uri), so this call
            // reaches the two-parameter setter.
            player.SetDataSource(context, uri);
        }

        /**
         * Sets the data source as a content Uri.
         */
        [Register("setDataSource", "(Landroid/content/Context;Landroid/net/Uri;)V", "GetSetDataSource_Landroid_content_Context_Landroid_net_Uri_Handler")]
        public virtual void SetDataSource(Context p0, Android.Net.Uri p1)
        {
            // The ID must be resolved for this exact overload. A signature string for a different
            // overload would call the wrong Java method.
            if (id_setDataSource_Landroid_content_Context_Landroid_net_Uri_ == IntPtr.Zero)
                id_setDataSource_Landroid_content_Context_Landroid_net_Uri_ = JNIEnv.GetMethodID(class_ref, "setDataSource", "(Landroid/content/Context;Landroid/net/Uri;)V");
            // The Context comes first and the Uri second, matching the signature. Swapping them
            // would give Java the wrong argument types.
            JValue[] args = { new JValue(p0), new JValue(p1) };
            // The dispatch choice is the same as in the other setters.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setDataSource_Landroid_content_Context_Landroid_net_Uri_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDataSource", "(Landroid/content/Context;Landroid/net/Uri;)V"), args);
        }

        /// <summary>
        /// Creates and caches the delegate for the setDataSource overload that also takes a
        /// java.util.Map of headers.
        /// </summary>
        private static Delegate GetSetDataSource_Landroid_content_Context_Landroid_net_Uri_Ljava_util_Map_Handler()
        {
            // This delegate has five IntPtr parameters: environment, receiver, Context, Uri and
            // Map.
            if (cb_setDataSource_Landroid_content_Context_Landroid_net_Uri_Ljava_util_Map_ == null)
                cb_setDataSource_Landroid_content_Context_Landroid_net_Uri_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_SetDataSource_Landroid_content_Context_Landroid_net_Uri_Ljava_util_Map_));
            return cb_setDataSource_Landroid_content_Context_Landroid_net_Uri_Ljava_util_Map_;
        }

        /// <summary>
        /// Entry point when Java calls the header-taking setDataSource on a managed subclass.
        /// </summary>
        private static void n_SetDataSource_Landroid_content_Context_Landroid_net_Uri_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            MediaPlayer player = GetObject<MediaPlayer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Context context = GetObject<Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            Android.Net.Uri uri = GetObject<Android.Net.Uri>(native_p1, JniHandleOwnership.DoNotTransfer);
            // JavaDictionary presents the Java Map handle as an IDictionary<string,string>, so the
            // managed override sees ordinary header pairs.
            IDictionary<string, string> headers = JavaDictionary<string, string>.FromJniHandle(native_p2, JniHandleOwnership.DoNotTransfer);
            // This call reaches the three-parameter virtual setter, where any override runs.
            player.SetDataSource(context, uri, headers);
        }

        /**
         * Sets the data source as a content Uri, with headers sent along with the request.
         */
        [Register("setDataSource", "(Landroid/content/Context;Landroid/net/Uri;Ljava/util/Map;)V", "GetSetDataSource_Landroid_content_Context_Landroid_net_Uri_Ljava_util_Map_Handler")]
        public virtual void SetDataSource(Context p0, Android.Net.Uri p1, IDictionary<string, string> p2)
        {
            // The Map overload has its own cached ID, separate from the two-argument one.
            if (id_setDataSource_Landroid_content_Context_Landroid_net_Uri_Ljava_util_Map_ == IntPtr.Zero)
                id_setDataSource_Landroid_content_Context_Landroid_net_Uri_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "setDataSource", "(Landroid/content/Context;Landroid/net/Uri;Ljava/util/Map;)V");
            // A managed IDictionary cannot go to JNI directly, so a local JNI reference for the
            // headers is made here. It must exist before the JValue array is built, and it is
            // released after the call.
            IntPtr headers = JavaDictionary<string, string>.ToLocalJniHandle(p2);
            // The try block covers only the part that runs after the local reference has been
            // created. The finally block therefore always has something valid to release.
            try
            {
                // The headers slot holds a raw IntPtr rather than a wrapper object, which is why
                // it is released by hand below.
                JValue[] args = { new JValue(p0), new JValue(p1), new JValue(headers) };
                // The dispatch choice is the same as in the other setters. The headers reference
                // is passed in either branch.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setDataSource_Landroid_content_Context_Landroid_net_Uri_Ljava_util_Map_, args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDataSource", "(Landroid/content/Context;Landroid/net/Uri;Ljava/util/Map;)V"), args);
            }
            finally
            {
                // This runs even when the Java call throws. Without it, every call would leave one
                // more entry in the thread's local reference table until the native frame
                // returned.
                JNIEnv.DeleteLocalRef(headers);
            }
        }

        /// <summary>
        /// Creates and caches the delegate for setDataSource(FileDescriptor).
        /// </summary>
        private static Delegate GetSetDataSource_Ljava_io_FileDescriptor_Handler()
        {
            // The delegate is built only once and then reused.
            if (cb_setDataSource_Ljava_io_FileDescriptor_ == null)
                cb_setDataSource_Ljava_io_FileDescriptor_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetDataSource_Ljava_io_FileDescriptor_));
            return cb_setDataSource_Ljava_io_FileDescriptor_;
        }

        /// <summary>
        /// Entry point when Java calls setDataSource(FileDescriptor) on a managed subclass.
        /// </summary>
        private static void n_SetDataSource_Ljava_io_FileDescriptor_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Resolves the receiver peer without taking ownership of the handle.
            MediaPlayer player = GetObject<MediaPlayer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The descriptor is wrapped as Java.IO.FileDescriptor. The handle still belongs to the
            // Java caller.
            FileDescriptor fd = GetObject<FileDescriptor>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Resolves to the one-argument FileDescriptor overload, not the one with offset and
            // length.
            player.SetDataSource(fd);
        }

        /**
         * Sets the data source (FileDescriptor) to use.
         */
        [Register("setDataSource", "(Ljava/io/FileDescriptor;)V", "GetSetDataSource_Ljava_io_FileDescriptor_Handler")]
        public virtual void SetDataSource(FileDescriptor p0)
        {
            // The ID for the signature (Ljava/io/FileDescriptor;)V is cached separately from the
            // overload that takes offset and length.
            if (id_setDataSource_Ljava_io_FileDescriptor_ == IntPtr.Zero)
                id_setDataSource_Ljava_io_FileDescriptor_ = JNIEnv.GetMethodID(class_ref, "setDataSource", "(Ljava/io/FileDescriptor;)V");
            // The descriptor is passed as its Java handle.
            JValue[] args = { new JValue(p0) };
            // The dispatch choice is the same as in the other setters.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setDataSource_Ljava_io_FileDescriptor_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDataSource", "(Ljava/io/FileDescriptor;)V"), args);
        }

        /// <summary>
        /// Creates and caches the delegate for the FileDescriptor overload with two long
        /// parameters, the JJ in the signature.
        /// </summary>
        private static Delegate GetSetDataSource_Ljava_io_FileDescriptor_JJHandler()
        {
            // The delegate shape (IntPtr, IntPtr, IntPtr, long, long) must line up with
            // (Ljava/io/FileDescriptor;JJ)V.
            if (cb_setDataSource_Ljava_io_FileDescriptor_JJ == null)
                cb_setDataSource_Ljava_io_FileDescriptor_JJ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, long, long>(n_SetDataSource_Ljava_io_FileDescriptor_JJ));
            return cb_setDataSource_Ljava_io_FileDescriptor_JJ;
        }

        /// <summary>
        /// Entry point from Java. The two jlong values arrive as C# long, with no conversion and no
        /// risk of narrowing.
        /// </summary>
        private static void n_SetDataSource_Ljava_io_FileDescriptor_JJ(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, long p2)
        {
            // Resolves the receiver without owning its handle.
            MediaPlayer player = GetObject<MediaPlayer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Only the descriptor is an object handle. The offset and length are plain values.
            FileDescriptor fd = GetObject<FileDescriptor>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Passes p1 and p2 through in order. For example, SetDataSource(fd, 4096, 1048576)
            // reaches the override with offset 4096 and length 1048576.
            player.SetDataSource(fd, p1, p2);
        }

        /**
         * Sets the data source (FileDescriptor) to use, with an offset and a length in bytes.
         */
        [Register("setDataSource", "(Ljava/io/FileDescriptor;JJ)V", "GetSetDataSource_Ljava_io_FileDescriptor_JJHandler")]
        public virtual void SetDataSource(FileDescriptor p0, long p1, long p2)
        {
            // The ID for this overload is cached in its own field.
            if (id_setDataSource_Ljava_io_FileDescriptor_JJ == IntPtr.Zero)
                id_setDataSource_Ljava_io_FileDescriptor_JJ = JNIEnv.GetMethodID(class_ref, "setDataSource", "(Ljava/io/FileDescriptor;JJ)V");
            // Each long becomes its own JValue, so the array holds three entries in signature
            // order. Swapping p1 and p2 would swap offset and length with no error.
            JValue[] args = { new JValue(p0), new JValue(p1), new JValue(p2) };
            // The dispatch choice is the same as in the other setters.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setDataSource_Ljava_io_FileDescriptor_JJ, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDataSource", "(Ljava/io/FileDescriptor;JJ)V"), args);
        }

        /// <summary>
        /// Creates and caches the delegate for setDataSource(String).
        /// </summary>
        private static Delegate GetSetDataSource_Ljava_lang_String_Handler()
        {
            // The delegate is built once and then reused.
            if (cb_setDataSource_Ljava_lang_String_ == null)
                cb_setDataSource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetDataSource_Ljava_lang_String_));
            return cb_setDataSource_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point when Java calls setDataSource(String) on a managed subclass.
        /// </summary>
        private static void n_SetDataSource_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Resolves the receiver peer without owning its handle.
            MediaPlayer player = GetObject<MediaPlayer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString copies the Java string's characters into a managed string. DoNotTransfer
            // leaves the caller's reference for the caller to release.
            string path = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            // Resolves to the overload that takes a String path.
            player.SetDataSource(path);
        }

        /**
         * Sets the data source (file-path or URL) to use.
         */
        [Register("setDataSource", "(Ljava/lang/String;)V", "GetSetDataSource_Ljava_lang_String_Handler")]
        public virtual void SetDataSource(String p0)
        {
            // The ID for (Ljava/lang/String;)V is cached here.
            if (id_setDataSource_Ljava_lang_String_ == IntPtr.Zero)
                id_setDataSource_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setDataSource", "(Ljava/lang/String;)V");
            // The managed string has no Java handle, so a new Java string is created. It is a
            // local reference that lives only until the finally block.
            IntPtr path = JNIEnv.NewString(p0);
            // The try block begins right after the allocation, so the release below always pairs
            // with this one NewString.
            try
            {
                // The raw string handle goes straight into the JValue.
                JValue[] args = { new JValue(path) };
                // The dispatch choice is the same as in the other setters.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setDataSource_Ljava_lang_String_, args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDataSource", "(Ljava/lang/String;)V"), args);
            }
            finally
            {
                // Releases the temporary Java string whether the call returned or threw.
                JNIEnv.DeleteLocalRef(path);
            }
        }

        /// <summary>
        /// Creates and caches the delegate for setDisplay(SurfaceHolder).
        /// </summary>
        private static Delegate GetSetDisplay_Landroid_view_SurfaceHolder_Handler()
        {
            // The delegate is built on the first request and reused after that.
            if (cb_setDisplay_Landroid_view_SurfaceHolder_ == null)
                cb_setDisplay_Landroid_view_SurfaceHolder_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetDisplay_Landroid_view_SurfaceHolder_));
            return cb_setDisplay_Landroid_view_SurfaceHolder_;
        }

        /// <summary>
        /// Entry point when Java calls setDisplay on a managed subclass.
        /// </summary>
        private static void n_SetDisplay_Landroid_view_SurfaceHolder_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Resolves the receiver without owning its handle.
            MediaPlayer player = GetObject<MediaPlayer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // SurfaceHolder is a Java interface, so the handle is resolved to the managed
            // ISurfaceHolder type rather than to a concrete class.
            ISurfaceHolder holder = GetObject<ISurfaceHolder>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The virtual call lets a subclass override see the holder.
            player.SetDisplay(holder);
        }

        /**
         * Sets the SurfaceHolder to use for displaying the video portion of the media.
         */
        [Register("setDisplay", "(Landroid/view/SurfaceHolder;)V", "GetSetDisplay_Landroid_view_SurfaceHolder_Handler")]
        public virtual void SetDisplay(ISurfaceHolder p0)
        {
            // The ID for setDisplay is cached here.
            if (id_setDisplay_Landroid_view_SurfaceHolder_ == IntPtr.Zero)
                id_setDisplay_Landroid_view_SurfaceHolder_ = JNIEnv.GetMethodID(class_ref, "setDisplay", "(Landroid/view/SurfaceHolder;)V");
            // new JValue takes the Java handle behind the ISurfaceHolder.
            JValue[] args = { new JValue(p0) };
            // The dispatch choice is the same as in the other setters.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setDisplay_Landroid_view_SurfaceHolder_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDisplay", "(Landroid/view/SurfaceHolder;)V"), args);
        }

        /// <summary>
        /// Creates and caches the delegate for setNextMediaPlayer.
        /// </summary>
        private static Delegate GetSetNextMediaPlayer_Lorg_videolan_libvlc_media_MediaPlayer_Handler()
        {
            // The delegate is built once and then reused.
            if (cb_setNextMediaPlayer_Lorg_videolan_libvlc_media_MediaPlayer_ == null)
                cb_setNextMediaPlayer_Lorg_videolan_libvlc_media_MediaPlayer_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetNextMediaPlayer_Lorg_videolan_libvlc_media_MediaPlayer_));
            return cb_setNextMediaPlayer_Lorg_videolan_libvlc_media_MediaPlayer_;
        }

        /// <summary>
        /// Entry point when Java calls setNextMediaPlayer on a managed subclass.
        /// </summary>
        private static void n_SetNextMediaPlayer_Lorg_videolan_libvlc_media_MediaPlayer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // The receiver is resolved from the handle that comes with the callback's environment.
            MediaPlayer player = GetObject<MediaPlayer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument is also a MediaPlayer, resolved from its own handle through the
            // GetObject overload that takes no jnienv.
            MediaPlayer next = GetObject<MediaPlayer>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The virtual call passes the resolved next player to any override.
            player.SetNextMediaPlayer(next);
        }

        /**
         * Sets the MediaPlayer to be played when this one reaches the end of stream.
         */
        [Register("setNextMediaPlayer", "(Lorg/videolan/libvlc/media/MediaPlayer;)V", "GetSetNextMediaPlayer_Lorg_videolan_libvlc_media_MediaPlayer_Handler")]
        public virtual void SetNextMediaPlayer(MediaPlayer p0)
        {
            // The ID for setNextMediaPlayer is cached here.
            if (id_setNextMediaPlayer_Lorg_videolan_libvlc_media_MediaPlayer_ == IntPtr.Zero)
                id_setNextMediaPlayer_Lorg_videolan_libvlc_media_MediaPlayer_ = JNIEnv.GetMethodID(class_ref, "setNextMediaPlayer", "(Lorg/videolan/libvlc/media/MediaPlayer;)V");
            // The other player is passed as its Java handle. Any chaining of playback happens on
            // the Java side.
            JValue[] args = { new JValue(p0) };
            // The dispatch choice is the same as in the other setters.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setNextMediaPlayer_Lorg_videolan_libvlc_media_MediaPlayer_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setNextMediaPlayer", "(Lorg/videolan/libvlc/media/MediaPlayer;)V"), args);
        }

        /// <summary>
        /// Creates and caches the delegate for setOnBufferingUpdateListener. The $ in its Java
        /// signature marks the listener as a type nested in MediaPlayer.
        /// </summary>
        private static Delegate GetSetOnBufferingUpdateListener_Lorg_videolan_libvlc_media_MediaPlayer_OnBufferingUpdateListener_Handler()
        {
            // The delegate is built only once.
            if (cb_setOnBufferingUpdateListener_Lorg_videolan_libvlc_media_MediaPlayer_OnBufferingUpdateListener_ == null)
                cb_setOnBufferingUpdateListener_Lorg_videolan_libvlc_media_MediaPlayer_OnBufferingUpdateListener_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetOnBufferingUpdateListener_Lorg_videolan_libvlc_media_MediaPlayer_OnBufferingUpdateListener_));
            return cb_setOnBufferingUpdateListener_Lorg_videolan_libvlc_media_MediaPlayer_OnBufferingUpdateListener_;
        }

        /// <summary>
        /// Entry point when Java registers a buffering listener on a managed subclass.
        /// </summary>
        private static void n_SetOnBufferingUpdateListener_Lorg_videolan_libvlc_media_MediaPlayer_OnBufferingUpdateListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Resolves the receiver without owning its handle.
            MediaPlayer player = GetObject<MediaPlayer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The listener handle is resolved as the managed interface IOnBufferingUpdateListener,
            // so the override receives a callable object.
            IOnBufferingUpdateListener listener = GetObject<IOnBufferingUpdateListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The virtual call reaches any managed override.
            player.SetOnBufferingUpdateListener(listener);
        }

        /**
         * Register a callback to be invoked when the status of a network
         * stream's buffer has changed.
         */
        [Register("setOnBufferingUpdateListener", "(Lorg/videolan/libvlc/media/MediaPlayer$OnBufferingUpdateListener;)V", "GetSetOnBufferingUpdateListener_Lorg_videolan_libvlc_media_MediaPlayer_OnBufferingUpdateListener_Handler")]
        public virtual void SetOnBufferingUpdateListener(IOnBufferingUpdateListener p0)
        {
            // The ID is cached for the nested-type signature. The $ must match the Java binary
            // name exactly, or the lookup fails.
            if (id_setOnBufferingUpdateListener_Lorg_videolan_libvlc_media_MediaPlayer_OnBufferingUpdateListener_ == IntPtr.Zero)
                id_setOnBufferingUpdateListener_Lorg_videolan_libvlc_media_MediaPlayer_OnBufferingUpdateListener_ = JNIEnv.GetMethodID(class_ref, "setOnBufferingUpdateListener", "(Lorg/videolan/libvlc/media/MediaPlayer$OnBufferingUpdateListener;)V");
            // new JValue takes the listener's Java handle.
            JValue[] args = { new JValue(p0) };
            // The dispatch choice is the same as in the other setters.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setOnBufferingUpdateListener_Lorg_videolan_libvlc_media_MediaPlayer_OnBufferingUpdateListener_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setOnBufferingUpdateListener", "(Lorg/videolan/libvlc/media/MediaPlayer$OnBufferingUpdateListener;)V"), args);
        }

        /// <summary>
        /// Creates and caches the delegate for setOnCompletionListener.
        /// </summary>
        private static Delegate GetSetOnCompletionListener_Lorg_videolan_libvlc_media_MediaPlayer_OnCompletionListener_Handler()
        {
            // The delegate is built once and then reused.
            if (cb_setOnCompletionListener_Lorg_videolan_libvlc_media_MediaPlayer_OnCompletionListener_ == null)
                cb_setOnCompletionListener_Lorg_videolan_libvlc_media_MediaPlayer_OnCompletionListener_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetOnCompletionListener_Lorg_videolan_libvlc_media_MediaPlayer_OnCompletionListener_));
            return cb_setOnCompletionListener_Lorg_videolan_libvlc_media_MediaPlayer_OnCompletionListener_;
        }

        /// <summary>
        /// Entry point when Java registers a completion listener on a managed subclass.
        /// </summary>
        private static void n_SetOnCompletionListener_Lorg_videolan_libvlc_media_MediaPlayer_OnCompletionListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Resolves the receiver peer without owning its handle.
            MediaPlayer player = GetObject<MediaPlayer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The handle is resolved as IOnCompletionListener, the managed view of
            // MediaPlayer$OnCompletionListener.
            IOnCompletionListener listener = GetObject<IOnCompletionListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The virtual call lets an override see the listener.
            player.SetOnCompletionListener(listener);
        }

        /**
         * Register a callback to be invoked when the end of a media source
         * has been reached during playback.
         */
        [Register("setOnCompletionListener", "(Lorg/videolan/libvlc/media/MediaPlayer$OnCompletionListener;)V", "GetSetOnCompletionListener_Lorg_videolan_libvlc_media_MediaPlayer_OnCompletionListener_Handler")]
        public virtual void SetOnCompletionListener(IOnCompletionListener p0)
        {
            // The ID is cached for the signature of setOnCompletionListener.
            if (id_setOnCompletionListener_Lorg_videolan_libvlc_media_MediaPlayer_OnCompletionListener_ == IntPtr.Zero)
                id_setOnCompletionListener_Lorg_videolan_libvlc_media_MediaPlayer_OnCompletionListener_ = JNIEnv.GetMethodID(class_ref, "setOnCompletionListener", "(Lorg/videolan/libvlc/media/MediaPlayer$OnCompletionListener;)V");
            // The listener is passed as its Java handle.
            JValue[] args = { new JValue(p0) };
            // The dispatch choice is the same as in the other setters.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setOnCompletionListener_Lorg_videolan_libvlc_media_MediaPlayer_OnCompletionListener_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setOnCompletionListener", "(Lorg/videolan/libvlc/media/MediaPlayer$OnCompletionListener;)V"), args);
        }

        /// <summary>
        /// Creates and caches the delegate for setOnErrorListener.
        /// </summary>
        private static Delegate GetSetOnErrorListener_Lorg_videolan_libvlc_media_MediaPlayer_OnErrorListener_Handler()
        {
            // The delegate is built once and then reused.
            if (cb_setOnErrorListener_Lorg_videolan_libvlc_media_MediaPlayer_OnErrorListener_ == null)
                cb_setOnErrorListener_Lorg_videolan_libvlc_media_MediaPlayer_OnErrorListener_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetOnErrorListener_Lorg_videolan_libvlc_media_MediaPlayer_OnErrorListener_));
            return cb_setOnErrorListener_Lorg_videolan_libvlc_media_MediaPlayer_OnErrorListener_;
        }

        /// <summary>
        /// Entry point when Java registers an error listener on a managed subclass.
        /// </summary>
        private static void n_SetOnErrorListener_Lorg_videolan_libvlc_media_MediaPlayer_OnErrorListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Resolves the receiver peer without owning its handle.
            MediaPlayer player = GetObject<MediaPlayer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The handle is resolved as IOnErrorListener, the managed view of
            // MediaPlayer$OnErrorListener.
            IOnErrorListener listener = GetObject<IOnErrorListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The virtual call reaches any managed override.
            player.SetOnErrorListener(listener);
        }

        /**
         * Register a callback to be invoked when an error has happened
         * during an asynchronous operation.
         */
        [Register("setOnErrorListener", "(Lorg/videolan/libvlc/media/MediaPlayer$OnErrorListener;)V", "GetSetOnErrorListener_Lorg_videolan_libvlc_media_MediaPlayer_OnErrorListener_Handler")]
        public virtual void SetOnErrorListener(IOnErrorListener p0)
        {
            // The ID is cached for the signature of setOnErrorListener.
            if (id_setOnErrorListener_Lorg_videolan_libvlc_media_MediaPlayer_OnErrorListener_ == IntPtr.Zero)
                id_setOnErrorListener_Lorg_videolan_libvlc_media_MediaPlayer_OnErrorListener_ = JNIEnv.GetMethodID(class_ref, "setOnErrorListener", "(Lorg/videolan/libvlc/media/MediaPlayer$OnErrorListener;)V");
            // The listener is passed as its Java handle.
            JValue[] args = { new JValue(p0) };
            // As in every setter here, a subclass goes nonvirtually to ThresholdClass, so calling
            // base reaches Java instead of coming back into managed code.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setOnErrorListener_Lorg_videolan_libvlc_media_MediaPlayer_OnErrorListener_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setOnErrorListener", "(Lorg/videolan/libvlc/media/MediaPlayer$OnErrorListener;)V"), args);
        }
    }
}
