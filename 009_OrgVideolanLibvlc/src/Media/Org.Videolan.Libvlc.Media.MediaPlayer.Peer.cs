/*
 * The peer part of the two MediaPlayer partials beside this file: the Java class reference and the
 * cached method IDs (id_*) and callback delegates (cb_*) their members use.
 */
using System;
using Android.Runtime;

namespace Org.Videolan.Libvlc.Media {
	[global::Android.Runtime.Register ("org/videolan/libvlc/media/MediaPlayer", DoNotGenerateAcw=true)]
	public partial class MediaPlayer {
		/// <summary>
		/// Global JNI reference to the Java class, zero until class_ref is first read;
		/// JNIEnv.FindClass with the ref argument looks the class up once and returns the cached
		/// handle after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/videolan/libvlc/media/MediaPlayer", ref java_class_handle);
			}
		}

		/// <summary>
		/// Cached marshaling delegates for the Java-to-C# callbacks of overridable methods; each
		/// stays null until its handler is first requested, and holding it in a static keeps it
		/// alive while native code may call it.
		/// </summary>
		static Delegate cb_setAudioStreamType_I;
		static Delegate cb_setAuxEffectSendLevel_F;
		static Delegate cb_setDataSource_Landroid_content_Context_Landroid_net_Uri_;
		static Delegate cb_setDataSource_Landroid_content_Context_Landroid_net_Uri_Ljava_util_Map_;
		static Delegate cb_setDataSource_Ljava_io_FileDescriptor_;
		static Delegate cb_setDataSource_Ljava_io_FileDescriptor_JJ;
		static Delegate cb_setDataSource_Ljava_lang_String_;
		static Delegate cb_setDisplay_Landroid_view_SurfaceHolder_;
		static Delegate cb_setNextMediaPlayer_Lorg_videolan_libvlc_media_MediaPlayer_;
		static Delegate cb_setOnBufferingUpdateListener_Lorg_videolan_libvlc_media_MediaPlayer_OnBufferingUpdateListener_;
		static Delegate cb_setOnCompletionListener_Lorg_videolan_libvlc_media_MediaPlayer_OnCompletionListener_;
		static Delegate cb_setOnErrorListener_Lorg_videolan_libvlc_media_MediaPlayer_OnErrorListener_;
		static IntPtr id_setAudioAttributes_Landroid_media_AudioAttributes_;
		static IntPtr id_setAudioStreamType_I;
		static IntPtr id_setAuxEffectSendLevel_F;
		static IntPtr id_setDataSource_Landroid_content_Context_Landroid_net_Uri_;
		static IntPtr id_setDataSource_Landroid_content_Context_Landroid_net_Uri_Ljava_util_Map_;
		static IntPtr id_setDataSource_Ljava_io_FileDescriptor_;
		static IntPtr id_setDataSource_Ljava_io_FileDescriptor_JJ;
		static IntPtr id_setDataSource_Ljava_lang_String_;
		static IntPtr id_setDisplay_Landroid_view_SurfaceHolder_;
		static IntPtr id_setNextMediaPlayer_Lorg_videolan_libvlc_media_MediaPlayer_;
		static IntPtr id_setOnBufferingUpdateListener_Lorg_videolan_libvlc_media_MediaPlayer_OnBufferingUpdateListener_;
		static IntPtr id_setOnCompletionListener_Lorg_videolan_libvlc_media_MediaPlayer_OnCompletionListener_;
		static IntPtr id_setOnErrorListener_Lorg_videolan_libvlc_media_MediaPlayer_OnErrorListener_;

		[global::Android.Runtime.Register ("org/videolan/libvlc/media/MediaPlayer$TrackInfo", DoNotGenerateAcw=true)]
		public partial class TrackInfo {
			/// <summary>
			/// new hides the same-named members TrackInfo inherits, so this handle caches the
			/// nested class itself, whose JVM binary name joins the outer and inner names with $.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/media/MediaPlayer$TrackInfo", ref java_class_handle);
				}
			}

			/// <summary>
			/// Same scheme as the MediaPlayer fields above, for TrackInfo's own methods.
			/// </summary>
			static Delegate cb_describeContents;
			static Delegate cb_getLanguage;
			static Delegate cb_getTrackType;
			static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
			static IntPtr id_describeContents;
			static IntPtr id_getFormat;
			static IntPtr id_getLanguage;
			static IntPtr id_getTrackType;
			static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
		}
	}
}
