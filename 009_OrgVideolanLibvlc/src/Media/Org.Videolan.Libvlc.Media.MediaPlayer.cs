/*
 * Bridges the Java class MediaPlayer.TrackInfo and the Java listener interfaces nested in
 * MediaPlayer into .NET through JNI. Each TrackInfo member finds and caches its Java method ID on
 * first use, then calls into Java on the object's Handle, choosing a virtual or nonvirtual call by
 * comparing the runtime type with ThresholdType. Static Get…Handler methods and n_… callbacks run
 * in the other direction: Java calls them when a managed subclass overrides a member, and they
 * find the managed peer and forward to the virtual member. The listener interfaces only declare
 * the Java callback shapes and map each one to an Invoker type by name.
 */
using System;
using System.Text;
using Android.Runtime;
using Org.Videolan.Libvlc;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace Org.Videolan.Libvlc.Media
{
    public partial class MediaPlayer
    {
        public partial class TrackInfo : global::Java.Lang.Object, global::Android.OS.IParcelable
        {
            /// <summary>
            /// Calls the Java getFormat method and wraps the returned Java object as an
            /// Android.Media.MediaFormat, taking over its local reference.
            /// </summary>
            public virtual unsafe global::Android.Media.MediaFormat Format {
                // Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc.media']/class[@name='MediaPlayer.TrackInfo']/method[@name='getFormat' and count(parameter)=0]"
                [global::Android.Runtime.Register("getFormat", "()Landroid/media/MediaFormat;", "GetGetFormatHandler")]
                get {
                    // The method ID is looked up once and kept in a static field, so later calls
                    // skip the JNI lookup; an ID of IntPtr.Zero means it has not been resolved
                    // yet.
                    if (id_getFormat == IntPtr.Zero)
                        id_getFormat = JNIEnv.GetMethodID (class_ref, "getFormat", "()Landroid/media/MediaFormat;");
                    // When the instance is exactly the bound type, a normal virtual call is made.
                    // For a managed subclass, the Java implementation on ThresholdClass is called
                    // nonvirtually, so the call does not go back into the subclass's override and
                    // recurse. In that branch the method ID is looked up again on every call.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Android.Media.MediaFormat> (JNIEnv.CallObjectMethod  (Handle, id_getFormat), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Android.Media.MediaFormat> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFormat", "()Landroid/media/MediaFormat;")), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Builds the JNI-callable delegate for n_GetLanguage once and caches it. The static
            /// field also keeps the delegate reachable so it is not collected while Java still
            /// holds it.
            /// </summary>
            static Delegate GetGetLanguageHandler ()
            {
                // A null field means the delegate has not been created yet; after the first call
                // every caller gets the same instance.
                if (cb_getLanguage == null)
                    cb_getLanguage = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetLanguage));
                return cb_getLanguage;
            }

            /// <summary>
            /// Java calls this when getLanguage is dispatched to a managed subclass; it turns the
            /// managed string result into a Java string.
            /// </summary>
            static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
            {
                // DoNotTransfer is used because the native__this reference belongs to the JNI
                // caller, so the wrapper must not release it.
                global::Org.Videolan.Libvlc.Media.MediaPlayer.TrackInfo __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.Media.MediaPlayer.TrackInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // NewString creates a new Java string reference from the managed value and returns
                // it to Java as the method result.
                return JNIEnv.NewString (__this.Language);
            }

            /// <summary>
            /// Returns the Java string from getLanguage as a managed string; TransferLocalRef makes
            /// the conversion free the local reference once it has read the text.
            /// </summary>
            public virtual unsafe string Language {
                // Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc.media']/class[@name='MediaPlayer.TrackInfo']/method[@name='getLanguage' and count(parameter)=0]"
                [global::Android.Runtime.Register("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
                get {
                    if (id_getLanguage == IntPtr.Zero)
                        id_getLanguage = JNIEnv.GetMethodID (class_ref, "getLanguage", "()Ljava/lang/String;");
                    // Uses the same virtual or nonvirtual choice as Format; see that property for
                    // the reason.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLanguage), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLanguage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Caches the delegate for n_GetTrackType in the same way as GetGetLanguageHandler,
            /// with a Func whose last type argument is int to match the Java int return.
            /// </summary>
            static Delegate GetGetTrackTypeHandler ()
            {
                if (cb_getTrackType == null)
                    cb_getTrackType = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetTrackType));
                return cb_getTrackType;
            }

            /// <summary>
            /// Forwards a Java getTrackType call to the managed TrackType property of the peer
            /// found for native__this.
            /// </summary>
            static int n_GetTrackType (IntPtr jnienv, IntPtr native__this)
            {
                global::Org.Videolan.Libvlc.Media.MediaPlayer.TrackInfo __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.Media.MediaPlayer.TrackInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.TrackType;
            }

            /// <summary>
            /// Reads the Java int from getTrackType; "()I" is the JNI signature for no arguments
            /// and an int result. The value is returned as it stands, with no mapping to an enum.
            /// </summary>
            public virtual unsafe int TrackType {
                // Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc.media']/class[@name='MediaPlayer.TrackInfo']/method[@name='getTrackType' and count(parameter)=0]"
                [global::Android.Runtime.Register("getTrackType", "()I", "GetGetTrackTypeHandler")]
                get {
                    if (id_getTrackType == IntPtr.Zero)
                        id_getTrackType = JNIEnv.GetMethodID (class_ref, "getTrackType", "()I");
                    // A primitive int needs no reference handling, unlike the object-returning
                    // getters above.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getTrackType);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackType", "()I"));
                }
            }

            /// <summary>
            /// Supplies the cached delegate Java uses to reach n_DescribeContents, as part of the
            /// IParcelable binding.
            /// </summary>
            static Delegate GetDescribeContentsHandler ()
            {
                if (cb_describeContents == null)
                    cb_describeContents = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_DescribeContents));
                return cb_describeContents;
            }

            /// <summary>
            /// Lets a managed override of DescribeContents answer a Java describeContents call.
            /// </summary>
            static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
            {
                global::Org.Videolan.Libvlc.Media.MediaPlayer.TrackInfo __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.Media.MediaPlayer.TrackInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.DescribeContents ();
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc.media']/class[@name='MediaPlayer.TrackInfo']/method[@name='describeContents' and count(parameter)=0]"
            [global::Android.Runtime.Register("describeContents", "()I", "GetDescribeContentsHandler")]
            public virtual unsafe int DescribeContents ()
            {
                // Resolved against class_ref on first use and reused afterwards, as in the
                // property getters.
                if (id_describeContents == IntPtr.Zero)
                    id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod  (Handle, id_describeContents);
                else
                    return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "describeContents", "()I"));
            }

            /// <summary>
            /// Caches the delegate for n_WriteToParcel_Landroid_os_Parcel_I. It is an Action
            /// because the Java method returns void.
            /// </summary>
            static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
            {
                if (cb_writeToParcel_Landroid_os_Parcel_I == null)
                    cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, int> (n_WriteToParcel_Landroid_os_Parcel_I));
                return cb_writeToParcel_Landroid_os_Parcel_I;
            }

            /// <summary>
            /// Java calls this with raw handles for the instance and the parcel plus a plain int
            /// for the flags, and it rebuilds the managed arguments before calling WriteToParcel.
            /// </summary>
            static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
            {
                global::Org.Videolan.Libvlc.Media.MediaPlayer.TrackInfo __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.Media.MediaPlayer.TrackInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The Parcel wrapper does not own the reference, which stays with the Java caller
                // for the length of the call.
                global::Android.OS.Parcel p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer);
                // The Java int flags are cast directly to ParcelableWriteFlags, with no check, so
                // any bit pattern passes through.
                global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
                // Dispatches virtually, so a managed override of WriteToParcel receives the call.
                __this.WriteToParcel (p0, p1);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc.media']/class[@name='MediaPlayer.TrackInfo']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
            [global::Android.Runtime.Register("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
            public virtual unsafe void WriteToParcel (global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
            {
                // The signature "(Landroid/os/Parcel;I)V" matches a Parcel and an int argument
                // with a void result. It must stay identical to the one in the Register attribute
                // and the nonvirtual lookup below.
                if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
                    id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
                // The flags enum is cast back to int for the JValue so the Java side receives the
                // int its signature expects. The parcel is passed through its Java handle.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_writeToParcel_Landroid_os_Parcel_I, new JValue (p0), new JValue ((int) p1));
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeToParcel", "(Landroid/os/Parcel;I)V"), new JValue (p0), new JValue ((int) p1));
            }

        }

        /// <summary>
        /// Registers the managed interface against the Java interface name. The third argument
        /// names the Invoker type used to wrap Java objects that implement it.
        /// </summary>
        [global::Android.Runtime.Register ("org/videolan/libvlc/media/MediaPlayer$OnBufferingUpdateListener", "", "Org.Videolan.Libvlc.Media.MediaPlayer/IOnBufferingUpdateListenerInvoker")]
        public interface IOnBufferingUpdateListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

            /// <summary>
            /// The Register string maps onBufferingUpdate to its handler on the Invoker type in the
            /// VlcXamarin assembly. The JNI signature takes a MediaPlayer and an int and returns
            /// void.
            /// </summary>
            [global::Android.Runtime.Register ("onBufferingUpdate", "(Lorg/videolan/libvlc/media/MediaPlayer;I)V", "GetOnBufferingUpdate_Lorg_videolan_libvlc_media_MediaPlayer_IHandler:Org.Videolan.Libvlc.Media.MediaPlayer/IOnBufferingUpdateListenerInvoker, VlcXamarin")]
            void OnBufferingUpdate (global::Org.Videolan.Libvlc.Media.MediaPlayer p0, int p1);

        }

        /// <summary>
        /// Binds the Java OnCompletionListener, whose single callback receives only the
        /// MediaPlayer.
        /// </summary>
        [global::Android.Runtime.Register ("org/videolan/libvlc/media/MediaPlayer$OnCompletionListener", "", "Org.Videolan.Libvlc.Media.MediaPlayer/IOnCompletionListenerInvoker")]
        public interface IOnCompletionListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

            [global::Android.Runtime.Register ("onCompletion", "(Lorg/videolan/libvlc/media/MediaPlayer;)V", "GetOnCompletion_Lorg_videolan_libvlc_media_MediaPlayer_Handler:Org.Videolan.Libvlc.Media.MediaPlayer/IOnCompletionListenerInvoker, VlcXamarin")]
            void OnCompletion (global::Org.Videolan.Libvlc.Media.MediaPlayer p0);

        }

        /// <summary>
        /// Binds the Java OnErrorListener. Its callback returns a value to Java, unlike the void
        /// callbacks.
        /// </summary>
        [global::Android.Runtime.Register ("org/videolan/libvlc/media/MediaPlayer$OnErrorListener", "", "Org.Videolan.Libvlc.Media.MediaPlayer/IOnErrorListenerInvoker")]
        public interface IOnErrorListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

            /// <summary>
            /// "(Lorg/videolan/libvlc/media/MediaPlayer;II)Z" means two int arguments after the
            /// player and a boolean result. The bool returned here goes back to the Java caller.
            /// </summary>
            [global::Android.Runtime.Register ("onError", "(Lorg/videolan/libvlc/media/MediaPlayer;II)Z", "GetOnError_Lorg_videolan_libvlc_media_MediaPlayer_IIHandler:Org.Videolan.Libvlc.Media.MediaPlayer/IOnErrorListenerInvoker, VlcXamarin")]
            bool OnError (global::Org.Videolan.Libvlc.Media.MediaPlayer p0, int p1, int p2);

        }

        /// <summary>
        /// Binds the Java OnInfoListener, which has the same argument and boolean return shape as
        /// OnErrorListener.
        /// </summary>
        [global::Android.Runtime.Register ("org/videolan/libvlc/media/MediaPlayer$OnInfoListener", "", "Org.Videolan.Libvlc.Media.MediaPlayer/IOnInfoListenerInvoker")]
        public interface IOnInfoListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

            [global::Android.Runtime.Register ("onInfo", "(Lorg/videolan/libvlc/media/MediaPlayer;II)Z", "GetOnInfo_Lorg_videolan_libvlc_media_MediaPlayer_IIHandler:Org.Videolan.Libvlc.Media.MediaPlayer/IOnInfoListenerInvoker, VlcXamarin")]
            bool OnInfo (global::Org.Videolan.Libvlc.Media.MediaPlayer p0, int p1, int p2);

        }

        /// <summary>
        /// Binds the Java OnPreparedListener, whose callback receives only the MediaPlayer.
        /// </summary>
        [global::Android.Runtime.Register ("org/videolan/libvlc/media/MediaPlayer$OnPreparedListener", "", "Org.Videolan.Libvlc.Media.MediaPlayer/IOnPreparedListenerInvoker")]
        public interface IOnPreparedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

            [global::Android.Runtime.Register ("onPrepared", "(Lorg/videolan/libvlc/media/MediaPlayer;)V", "GetOnPrepared_Lorg_videolan_libvlc_media_MediaPlayer_Handler:Org.Videolan.Libvlc.Media.MediaPlayer/IOnPreparedListenerInvoker, VlcXamarin")]
            void OnPrepared (global::Org.Videolan.Libvlc.Media.MediaPlayer p0);

        }

        /// <summary>
        /// Binds the Java OnSeekCompleteListener, whose callback receives only the MediaPlayer.
        /// </summary>
        [global::Android.Runtime.Register ("org/videolan/libvlc/media/MediaPlayer$OnSeekCompleteListener", "", "Org.Videolan.Libvlc.Media.MediaPlayer/IOnSeekCompleteListenerInvoker")]
        public interface IOnSeekCompleteListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

            [global::Android.Runtime.Register ("onSeekComplete", "(Lorg/videolan/libvlc/media/MediaPlayer;)V", "GetOnSeekComplete_Lorg_videolan_libvlc_media_MediaPlayer_Handler:Org.Videolan.Libvlc.Media.MediaPlayer/IOnSeekCompleteListenerInvoker, VlcXamarin")]
            void OnSeekComplete (global::Org.Videolan.Libvlc.Media.MediaPlayer p0);

        }

        /// <summary>
        /// Binds the Java OnTimedTextListener, the only listener here whose second argument is an
        /// object rather than an int.
        /// </summary>
        [global::Android.Runtime.Register ("org/videolan/libvlc/media/MediaPlayer$OnTimedTextListener", "", "Org.Videolan.Libvlc.Media.MediaPlayer/IOnTimedTextListenerInvoker")]
        public interface IOnTimedTextListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

            /// <summary>
            /// The TimedText argument arrives as an Android.Media.TimedText wrapper, matching the
            /// Landroid/media/TimedText; type in the JNI signature.
            /// </summary>
            [global::Android.Runtime.Register ("onTimedText", "(Lorg/videolan/libvlc/media/MediaPlayer;Landroid/media/TimedText;)V", "GetOnTimedText_Lorg_videolan_libvlc_media_MediaPlayer_Landroid_media_TimedText_Handler:Org.Videolan.Libvlc.Media.MediaPlayer/IOnTimedTextListenerInvoker, VlcXamarin")]
            void OnTimedText (global::Org.Videolan.Libvlc.Media.MediaPlayer p0, global::Android.Media.TimedText p1);

        }

        /// <summary>
        /// Binds the Java OnVideoSizeChangedListener, whose void callback carries two ints after
        /// the player.
        /// </summary>
        [global::Android.Runtime.Register ("org/videolan/libvlc/media/MediaPlayer$OnVideoSizeChangedListener", "", "Org.Videolan.Libvlc.Media.MediaPlayer/IOnVideoSizeChangedListenerInvoker")]
        public interface IOnVideoSizeChangedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

            /// <summary>
            /// The two int parameters appear as "II" in the JNI signature. Their order must match
            /// the Java callback, because the handler passes them through by position.
            /// </summary>
            [global::Android.Runtime.Register ("onVideoSizeChanged", "(Lorg/videolan/libvlc/media/MediaPlayer;II)V", "GetOnVideoSizeChanged_Lorg_videolan_libvlc_media_MediaPlayer_IIHandler:Org.Videolan.Libvlc.Media.MediaPlayer/IOnVideoSizeChangedListenerInvoker, VlcXamarin")]
            void OnVideoSizeChanged (global::Org.Videolan.Libvlc.Media.MediaPlayer p0, int p1, int p2);

        }

    }
}
