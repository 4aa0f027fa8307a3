/*
 * Binds the Java LibVLC MediaPlayer class and its nested Chapter, Event, Equalizer, Navigate,
 * Position, Title and TrackDescription classes to C# through JNI. Each managed member resolves a
 * JNI method or field ID once into a static field, packs its arguments into a JValue buffer and
 * calls the Java object behind Handle. JNIEnv helpers then convert the result and release any
 * returned local reference. In the other direction, each Get...Handler caches a delegate to an n_
 * method that Java invokes when a managed subclass overrides a member. Instances of a subclass
 * call the Java base implementation nonvirtually, so an override that calls base cannot loop back
 * into itself.
 */
using System;
using Android.Runtime;

namespace Org.Videolan.Libvlc
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']"
	[global::Android.Runtime.Register("org/videolan/libvlc/MediaPlayer", DoNotGenerateAcw=true)]
	public class MediaPlayer : global::Org.Videolan.Libvlc.VLCObject
	{
		/// <summary>
		/// Each cb_ field caches the delegate that its Get...Handler method builds, and each id_
		/// field caches the JNI method ID of one Java method. Both stay null or zero until first
		/// use and are then shared by every instance. The suffix repeats the Java parameter
		/// descriptor, so id_setRate_F belongs to setRate taking a float and
		/// id_setVideoTitleDisplay_II to the version taking two ints. JNI tells overloads apart
		/// only by that descriptor.
		/// </summary>
		static Delegate cb_getAspectRatio;
		static Delegate cb_setAspectRatio_Ljava_lang_String_;
		static IntPtr id_getAspectRatio;
		static IntPtr id_setAspectRatio_Ljava_lang_String_;
		static Delegate cb_getAudioDelay;
		static IntPtr id_getAudioDelay;
		static Delegate cb_getAudioTrack;
		static IntPtr id_getAudioTrack;
		static Delegate cb_getAudioTracksCount;
		static IntPtr id_getAudioTracksCount;
		static Delegate cb_getCurrentVideoTrack;
		static IntPtr id_getCurrentVideoTrack;
		static Delegate cb_isPlaying;
		static IntPtr id_isPlaying;
		static Delegate cb_isReleased;
		static IntPtr id_isReleased;
		static Delegate cb_isSeekable;
		static IntPtr id_isSeekable;
		static Delegate cb_getLength;
		static IntPtr id_getLength;
		static Delegate cb_getMedia;
		static Delegate cb_setMedia_Lorg_videolan_libvlc_Media_;
		static IntPtr id_getMedia;
		static IntPtr id_setMedia_Lorg_videolan_libvlc_Media_;
		static Delegate cb_getPlayerState;
		static IntPtr id_getPlayerState;
		static Delegate cb_getRate;
		static Delegate cb_setRate_F;
		static IntPtr id_getRate;
		static IntPtr id_setRate_F;
		static Delegate cb_getScale;
		static Delegate cb_setScale_F;
		static IntPtr id_getScale;
		static IntPtr id_setScale_F;
		static Delegate cb_getSpuDelay;
		static IntPtr id_getSpuDelay;
		static Delegate cb_getSpuTrack;
		static IntPtr id_getSpuTrack;
		static Delegate cb_getSpuTracksCount;
		static IntPtr id_getSpuTracksCount;
		static Delegate cb_getTime;
		static IntPtr id_getTime;
		static Delegate cb_getVLCVout;
		static IntPtr id_getVLCVout;
		static Delegate cb_getVideoTrack;
		static IntPtr id_getVideoTrack;
		static Delegate cb_getVideoTracksCount;
		static IntPtr id_getVideoTracksCount;
		static Delegate cb_getVolume;
		static IntPtr id_getVolume;
		/// <summary>
		/// addSlave has two Java overloads, one taking android.net.Uri and one taking String, so
		/// each needs its own ID and delegate, keyed by its own descriptor.
		/// </summary>
		static Delegate cb_addSlave_ILandroid_net_Uri_Z;
		static IntPtr id_addSlave_ILandroid_net_Uri_Z;
		static Delegate cb_addSlave_ILjava_lang_String_Z;
		static IntPtr id_addSlave_ILjava_lang_String_Z;
		static Delegate cb_getAudioTracks;
		static IntPtr id_getAudioTracks;
		static Delegate cb_getChapter;
		static IntPtr id_getChapter;
		static Delegate cb_getChapters_I;
		static IntPtr id_getChapters_I;
		static Delegate cb_getPosition;
		static IntPtr id_getPosition;
		static Delegate cb_getSpuTracks;
		static IntPtr id_getSpuTracks;
		static Delegate cb_getTitle;
		static IntPtr id_getTitle;
		static Delegate cb_getTitles;
		static IntPtr id_getTitles;
		static Delegate cb_getVideoTracks;
		static IntPtr id_getVideoTracks;
		static Delegate cb_navigate_I;
		static IntPtr id_navigate_I;
		static Delegate cb_nextChapter;
		static IntPtr id_nextChapter;
		/// <summary>
		/// onEventNative and onReleaseNative are bound to protected members. Their slots let the
		/// Java object of a managed subclass reach overrides of OnEventNative and OnReleaseNative
		/// like any other callback.
		/// </summary>
		static Delegate cb_onEventNative_IJJF;
		static IntPtr id_onEventNative_IJJF;
		static Delegate cb_onReleaseNative;
		static IntPtr id_onReleaseNative;
		static Delegate cb_pause;
		static IntPtr id_pause;
		static Delegate cb_play;
		static IntPtr id_play;
		static Delegate cb_previousChapter;
		static IntPtr id_previousChapter;
		static Delegate cb_setAudioDelay_J;
		static IntPtr id_setAudioDelay_J;
		static Delegate cb_setAudioOutput_Ljava_lang_String_;
		static IntPtr id_setAudioOutput_Ljava_lang_String_;
		static Delegate cb_setAudioOutputDevice_Ljava_lang_String_;
		static IntPtr id_setAudioOutputDevice_Ljava_lang_String_;
		static Delegate cb_setAudioTrack_I;
		static IntPtr id_setAudioTrack_I;
		static Delegate cb_setChapter_I;
		static IntPtr id_setChapter_I;
		static Delegate cb_setEqualizer_Lorg_videolan_libvlc_MediaPlayer_Equalizer_;
		static IntPtr id_setEqualizer_Lorg_videolan_libvlc_MediaPlayer_Equalizer_;
		static Delegate cb_setPosition_F;
		static IntPtr id_setPosition_F;
		static Delegate cb_setSpuDelay_J;
		static IntPtr id_setSpuDelay_J;
		static Delegate cb_setSpuTrack_I;
		static IntPtr id_setSpuTrack_I;
		static Delegate cb_setTime_J;
		static IntPtr id_setTime_J;
		static Delegate cb_setTitle_I;
		static IntPtr id_setTitle_I;
		static Delegate cb_setVideoTitleDisplay_II;
		static IntPtr id_setVideoTitleDisplay_II;
		static Delegate cb_setVideoTrack_I;
		static IntPtr id_setVideoTrack_I;
		static Delegate cb_setVideoTrackEnabled_Z;
		static IntPtr id_setVideoTrackEnabled_Z;
		static Delegate cb_setVolume_I;
		static IntPtr id_setVolume_I;
		static Delegate cb_stop;
		static IntPtr id_stop;
		static Delegate cb_updateViewpoint_FFFFZ;
		static IntPtr id_updateViewpoint_FFFFZ;

		/// <summary>
		/// Activation constructor: wraps a Java reference that already exists instead of creating a
		/// Java object. The transfer value decides whether the wrapper takes over, copies or only
		/// borrows the incoming reference, which matters when an object coming from Java is turned
		/// into a MediaPlayer wrapper.
		/// </summary>
		protected MediaPlayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Global class reference for org/videolan/libvlc/MediaPlayer, zero until class_ref is
		/// first read. JNIEnv.FindClass stores the reference through the ref argument and returns
		/// the stored value on later reads. The class lookup therefore runs once, and every method
		/// ID in this class resolves against it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/videolan/libvlc/MediaPlayer", ref java_class_handle); 
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding sits in the Java hierarchy.
		/// Every call compares GetType() with ThresholdType. Equal means virtual dispatch with the
		/// cached ID; different means a managed subclass and a nonvirtual call into this Java
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared by reference with GetType() in every member. A subclass of MediaPlayer never
		/// matches, even if it overrides nothing.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MediaPlayer); }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/constructor[@name='MediaPlayer' and count(parameter)=1 and parameter[1][@type='org.videolan.libvlc.LibVLC']]"
		[Register (".ctor", "(Lorg/videolan/libvlc/LibVLC;)V", "")]
		public unsafe MediaPlayer (global::Org.Videolan.Libvlc.LibVLCLibVLC p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns at once when this wrapper already has a Java peer, for example when the
			// runtime runs this constructor for an object Java itself created. Going on would
			// build a second Java MediaPlayer and replace the handle with it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument buffer lives on the stack, so it needs no pinning during the JNI
				// calls and is gone when the constructor returns. The JValue carries the Java
				// reference held by the LibVLCLibVLC wrapper.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// Subclass path. For class MyPlayer : MediaPlayer, GetType() is MyPlayer, so the
				// Java object is created from the managed type. Its Java class is then the one
				// registered for MyPlayer, whose overrides call back into managed code. For new
				// MediaPlayer(lib), GetType() equals typeof(MediaPlayer) and the else branch
				// creates a plain Java MediaPlayer.
				if (GetType () != typeof (MediaPlayer)) {
					// Creation runs in steps. StartCreateInstance allocates the Java object, and
					// SetHandle binds it to this wrapper with TransferLocalRef, so the wrapper
					// owns the reference. FinishCreateInstance then runs the Java constructor with
					// the same arguments. Because the binding happens before the constructor runs,
					// callbacks made during construction can already find this managed instance.
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lorg/videolan/libvlc/LibVLC;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Lorg/videolan/libvlc/LibVLC;)V", __args);
				} else {
					// Exact-type path: the ID of the constructor taking a LibVLC is fetched on the
					// first plain construction and reused after that. The descriptor string must
					// match the Java constructor exactly, or GetMethodID finds no method.
					if (id_ctor_Lorg_videolan_libvlc_LibVLC_ == IntPtr.Zero)
						id_ctor_Lorg_videolan_libvlc_LibVLC_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/videolan/libvlc/LibVLC;)V");
					SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_videolan_libvlc_LibVLC_, __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Lorg_videolan_libvlc_LibVLC_, __args);
				}
			} finally {
			}
		}
		/// <summary>
		/// Static ID of the Java constructor taking a LibVLC. It is declared after the constructor,
		/// but being static it is zero before the first exact-type construction and set from then
		/// on.
		/// </summary>
		static IntPtr id_ctor_Lorg_videolan_libvlc_LibVLC_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/constructor[@name='MediaPlayer' and count(parameter)=1 and parameter[1][@type='org.videolan.libvlc.Media']]"
		[Register (".ctor", "(Lorg/videolan/libvlc/Media;)V", "")]
		public unsafe MediaPlayer (global::Org.Videolan.Libvlc.MediaLibVLC p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same peer guard as the LibVLC constructor: a wrapper that already has a Java object
			// is left untouched.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot holding the Java reference of the MediaLibVLC argument, passed to
				// whichever creation path runs below.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// Mirrors the branch in the LibVLC constructor, but every descriptor names a Java
				// Media parameter, so this overload always selects the Java constructor taking a
				// Media.
				if (GetType () != typeof (MediaPlayer)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lorg/videolan/libvlc/Media;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Lorg/videolan/libvlc/Media;)V", __args);
				} else {
					// The Media constructor ID is cached separately from the LibVLC one, because
					// the two Java constructors differ only in their descriptor.
					if (id_ctor_Lorg_videolan_libvlc_Media_ == IntPtr.Zero)
						id_ctor_Lorg_videolan_libvlc_Media_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/videolan/libvlc/Media;)V");
					SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_videolan_libvlc_Media_, __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Lorg_videolan_libvlc_Media_, __args);
				}
			} finally {
			}
		}
		/// <summary>
		/// Static ID of the Java constructor taking a Media, filled by the first exact-type
		/// construction through this overload.
		/// </summary>
		static IntPtr id_ctor_Lorg_videolan_libvlc_Media_;

		#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the AspectRatio getter names this method, and the runtime
		/// calls it when a managed subclass is registered with Java. It wraps n_GetAspectRatio in a
		/// marshalling delegate once and keeps it in cb_getAspectRatio. Every registration then
		/// shares one delegate, and the static field keeps it alive while Java can still call it.
		/// </summary>
		static Delegate GetGetAspectRatioHandler ()
		{
			if (cb_getAspectRatio == null)
				cb_getAspectRatio = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAspectRatio);
			return cb_getAspectRatio;
		}

		/// <summary>
		/// Java enters here when getAspectRatio runs on the object of a managed subclass. GetObject
		/// finds the managed peer with DoNotTransfer, because Java still owns native__this. Reading
		/// the virtual AspectRatio runs the override, and NewString hands the result back to Java
		/// as a new string reference.
		/// </summary>
		static IntPtr n_GetAspectRatio (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AspectRatio);
		}
#pragma warning restore 0169

		/// <summary>
		/// Registered for setAspectRatio. It builds and caches the delegate for
		/// n_SetAspectRatio_Ljava_lang_String_; the Action shape matches a Java method that returns
		/// void.
		/// </summary>
		static Delegate GetSetAspectRatio_Ljava_lang_String_Handler ()
		{
			if (cb_setAspectRatio_Ljava_lang_String_ == null)
				cb_setAspectRatio_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAspectRatio_Ljava_lang_String_);
			return cb_setAspectRatio_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry from Java for setAspectRatio on a managed subclass. The Java string is converted
		/// with DoNotTransfer, leaving Java's reference alone, and is then assigned through the
		/// virtual setter so an override sees it.
		/// </summary>
		static void n_SetAspectRatio_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AspectRatio = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getAspectRatio' and count(parameter)=0]"
		public virtual unsafe string AspectRatio {
			[Register ("getAspectRatio", "()Ljava/lang/String;", "GetGetAspectRatioHandler")]
			get {
				// Resolves the Java method ID on first read and keeps it in the static field,
				// where every later read on every instance finds it.
				if (id_getAspectRatio == IntPtr.Zero)
					id_getAspectRatio = JNIEnv.GetMethodID (class_ref, "getAspectRatio", "()Ljava/lang/String;");
				try {
					// Threshold check. A plain MediaPlayer dispatches virtually with the cached
					// ID. For a managed subclass, a virtual call would reach the subclass's Java
					// override, which routes through n_GetAspectRatio into the managed override;
					// if that override calls base, the cycle repeats. The nonvirtual call runs
					// Java MediaPlayer.getAspectRatio directly and looks up its ID again on every
					// call instead of using the cache. In both branches GetString takes ownership
					// of the returned local reference and releases it after the conversion.
					if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAspectRatio), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAspectRatio", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setAspectRatio' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAspectRatio", "(Ljava/lang/String;)V", "GetSetAspectRatio_Ljava_lang_String_Handler")]
			set {
				// The setter's ID has its own lazy lookup, separate from the getter's, because the
				// Java setter has its own name and descriptor.
				if (id_setAspectRatio_Ljava_lang_String_ == IntPtr.Zero)
					id_setAspectRatio_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAspectRatio", "(Ljava/lang/String;)V");
				// Copies the managed string into a new Java string, a local reference that this
				// setter owns. It is created before the try, so the finally only ever deletes a
				// reference that exists.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Same threshold choice as the getter. For a subclass, the setter ID is looked
					// up again on each call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (  Handle, id_setAspectRatio_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAspectRatio", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Runs whether or not the Java call throws, so repeated assignments do not
					// pile up local references in the calling thread's limited local reference
					// table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getAudioDelay, cached like the others. The Func shape returning long matches
		/// the Java descriptor ()J.
		/// </summary>
		static Delegate GetGetAudioDelayHandler ()
		{
			if (cb_getAudioDelay == null)
				cb_getAudioDelay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetAudioDelay);
			return cb_getAudioDelay;
		}

		/// <summary>
		/// Java-to-managed entry for getAudioDelay. It finds the managed peer and returns its
		/// virtual AudioDelay, so a subclass override supplies the value Java sees.
		/// </summary>
		static long n_GetAudioDelay (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AudioDelay;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getAudioDelay' and count(parameter)=0]"
		public virtual unsafe long AudioDelay {
			[Register ("getAudioDelay", "()J", "GetGetAudioDelayHandler")]
			get {
				// Reads the long from Java getAudioDelay and returns it unchanged; the binding
				// applies no unit conversion or range check. There is only a getter: changes go
				// through SetAudioDelay, which reports a boolean.
				if (id_getAudioDelay == IntPtr.Zero)
					id_getAudioDelay = JNIEnv.GetMethodID (class_ref, "getAudioDelay", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getAudioDelay);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAudioDelay", "()J"));
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getAudioTrack. The int that n_GetAudioTrack returns goes back to Java as a
		/// JNI int.
		/// </summary>
		static Delegate GetGetAudioTrackHandler ()
		{
			if (cb_getAudioTrack == null)
				cb_getAudioTrack = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAudioTrack);
			return cb_getAudioTrack;
		}

		/// <summary>
		/// Returns the managed AudioTrack of the subclass to Java, so an override decides what Java
		/// reads.
		/// </summary>
		static int n_GetAudioTrack (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AudioTrack;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getAudioTrack' and count(parameter)=0]"
		public virtual unsafe int AudioTrack {
			[Register ("getAudioTrack", "()I", "GetGetAudioTrackHandler")]
			get {
				// Returns the int from Java getAudioTrack unchanged. The property is read-only:
				// selection goes through SetAudioTrack, and the available choices come from
				// GetAudioTracks.
				if (id_getAudioTrack == IntPtr.Zero)
					id_getAudioTrack = JNIEnv.GetMethodID (class_ref, "getAudioTrack", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getAudioTrack);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAudioTrack", "()I"));
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getAudioTracksCount, cached like the rest on first registration.
		/// </summary>
		static Delegate GetGetAudioTracksCountHandler ()
		{
			if (cb_getAudioTracksCount == null)
				cb_getAudioTracksCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAudioTracksCount);
			return cb_getAudioTracksCount;
		}

		/// <summary>
		/// Forwards a Java call for the count to the managed AudioTracksCount, so a subclass can
		/// supply its own number.
		/// </summary>
		static int n_GetAudioTracksCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AudioTracksCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getAudioTracksCount' and count(parameter)=0]"
		public virtual unsafe int AudioTracksCount {
			[Register ("getAudioTracksCount", "()I", "GetGetAudioTracksCountHandler")]
			get {
				// Returns the int from Java getAudioTracksCount. This is a separate Java call from
				// GetAudioTracks, so the count and the array length can differ if the tracks
				// change between the two calls.
				if (id_getAudioTracksCount == IntPtr.Zero)
					id_getAudioTracksCount = JNIEnv.GetMethodID (class_ref, "getAudioTracksCount", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getAudioTracksCount);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAudioTracksCount", "()I"));
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getCurrentVideoTrack. The delegate returns IntPtr because the Java method
		/// returns an object reference.
		/// </summary>
		static Delegate GetGetCurrentVideoTrackHandler ()
		{
			if (cb_getCurrentVideoTrack == null)
				cb_getCurrentVideoTrack = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentVideoTrack);
			return cb_getCurrentVideoTrack;
		}

		/// <summary>
		/// ToLocalJniHandle gives Java a new local reference to the Java object behind the
		/// VideoTrack the managed property returns; Java receives it as the method result.
		/// </summary>
		static IntPtr n_GetCurrentVideoTrack (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CurrentVideoTrack);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getCurrentVideoTrack' and count(parameter)=0]"
		public virtual unsafe global::Org.Videolan.Libvlc.MediaLibVLC.VideoTrack CurrentVideoTrack {
			[Register ("getCurrentVideoTrack", "()Lorg/videolan/libvlc/Media$VideoTrack;", "GetGetCurrentVideoTrackHandler")]
			get {
				// Resolves the ID with the descriptor of a method returning Media$VideoTrack. Note
				// the dollar sign: JNI names nested Java classes that way.
				if (id_getCurrentVideoTrack == IntPtr.Zero)
					id_getCurrentVideoTrack = JNIEnv.GetMethodID (class_ref, "getCurrentVideoTrack", "()Lorg/videolan/libvlc/Media$VideoTrack;");
				try {
					// GetObject takes ownership of the returned local reference with
					// TransferLocalRef and returns a MediaLibVLC.VideoTrack wrapper for it, so
					// callers never handle raw JNI references.
					if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC.VideoTrack> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentVideoTrack), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC.VideoTrack> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentVideoTrack", "()Lorg/videolan/libvlc/Media$VideoTrack;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for isPlaying. The bool delegate shape matches Java's ()Z, and the result is
		/// marshalled as a JNI boolean.
		/// </summary>
		static Delegate GetIsPlayingHandler ()
		{
			if (cb_isPlaying == null)
				cb_isPlaying = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPlaying);
			return cb_isPlaying;
		}

		/// <summary>
		/// Returns the managed IsPlaying of the subclass to Java.
		/// </summary>
		static bool n_IsPlaying (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPlaying;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='isPlaying' and count(parameter)=0]"
		public virtual unsafe bool IsPlaying {
			[Register ("isPlaying", "()Z", "GetIsPlayingHandler")]
			get {
				// Returns Java isPlaying as read at call time. Nothing is cached on the managed
				// side, so each read crosses JNI.
				if (id_isPlaying == IntPtr.Zero)
					id_isPlaying = JNIEnv.GetMethodID (class_ref, "isPlaying", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isPlaying);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPlaying", "()Z"));
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for isReleased. Together with the override below, it lets a Java caller reach a
		/// further override in a managed subclass of MediaPlayer.
		/// </summary>
		static Delegate GetIsReleasedHandler ()
		{
			if (cb_isReleased == null)
				cb_isReleased = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReleased);
			return cb_isReleased;
		}

		/// <summary>
		/// Returns the managed IsReleased of the subclass to Java.
		/// </summary>
		static bool n_IsReleased (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReleased;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='isReleased' and count(parameter)=0]"
		public override unsafe bool IsReleased {
			// Overrides the VLCObject member, so code holding this player as a VLCObject still
			// gets the Java isReleased answer through this binding.
			[Register ("isReleased", "()Z", "GetIsReleasedHandler")]
			get {
				if (id_isReleased == IntPtr.Zero)
					id_isReleased = JNIEnv.GetMethodID (class_ref, "isReleased", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isReleased);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isReleased", "()Z"));
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for isSeekable, cached in cb_isSeekable.
		/// </summary>
		static Delegate GetIsSeekableHandler ()
		{
			if (cb_isSeekable == null)
				cb_isSeekable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSeekable);
			return cb_isSeekable;
		}

		/// <summary>
		/// Returns the managed IsSeekable of the subclass to Java.
		/// </summary>
		static bool n_IsSeekable (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSeekable;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='isSeekable' and count(parameter)=0]"
		public virtual unsafe bool IsSeekable {
			[Register ("isSeekable", "()Z", "GetIsSeekableHandler")]
			get {
				// Returns Java isSeekable as read at call time. SetTime and SetPosition in this
				// binding do not check it before calling Java.
				if (id_isSeekable == IntPtr.Zero)
					id_isSeekable = JNIEnv.GetMethodID (class_ref, "isSeekable", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isSeekable);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSeekable", "()Z"));
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getLength. The Func returns long, matching ()J.
		/// </summary>
		static Delegate GetGetLengthHandler ()
		{
			if (cb_getLength == null)
				cb_getLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetLength);
			return cb_getLength;
		}

		/// <summary>
		/// Returns the managed Length of the subclass to Java.
		/// </summary>
		static long n_GetLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Length;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getLength' and count(parameter)=0]"
		public virtual unsafe long Length {
			[Register ("getLength", "()J", "GetGetLengthHandler")]
			get {
				// Returns the long from Java getLength unchanged; no conversion happens on the
				// managed side.
				if (id_getLength == IntPtr.Zero)
					id_getLength = JNIEnv.GetMethodID (class_ref, "getLength", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getLength);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLength", "()J"));
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getMedia. The IntPtr result carries an object reference back to Java.
		/// </summary>
		static Delegate GetGetMediaHandler ()
		{
			if (cb_getMedia == null)
				cb_getMedia = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMedia);
			return cb_getMedia;
		}

		/// <summary>
		/// Returns the Media of the override to Java as a new local reference to its Java object.
		/// </summary>
		static IntPtr n_GetMedia (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Media);
		}
#pragma warning restore 0169

		/// <summary>
		/// Handler for setMedia. Its Action shape receives the Java Media reference as an IntPtr.
		/// </summary>
		static Delegate GetSetMedia_Lorg_videolan_libvlc_Media_Handler ()
		{
			if (cb_setMedia_Lorg_videolan_libvlc_Media_ == null)
				cb_setMedia_Lorg_videolan_libvlc_Media_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMedia_Lorg_videolan_libvlc_Media_);
			return cb_setMedia_Lorg_videolan_libvlc_Media_;
		}

		static void n_SetMedia_Lorg_videolan_libvlc_Media_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java Media without taking ownership, because Java keeps its
			// reference, and then assigns it through the virtual setter.
			global::Org.Videolan.Libvlc.MediaLibVLC p0 = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Media = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getMedia' and count(parameter)=0]"
		public virtual unsafe global::Org.Videolan.Libvlc.MediaLibVLC Media {
			[Register ("getMedia", "()Lorg/videolan/libvlc/Media;", "GetGetMediaHandler")]
			get {
				// Returns the Media the Java player holds now, wrapped by GetObject, which takes
				// ownership of the returned local reference.
				if (id_getMedia == IntPtr.Zero)
					id_getMedia = JNIEnv.GetMethodID (class_ref, "getMedia", "()Lorg/videolan/libvlc/Media;");
				try {
					if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (JNIEnv.CallObjectMethod  (Handle, id_getMedia), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMedia", "()Lorg/videolan/libvlc/Media;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setMedia' and count(parameter)=1 and parameter[1][@type='org.videolan.libvlc.Media']]"
			[Register ("setMedia", "(Lorg/videolan/libvlc/Media;)V", "GetSetMedia_Lorg_videolan_libvlc_Media_Handler")]
			set {
				// The setter's ID is cached separately from the getter's, because setMedia has its
				// own descriptor.
				if (id_setMedia_Lorg_videolan_libvlc_Media_ == IntPtr.Zero)
					id_setMedia_Lorg_videolan_libvlc_Media_ = JNIEnv.GetMethodID (class_ref, "setMedia", "(Lorg/videolan/libvlc/Media;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// JValue carries the Java reference already held by the MediaLibVLC wrapper.
					// No new reference is created, so, unlike the string setters, the finally has
					// nothing to delete.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (  Handle, id_setMedia_Lorg_videolan_libvlc_Media_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMedia", "(Lorg/videolan/libvlc/Media;)V"), __args);
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getPlayerState, cached in cb_getPlayerState.
		/// </summary>
		static Delegate GetGetPlayerStateHandler ()
		{
			if (cb_getPlayerState == null)
				cb_getPlayerState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPlayerState);
			return cb_getPlayerState;
		}

		/// <summary>
		/// Returns the managed PlayerState of the subclass to Java.
		/// </summary>
		static int n_GetPlayerState (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PlayerState;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getPlayerState' and count(parameter)=0]"
		public virtual unsafe int PlayerState {
			[Register ("getPlayerState", "()I", "GetGetPlayerStateHandler")]
			get {
				// Returns the int from Java getPlayerState unchanged; turning it into a named
				// state is left to the caller.
				if (id_getPlayerState == IntPtr.Zero)
					id_getPlayerState = JNIEnv.GetMethodID (class_ref, "getPlayerState", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getPlayerState);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPlayerState", "()I"));
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getRate. The Func returning float matches ()F.
		/// </summary>
		static Delegate GetGetRateHandler ()
		{
			if (cb_getRate == null)
				cb_getRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetRate);
			return cb_getRate;
		}

		/// <summary>
		/// Returns the managed Rate of the subclass to Java.
		/// </summary>
		static float n_GetRate (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Rate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Handler for setRate. The float argument passes straight through from Java.
		/// </summary>
		static Delegate GetSetRate_FHandler ()
		{
			if (cb_setRate_F == null)
				cb_setRate_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetRate_F);
			return cb_setRate_F;
		}

		/// <summary>
		/// Assigns the float from Java through the virtual Rate setter, so an override sees each
		/// change Java requests.
		/// </summary>
		static void n_SetRate_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Rate = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getRate' and count(parameter)=0]"
		public virtual unsafe float Rate {
			[Register ("getRate", "()F", "GetGetRateHandler")]
			get {
				// Returns the float from Java getRate unchanged.
				if (id_getRate == IntPtr.Zero)
					id_getRate = JNIEnv.GetMethodID (class_ref, "getRate", "()F");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getRate);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRate", "()F"));
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setRate' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setRate", "(F)V", "GetSetRate_FHandler")]
			set {
				// setRate returns void, so this setter cannot report a rejected value; reading
				// Rate afterwards shows what Java now reports.
				if (id_setRate_F == IntPtr.Zero)
					id_setRate_F = JNIEnv.GetMethodID (class_ref, "setRate", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// JValue(float) passes the value as a Java float, matching the F in the
					// descriptor (F)V.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (  Handle, id_setRate_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRate", "(F)V"), __args);
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getScale, cached in cb_getScale.
		/// </summary>
		static Delegate GetGetScaleHandler ()
		{
			if (cb_getScale == null)
				cb_getScale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetScale);
			return cb_getScale;
		}

		/// <summary>
		/// Returns the managed Scale of the subclass to Java.
		/// </summary>
		static float n_GetScale (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Scale;
		}
#pragma warning restore 0169

		/// <summary>
		/// Handler for setScale. The float from Java goes straight to the managed setter.
		/// </summary>
		static Delegate GetSetScale_FHandler ()
		{
			if (cb_setScale_F == null)
				cb_setScale_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetScale_F);
			return cb_setScale_F;
		}

		/// <summary>
		/// Assigns the float from Java through the virtual Scale setter.
		/// </summary>
		static void n_SetScale_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Scale = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getScale' and count(parameter)=0]"
		public virtual unsafe float Scale {
			[Register ("getScale", "()F", "GetGetScaleHandler")]
			get {
				// Returns the float from Java getScale unchanged.
				if (id_getScale == IntPtr.Zero)
					id_getScale = JNIEnv.GetMethodID (class_ref, "getScale", "()F");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getScale);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScale", "()F"));
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setScale' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setScale", "(F)V", "GetSetScale_FHandler")]
			set {
				// The setter resolves setScale by its (F)V descriptor and keeps the ID separately
				// from the getter's.
				if (id_setScale_F == IntPtr.Zero)
					id_setScale_F = JNIEnv.GetMethodID (class_ref, "setScale", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// One float slot, passed as-is; setScale returns void, so nothing comes back.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (  Handle, id_setScale_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScale", "(F)V"), __args);
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getSpuDelay, cached in cb_getSpuDelay.
		/// </summary>
		static Delegate GetGetSpuDelayHandler ()
		{
			if (cb_getSpuDelay == null)
				cb_getSpuDelay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSpuDelay);
			return cb_getSpuDelay;
		}

		/// <summary>
		/// Returns the managed SpuDelay of the subclass to Java.
		/// </summary>
		static long n_GetSpuDelay (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SpuDelay;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getSpuDelay' and count(parameter)=0]"
		public virtual unsafe long SpuDelay {
			[Register ("getSpuDelay", "()J", "GetGetSpuDelayHandler")]
			get {
				// Getter only, like AudioDelay. SetSpuDelay is the separate method that changes
				// the value and returns a boolean.
				if (id_getSpuDelay == IntPtr.Zero)
					id_getSpuDelay = JNIEnv.GetMethodID (class_ref, "getSpuDelay", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getSpuDelay);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSpuDelay", "()J"));
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getSpuTrack, cached in cb_getSpuTrack.
		/// </summary>
		static Delegate GetGetSpuTrackHandler ()
		{
			if (cb_getSpuTrack == null)
				cb_getSpuTrack = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSpuTrack);
			return cb_getSpuTrack;
		}

		/// <summary>
		/// Returns the managed SpuTrack of the subclass to Java.
		/// </summary>
		static int n_GetSpuTrack (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SpuTrack;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getSpuTrack' and count(parameter)=0]"
		public virtual unsafe int SpuTrack {
			[Register ("getSpuTrack", "()I", "GetGetSpuTrackHandler")]
			get {
				// Returns the int from Java getSpuTrack unchanged. Selection goes through
				// SetSpuTrack, and the list comes from GetSpuTracks.
				if (id_getSpuTrack == IntPtr.Zero)
					id_getSpuTrack = JNIEnv.GetMethodID (class_ref, "getSpuTrack", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getSpuTrack);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSpuTrack", "()I"));
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getSpuTracksCount, cached in cb_getSpuTracksCount.
		/// </summary>
		static Delegate GetGetSpuTracksCountHandler ()
		{
			if (cb_getSpuTracksCount == null)
				cb_getSpuTracksCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSpuTracksCount);
			return cb_getSpuTracksCount;
		}

		/// <summary>
		/// Returns the managed SpuTracksCount of the subclass to Java.
		/// </summary>
		static int n_GetSpuTracksCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SpuTracksCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getSpuTracksCount' and count(parameter)=0]"
		public virtual unsafe int SpuTracksCount {
			[Register ("getSpuTracksCount", "()I", "GetGetSpuTracksCountHandler")]
			get {
				// Returns the int from Java getSpuTracksCount. Like AudioTracksCount, it is a
				// separate call from the matching array method.
				if (id_getSpuTracksCount == IntPtr.Zero)
					id_getSpuTracksCount = JNIEnv.GetMethodID (class_ref, "getSpuTracksCount", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getSpuTracksCount);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSpuTracksCount", "()I"));
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getTime. The Func returning long matches ()J.
		/// </summary>
		static Delegate GetGetTimeHandler ()
		{
			if (cb_getTime == null)
				cb_getTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTime);
			return cb_getTime;
		}

		/// <summary>
		/// Returns the managed Time of the subclass to Java.
		/// </summary>
		static long n_GetTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Time;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getTime' and count(parameter)=0]"
		public virtual unsafe long Time {
			[Register ("getTime", "()J", "GetGetTimeHandler")]
			get {
				// Returns the long from Java getTime unchanged. SetTime is a separate method that
				// also returns a long.
				if (id_getTime == IntPtr.Zero)
					id_getTime = JNIEnv.GetMethodID (class_ref, "getTime", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getTime);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTime", "()J"));
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getVLCVout. The IntPtr result carries the interface object's reference to
		/// Java.
		/// </summary>
		static Delegate GetGetVLCVoutHandler ()
		{
			if (cb_getVLCVout == null)
				cb_getVLCVout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVLCVout);
			return cb_getVLCVout;
		}

		/// <summary>
		/// Turns the IVLCVout of the override into a new local reference for Java to receive.
		/// </summary>
		static IntPtr n_GetVLCVout (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.VLCVout);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getVLCVout' and count(parameter)=0]"
		public virtual unsafe global::Org.Videolan.Libvlc.IVLCVout VLCVout {
			[Register ("getVLCVout", "()Lorg/videolan/libvlc/IVLCVout;", "GetGetVLCVoutHandler")]
			get {
				// GetObject builds a wrapper of the IVLCVout interface type around the returned
				// reference and takes ownership of the local reference.
				if (id_getVLCVout == IntPtr.Zero)
					id_getVLCVout = JNIEnv.GetMethodID (class_ref, "getVLCVout", "()Lorg/videolan/libvlc/IVLCVout;");
				try {
					if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.IVLCVout> (JNIEnv.CallObjectMethod  (Handle, id_getVLCVout), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.IVLCVout> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVLCVout", "()Lorg/videolan/libvlc/IVLCVout;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getVideoTrack, cached in cb_getVideoTrack.
		/// </summary>
		static Delegate GetGetVideoTrackHandler ()
		{
			if (cb_getVideoTrack == null)
				cb_getVideoTrack = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVideoTrack);
			return cb_getVideoTrack;
		}

		/// <summary>
		/// Returns the managed VideoTrack of the subclass to Java.
		/// </summary>
		static int n_GetVideoTrack (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VideoTrack;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getVideoTrack' and count(parameter)=0]"
		public virtual unsafe int VideoTrack {
			[Register ("getVideoTrack", "()I", "GetGetVideoTrackHandler")]
			get {
				// Returns an int from Java getVideoTrack. CurrentVideoTrack is a different Java
				// call that returns an object instead of an int.
				if (id_getVideoTrack == IntPtr.Zero)
					id_getVideoTrack = JNIEnv.GetMethodID (class_ref, "getVideoTrack", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getVideoTrack);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVideoTrack", "()I"));
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getVideoTracksCount, cached in cb_getVideoTracksCount.
		/// </summary>
		static Delegate GetGetVideoTracksCountHandler ()
		{
			if (cb_getVideoTracksCount == null)
				cb_getVideoTracksCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVideoTracksCount);
			return cb_getVideoTracksCount;
		}

		/// <summary>
		/// Returns the managed VideoTracksCount of the subclass to Java.
		/// </summary>
		static int n_GetVideoTracksCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VideoTracksCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getVideoTracksCount' and count(parameter)=0]"
		public virtual unsafe int VideoTracksCount {
			[Register ("getVideoTracksCount", "()I", "GetGetVideoTracksCountHandler")]
			get {
				// Returns the int from Java getVideoTracksCount unchanged.
				if (id_getVideoTracksCount == IntPtr.Zero)
					id_getVideoTracksCount = JNIEnv.GetMethodID (class_ref, "getVideoTracksCount", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getVideoTracksCount);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVideoTracksCount", "()I"));
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getVolume, cached in cb_getVolume.
		/// </summary>
		static Delegate GetGetVolumeHandler ()
		{
			if (cb_getVolume == null)
				cb_getVolume = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVolume);
			return cb_getVolume;
		}

		/// <summary>
		/// Returns the managed Volume of the subclass to Java.
		/// </summary>
		static int n_GetVolume (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Volume;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getVolume' and count(parameter)=0]"
		public virtual unsafe int Volume {
			[Register ("getVolume", "()I", "GetGetVolumeHandler")]
			get {
				// Getter only. SetVolume changes the value and returns the int result from Java,
				// so Volume has no property setter.
				if (id_getVolume == IntPtr.Zero)
					id_getVolume = JNIEnv.GetMethodID (class_ref, "getVolume", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getVolume);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVolume", "()I"));
				} finally {
				}
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for the Uri overload of addSlave. The Func shape takes an int, a Uri reference
		/// and a boolean and returns a boolean, matching (ILandroid/net/Uri;Z)Z.
		/// </summary>
		static Delegate GetAddSlave_ILandroid_net_Uri_ZHandler ()
		{
			if (cb_addSlave_ILandroid_net_Uri_Z == null)
				cb_addSlave_ILandroid_net_Uri_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool, bool>) n_AddSlave_ILandroid_net_Uri_Z);
			return cb_addSlave_ILandroid_net_Uri_Z;
		}

		/// <summary>
		/// Java enters here for the Uri overload. The Uri is wrapped without ownership, and all
		/// three values go unchanged to the managed AddSlave taking a Uri, whose result becomes the
		/// JNI boolean return.
		/// </summary>
		static bool n_AddSlave_ILandroid_net_Uri_Z (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, bool p2)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri p1 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddSlave (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='addSlave' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='android.net.Uri'] and parameter[3][@type='boolean']]"
		[Register ("addSlave", "(ILandroid/net/Uri;Z)Z", "GetAddSlave_ILandroid_net_Uri_ZHandler")]
		public virtual unsafe bool AddSlave (int p0, global::Android.Net.Uri p1, bool p2)
		{
			// Looks up the Uri overload by its full descriptor; the String overload below caches
			// its own ID.
			if (id_addSlave_ILandroid_net_Uri_Z == IntPtr.Zero)
				id_addSlave_ILandroid_net_Uri_Z = JNIEnv.GetMethodID (class_ref, "addSlave", "(ILandroid/net/Uri;Z)Z");
			try {
				// Three slots in Java parameter order: the int, the Java reference of the Uri and
				// the boolean. The order must match the descriptor, or Java reads the wrong
				// values.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				bool __ret;
				// Both branches store into __ret, so a single return serves either path.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (  Handle, id_addSlave_ILandroid_net_Uri_Z, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addSlave", "(ILandroid/net/Uri;Z)Z"), __args);
				return __ret;
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for the String overload of addSlave. It has the same delegate shape as the Uri
		/// overload; only the Java method behind it differs.
		/// </summary>
		static Delegate GetAddSlave_ILjava_lang_String_ZHandler ()
		{
			if (cb_addSlave_ILjava_lang_String_Z == null)
				cb_addSlave_ILjava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool, bool>) n_AddSlave_ILjava_lang_String_Z);
			return cb_addSlave_ILjava_lang_String_Z;
		}

		/// <summary>
		/// Converts the Java string without ownership and calls the managed AddSlave taking a
		/// string; C# overload resolution picks that version from the argument's string type.
		/// </summary>
		static bool n_AddSlave_ILjava_lang_String_Z (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, bool p2)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddSlave (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='addSlave' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("addSlave", "(ILjava/lang/String;Z)Z", "GetAddSlave_ILjava_lang_String_ZHandler")]
		public virtual unsafe bool AddSlave (int p0, string p1, bool p2)
		{
			if (id_addSlave_ILjava_lang_String_Z == IntPtr.Zero)
				id_addSlave_ILjava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "addSlave", "(ILjava/lang/String;Z)Z");
			// The string becomes a Java local reference before the try, so the finally deletes it
			// whether the call returns or throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				// The slot holds the new Java string reference, not the managed string, which JNI
				// could not read.
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (  Handle, id_addSlave_ILjava_lang_String_Z, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addSlave", "(ILjava/lang/String;Z)Z"), __args);
				return __ret;
			} finally {
				// Releases the Java string copy after the call; Java keeps its own reference if it
				// stored the value.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getAudioTracks. The delegate returns IntPtr because Java receives an array
		/// reference.
		/// </summary>
		static Delegate GetGetAudioTracksHandler ()
		{
			if (cb_getAudioTracks == null)
				cb_getAudioTracks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAudioTracks);
			return cb_getAudioTracks;
		}

		/// <summary>
		/// Java enters here for getAudioTracks on a managed subclass.
		/// </summary>
		static IntPtr n_GetAudioTracks (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a Java array of the Java objects behind the managed TrackDescription
			// wrappers, so Java gets a real array object back.
			return JNIEnv.NewArray (__this.GetAudioTracks ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getAudioTracks' and count(parameter)=0]"
		[Register ("getAudioTracks", "()[Lorg/videolan/libvlc/MediaPlayer$TrackDescription;", "GetGetAudioTracksHandler")]
		public virtual unsafe global::Org.Videolan.Libvlc.MediaPlayer.TrackDescription[] GetAudioTracks ()
		{
			if (id_getAudioTracks == IntPtr.Zero)
				id_getAudioTracks = JNIEnv.GetMethodID (class_ref, "getAudioTracks", "()[Lorg/videolan/libvlc/MediaPlayer$TrackDescription;");
			try {
				// GetArray copies the returned Java array into a managed TrackDescription[],
				// wrapping each element, and takes ownership of the array's local reference. The
				// managed array is a copy, so tracks added on the Java side later do not appear in
				// it.
				if (GetType () == ThresholdType)
					return (global::Org.Videolan.Libvlc.MediaPlayer.TrackDescription[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getAudioTracks), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Videolan.Libvlc.MediaPlayer.TrackDescription));
				else
					return (global::Org.Videolan.Libvlc.MediaPlayer.TrackDescription[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAudioTracks", "()[Lorg/videolan/libvlc/MediaPlayer$TrackDescription;")), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Videolan.Libvlc.MediaPlayer.TrackDescription));
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getChapter, cached in cb_getChapter.
		/// </summary>
		static Delegate GetGetChapterHandler ()
		{
			if (cb_getChapter == null)
				cb_getChapter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetChapter);
			return cb_getChapter;
		}

		/// <summary>
		/// Returns the GetChapter result of the subclass to Java.
		/// </summary>
		static int n_GetChapter (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetChapter ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getChapter' and count(parameter)=0]"
		[Register ("getChapter", "()I", "GetGetChapterHandler")]
		public virtual unsafe int GetChapter ()
		{
			// Returns the int from Java getChapter unchanged. This binding exposes it as a method,
			// so SetChapter is a separate method as well.
			if (id_getChapter == IntPtr.Zero)
				id_getChapter = JNIEnv.GetMethodID (class_ref, "getChapter", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getChapter);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChapter", "()I"));
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getChapters. The Func shape adds an int argument and returns the array
		/// reference.
		/// </summary>
		static Delegate GetGetChapters_IHandler ()
		{
			if (cb_getChapters_I == null)
				cb_getChapters_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetChapters_I);
			return cb_getChapters_I;
		}

		/// <summary>
		/// Java enters here for getChapters with an int argument.
		/// </summary>
		static IntPtr n_GetChapters_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the int through to the managed GetChapters and returns the resulting Chapter
			// array to Java as a new Java array.
			return JNIEnv.NewArray (__this.GetChapters (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getChapters' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getChapters", "(I)[Lorg/videolan/libvlc/MediaPlayer$Chapter;", "GetGetChapters_IHandler")]
		public virtual unsafe global::Org.Videolan.Libvlc.MediaPlayer.Chapter[] GetChapters (int p0)
		{
			if (id_getChapters_I == IntPtr.Zero)
				id_getChapters_I = JNIEnv.GetMethodID (class_ref, "getChapters", "(I)[Lorg/videolan/libvlc/MediaPlayer$Chapter;");
			try {
				// One slot carries the int. It is passed on both branches, and the returned array
				// is copied into Chapter wrappers the same way GetAudioTracks copies tracks.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return (global::Org.Videolan.Libvlc.MediaPlayer.Chapter[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getChapters_I, __args), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Videolan.Libvlc.MediaPlayer.Chapter));
				else
					return (global::Org.Videolan.Libvlc.MediaPlayer.Chapter[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChapters", "(I)[Lorg/videolan/libvlc/MediaPlayer$Chapter;"), __args), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Videolan.Libvlc.MediaPlayer.Chapter));
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getPosition, cached in cb_getPosition.
		/// </summary>
		static Delegate GetGetPositionHandler ()
		{
			if (cb_getPosition == null)
				cb_getPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetPosition);
			return cb_getPosition;
		}

		/// <summary>
		/// Returns the GetPosition result of the subclass to Java.
		/// </summary>
		static float n_GetPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetPosition ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getPosition' and count(parameter)=0]"
		[Register ("getPosition", "()F", "GetGetPositionHandler")]
		public virtual unsafe float GetPosition ()
		{
			// Returns the float from Java getPosition unchanged. SetPosition is the matching
			// setter method.
			if (id_getPosition == IntPtr.Zero)
				id_getPosition = JNIEnv.GetMethodID (class_ref, "getPosition", "()F");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod  (Handle, id_getPosition);
				else
					return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPosition", "()F"));
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getSpuTracks. It returns an array reference, like the audio and video track
		/// handlers.
		/// </summary>
		static Delegate GetGetSpuTracksHandler ()
		{
			if (cb_getSpuTracks == null)
				cb_getSpuTracks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSpuTracks);
			return cb_getSpuTracks;
		}

		/// <summary>
		/// Returns the managed SpuTracks of the subclass to Java as a new Java array.
		/// </summary>
		static IntPtr n_GetSpuTracks (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSpuTracks ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getSpuTracks' and count(parameter)=0]"
		[Register ("getSpuTracks", "()[Lorg/videolan/libvlc/MediaPlayer$TrackDescription;", "GetGetSpuTracksHandler")]
		public virtual unsafe global::Org.Videolan.Libvlc.MediaPlayer.TrackDescription[] GetSpuTracks ()
		{
			if (id_getSpuTracks == IntPtr.Zero)
				id_getSpuTracks = JNIEnv.GetMethodID (class_ref, "getSpuTracks", "()[Lorg/videolan/libvlc/MediaPlayer$TrackDescription;");
			try {
				// Copies the Java array into TrackDescription wrappers, the same element type the
				// audio and video track lists use.
				if (GetType () == ThresholdType)
					return (global::Org.Videolan.Libvlc.MediaPlayer.TrackDescription[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSpuTracks), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Videolan.Libvlc.MediaPlayer.TrackDescription));
				else
					return (global::Org.Videolan.Libvlc.MediaPlayer.TrackDescription[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSpuTracks", "()[Lorg/videolan/libvlc/MediaPlayer$TrackDescription;")), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Videolan.Libvlc.MediaPlayer.TrackDescription));
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getTitle, cached in cb_getTitle.
		/// </summary>
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTitle);
			return cb_getTitle;
		}

		/// <summary>
		/// Returns the GetTitle result of the subclass to Java.
		/// </summary>
		static int n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTitle ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getTitle' and count(parameter)=0]"
		[Register ("getTitle", "()I", "GetGetTitleHandler")]
		public virtual unsafe int GetTitle ()
		{
			// Returns the int from Java getTitle unchanged; SetTitle is the matching setter
			// method.
			if (id_getTitle == IntPtr.Zero)
				id_getTitle = JNIEnv.GetMethodID (class_ref, "getTitle", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getTitle);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTitle", "()I"));
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getTitles. The delegate returns the array reference.
		/// </summary>
		static Delegate GetGetTitlesHandler ()
		{
			if (cb_getTitles == null)
				cb_getTitles = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTitles);
			return cb_getTitles;
		}

		/// <summary>
		/// Returns the managed Title array of the subclass to Java as a new Java array.
		/// </summary>
		static IntPtr n_GetTitles (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetTitles ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getTitles' and count(parameter)=0]"
		[Register ("getTitles", "()[Lorg/videolan/libvlc/MediaPlayer$Title;", "GetGetTitlesHandler")]
		public virtual unsafe global::Org.Videolan.Libvlc.MediaPlayer.Title[] GetTitles ()
		{
			if (id_getTitles == IntPtr.Zero)
				id_getTitles = JNIEnv.GetMethodID (class_ref, "getTitles", "()[Lorg/videolan/libvlc/MediaPlayer$Title;");
			try {
				// GetArray wraps each element as a MediaPlayer.Title and takes ownership of the
				// array reference.
				if (GetType () == ThresholdType)
					return (global::Org.Videolan.Libvlc.MediaPlayer.Title[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getTitles), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Videolan.Libvlc.MediaPlayer.Title));
				else
					return (global::Org.Videolan.Libvlc.MediaPlayer.Title[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTitles", "()[Lorg/videolan/libvlc/MediaPlayer$Title;")), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Videolan.Libvlc.MediaPlayer.Title));
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for getVideoTracks, cached in cb_getVideoTracks.
		/// </summary>
		static Delegate GetGetVideoTracksHandler ()
		{
			if (cb_getVideoTracks == null)
				cb_getVideoTracks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVideoTracks);
			return cb_getVideoTracks;
		}

		/// <summary>
		/// Returns the managed video track list of the subclass to Java as a new Java array.
		/// </summary>
		static IntPtr n_GetVideoTracks (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetVideoTracks ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='getVideoTracks' and count(parameter)=0]"
		[Register ("getVideoTracks", "()[Lorg/videolan/libvlc/MediaPlayer$TrackDescription;", "GetGetVideoTracksHandler")]
		public virtual unsafe global::Org.Videolan.Libvlc.MediaPlayer.TrackDescription[] GetVideoTracks ()
		{
			if (id_getVideoTracks == IntPtr.Zero)
				id_getVideoTracks = JNIEnv.GetMethodID (class_ref, "getVideoTracks", "()[Lorg/videolan/libvlc/MediaPlayer$TrackDescription;");
			try {
				// Copies the Java array into TrackDescription wrappers. Unlike CurrentVideoTrack,
				// these are track descriptions, not Media video track objects.
				if (GetType () == ThresholdType)
					return (global::Org.Videolan.Libvlc.MediaPlayer.TrackDescription[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getVideoTracks), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Videolan.Libvlc.MediaPlayer.TrackDescription));
				else
					return (global::Org.Videolan.Libvlc.MediaPlayer.TrackDescription[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVideoTracks", "()[Lorg/videolan/libvlc/MediaPlayer$TrackDescription;")), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Videolan.Libvlc.MediaPlayer.TrackDescription));
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for Java navigate. It is named after the C# method InvokeNavigate, while the cb_
		/// field keeps the Java name.
		/// </summary>
		static Delegate GetInvokeNavigate_IHandler ()
		{
			if (cb_navigate_I == null)
				cb_navigate_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_InvokeNavigate_I);
			return cb_navigate_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed InvokeNavigate, so an override receives it
		/// unchanged.
		/// </summary>
		static void n_InvokeNavigate_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InvokeNavigate (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='navigate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("navigate", "(I)V", "GetInvokeNavigate_IHandler")]
		public virtual unsafe void InvokeNavigate (int p0)
		{
			// A C# member named Navigate would clash with the nested Navigate class, so this
			// method is called InvokeNavigate; the Register attribute still binds it to Java
			// navigate with descriptor (I)V.
			if (id_navigate_I == IntPtr.Zero)
				id_navigate_I = JNIEnv.GetMethodID (class_ref, "navigate", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// One int slot, passed unchanged; navigate returns void.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_navigate_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "navigate", "(I)V"), __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for nextChapter, cached in cb_nextChapter.
		/// </summary>
		static Delegate GetNextChapterHandler ()
		{
			if (cb_nextChapter == null)
				cb_nextChapter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_NextChapter);
			return cb_nextChapter;
		}

		/// <summary>
		/// Returns the NextChapter result of the subclass to Java.
		/// </summary>
		static int n_NextChapter (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NextChapter ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='nextChapter' and count(parameter)=0]"
		[Register ("nextChapter", "()I", "GetNextChapterHandler")]
		public virtual unsafe int NextChapter ()
		{
			// Returns the int from Java nextChapter unchanged.
			if (id_nextChapter == IntPtr.Zero)
				id_nextChapter = JNIEnv.GetMethodID (class_ref, "nextChapter", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_nextChapter);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "nextChapter", "()I"));
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for onEventNative. The Func shape takes an int, two longs and a float and
		/// returns an object reference, matching (IJJF) with an Event result.
		/// </summary>
		static Delegate GetOnEventNative_IJJFHandler ()
		{
			if (cb_onEventNative_IJJF == null)
				cb_onEventNative_IJJF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long, long, float, IntPtr>) n_OnEventNative_IJJF);
			return cb_onEventNative_IJJF;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides OnEventNative. The four primitive
		/// values pass straight through, and the Event wrapper that comes back is returned to Java
		/// as a new local reference, so the override decides which Event object Java receives.
		/// </summary>
		static IntPtr n_OnEventNative_IJJF (IntPtr jnienv, IntPtr native__this, int p0, long p1, long p2, float p3)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OnEventNative (p0, p1, p2, p3));
		}
#pragma warning restore 0169

		/// <summary>
		/// Handler for onReleaseNative, cached in cb_onReleaseNative.
		/// </summary>
		static Delegate GetOnReleaseNativeHandler ()
		{
			if (cb_onReleaseNative == null)
				cb_onReleaseNative = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnReleaseNative);
			return cb_onReleaseNative;
		}

		/// <summary>
		/// Forwards the Java call to the managed OnReleaseNative, so a further override in a
		/// subclass runs.
		/// </summary>
		static void n_OnReleaseNative (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReleaseNative ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='onEventNative' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='float']]"
		[Register ("onEventNative", "(IJJF)Lorg/videolan/libvlc/MediaPlayer$Event;", "GetOnEventNative_IJJFHandler")]
		protected virtual unsafe global::Org.Videolan.Libvlc.MediaPlayer.Event OnEventNative (int p0, long p1, long p2, float p3)
		{
			// Protected, so reachable only from subclasses. The ID is looked up with the full
			// descriptor, including the MediaPlayer$Event return type.
			if (id_onEventNative_IJJF == IntPtr.Zero)
				id_onEventNative_IJJF = JNIEnv.GetMethodID (class_ref, "onEventNative", "(IJJF)Lorg/videolan/libvlc/MediaPlayer$Event;");
			try {
				// Four slots in descriptor order: int, long, long, float.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// Plain instances call virtually. A subclass calls the Java base method
				// nonvirtually, and GetObject wraps the returned Event and takes ownership of its
				// local reference.
				if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Event> (JNIEnv.CallObjectMethod  (Handle, id_onEventNative_IJJF, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Event> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onEventNative", "(IJJF)Lorg/videolan/libvlc/MediaPlayer$Event;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='onReleaseNative' and count(parameter)=0]"
		[Register ("onReleaseNative", "()V", "GetOnReleaseNativeHandler")]
		protected override unsafe void OnReleaseNative ()
		{
			// Overrides the VLCObject member, so a call made through a VLCObject reference still
			// reaches Java onReleaseNative for this player.
			if (id_onReleaseNative == IntPtr.Zero)
				id_onReleaseNative = JNIEnv.GetMethodID (class_ref, "onReleaseNative", "()V");
			try {

				// No arguments and no result: the only effect is whatever Java onReleaseNative
				// does to the player.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onReleaseNative);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onReleaseNative", "()V"));
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for pause, cached in cb_pause.
		/// </summary>
		static Delegate GetPauseHandler ()
		{
			if (cb_pause == null)
				cb_pause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Pause);
			return cb_pause;
		}

		/// <summary>
		/// Forwards the Java call to the managed Pause, so a subclass override runs.
		/// </summary>
		static void n_Pause (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pause ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "GetPauseHandler")]
		public virtual unsafe void Pause ()
		{
			// Nothing comes back from Java pause, so any resulting state has to be read
			// afterwards, for example through IsPlaying or PlayerState.
			if (id_pause == IntPtr.Zero)
				id_pause = JNIEnv.GetMethodID (class_ref, "pause", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_pause);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "pause", "()V"));
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for play, cached in cb_play.
		/// </summary>
		static Delegate GetPlayHandler ()
		{
			if (cb_play == null)
				cb_play = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Play);
			return cb_play;
		}

		/// <summary>
		/// Forwards the Java call to the managed Play.
		/// </summary>
		static void n_Play (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Play ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='play' and count(parameter)=0]"
		[Register ("play", "()V", "GetPlayHandler")]
		public virtual unsafe void Play ()
		{
			// Java play returns void. Play sends no Media of its own; the player uses whatever
			// Media was set on the Java side, for instance through the Media property or the Media
			// constructor.
			if (id_play == IntPtr.Zero)
				id_play = JNIEnv.GetMethodID (class_ref, "play", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_play);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "play", "()V"));
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for previousChapter, cached in cb_previousChapter.
		/// </summary>
		static Delegate GetPreviousChapterHandler ()
		{
			if (cb_previousChapter == null)
				cb_previousChapter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_PreviousChapter);
			return cb_previousChapter;
		}

		/// <summary>
		/// Returns the PreviousChapter result of the subclass to Java.
		/// </summary>
		static int n_PreviousChapter (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PreviousChapter ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='previousChapter' and count(parameter)=0]"
		[Register ("previousChapter", "()I", "GetPreviousChapterHandler")]
		public virtual unsafe int PreviousChapter ()
		{
			// Returns the int from Java previousChapter unchanged.
			if (id_previousChapter == IntPtr.Zero)
				id_previousChapter = JNIEnv.GetMethodID (class_ref, "previousChapter", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_previousChapter);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "previousChapter", "()I"));
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for setAudioDelay. The Func takes a long and returns a bool, matching (J)Z.
		/// </summary>
		static Delegate GetSetAudioDelay_JHandler ()
		{
			if (cb_setAudioDelay_J == null)
				cb_setAudioDelay_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, bool>) n_SetAudioDelay_J);
			return cb_setAudioDelay_J;
		}

		/// <summary>
		/// Passes the long from Java to the managed SetAudioDelay and returns its boolean.
		/// </summary>
		static bool n_SetAudioDelay_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetAudioDelay (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setAudioDelay' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setAudioDelay", "(J)Z", "GetSetAudioDelay_JHandler")]
		public virtual unsafe bool SetAudioDelay (long p0)
		{
			// Returns the boolean from Java setAudioDelay unchanged; the binding does not read
			// AudioDelay back to confirm it.
			if (id_setAudioDelay_J == IntPtr.Zero)
				id_setAudioDelay_J = JNIEnv.GetMethodID (class_ref, "setAudioDelay", "(J)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				// One long slot, passed as-is.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_setAudioDelay_J, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAudioDelay", "(J)Z"), __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for setAudioOutput. It takes a string reference and returns a boolean.
		/// </summary>
		static Delegate GetSetAudioOutput_Ljava_lang_String_Handler ()
		{
			if (cb_setAudioOutput_Ljava_lang_String_ == null)
				cb_setAudioOutput_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetAudioOutput_Ljava_lang_String_);
			return cb_setAudioOutput_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string without ownership, calls the managed SetAudioOutput and returns
		/// its boolean to Java.
		/// </summary>
		static bool n_SetAudioOutput_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetAudioOutput (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setAudioOutput' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAudioOutput", "(Ljava/lang/String;)Z", "GetSetAudioOutput_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetAudioOutput (string p0)
		{
			if (id_setAudioOutput_Ljava_lang_String_ == IntPtr.Zero)
				id_setAudioOutput_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAudioOutput", "(Ljava/lang/String;)Z");
			// Creates the Java string before the try, so the finally always has a valid reference
			// to delete.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (  Handle, id_setAudioOutput_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAudioOutput", "(Ljava/lang/String;)Z"), __args);
				return __ret;
			} finally {
				// Deletes the local string reference even if the call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for setAudioOutputDevice. It has the same shape as setAudioOutput but is bound
		/// to a different Java method.
		/// </summary>
		static Delegate GetSetAudioOutputDevice_Ljava_lang_String_Handler ()
		{
			if (cb_setAudioOutputDevice_Ljava_lang_String_ == null)
				cb_setAudioOutputDevice_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetAudioOutputDevice_Ljava_lang_String_);
			return cb_setAudioOutputDevice_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string without ownership and returns the boolean from the managed
		/// SetAudioOutputDevice.
		/// </summary>
		static bool n_SetAudioOutputDevice_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetAudioOutputDevice (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setAudioOutputDevice' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAudioOutputDevice", "(Ljava/lang/String;)Z", "GetSetAudioOutputDevice_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetAudioOutputDevice (string p0)
		{
			if (id_setAudioOutputDevice_Ljava_lang_String_ == IntPtr.Zero)
				id_setAudioOutputDevice_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAudioOutputDevice", "(Ljava/lang/String;)Z");
			// Same string handling as SetAudioOutput: a local Java string is created before the
			// call and deleted in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (  Handle, id_setAudioOutputDevice_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAudioOutputDevice", "(Ljava/lang/String;)Z"), __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for setAudioTrack, taking an int and returning a bool.
		/// </summary>
		static Delegate GetSetAudioTrack_IHandler ()
		{
			if (cb_setAudioTrack_I == null)
				cb_setAudioTrack_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_SetAudioTrack_I);
			return cb_setAudioTrack_I;
		}

		/// <summary>
		/// Returns the SetAudioTrack result of the subclass to Java.
		/// </summary>
		static bool n_SetAudioTrack_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetAudioTrack (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setAudioTrack' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setAudioTrack", "(I)Z", "GetSetAudioTrack_IHandler")]
		public virtual unsafe bool SetAudioTrack (int p0)
		{
			// Returns the boolean from Java setAudioTrack unchanged. The int goes through as
			// given, with no check against AudioTracksCount.
			if (id_setAudioTrack_I == IntPtr.Zero)
				id_setAudioTrack_I = JNIEnv.GetMethodID (class_ref, "setAudioTrack", "(I)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_setAudioTrack_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAudioTrack", "(I)Z"), __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for setChapter. The Action shape matches a Java method returning void.
		/// </summary>
		static Delegate GetSetChapter_IHandler ()
		{
			if (cb_setChapter_I == null)
				cb_setChapter_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetChapter_I);
			return cb_setChapter_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed SetChapter.
		/// </summary>
		static void n_SetChapter_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetChapter (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setChapter' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setChapter", "(I)V", "GetSetChapter_IHandler")]
		public virtual unsafe void SetChapter (int p0)
		{
			// setChapter returns void, so the only way to see the outcome is to call GetChapter
			// afterwards.
			if (id_setChapter_I == IntPtr.Zero)
				id_setChapter_I = JNIEnv.GetMethodID (class_ref, "setChapter", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setChapter_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChapter", "(I)V"), __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for setEqualizer. It takes an object reference and returns a boolean.
		/// </summary>
		static Delegate GetSetEqualizer_Lorg_videolan_libvlc_MediaPlayer_Equalizer_Handler ()
		{
			if (cb_setEqualizer_Lorg_videolan_libvlc_MediaPlayer_Equalizer_ == null)
				cb_setEqualizer_Lorg_videolan_libvlc_MediaPlayer_Equalizer_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetEqualizer_Lorg_videolan_libvlc_MediaPlayer_Equalizer_);
			return cb_setEqualizer_Lorg_videolan_libvlc_MediaPlayer_Equalizer_;
		}

		/// <summary>
		/// Java enters here for setEqualizer on a managed subclass.
		/// </summary>
		static bool n_SetEqualizer_Lorg_videolan_libvlc_MediaPlayer_Equalizer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Equalizer without taking ownership before calling the managed
			// SetEqualizer.
			global::Org.Videolan.Libvlc.MediaPlayer.Equalizer p0 = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Equalizer> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetEqualizer (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setEqualizer' and count(parameter)=1 and parameter[1][@type='org.videolan.libvlc.MediaPlayer.Equalizer']]"
		[Register ("setEqualizer", "(Lorg/videolan/libvlc/MediaPlayer$Equalizer;)Z", "GetSetEqualizer_Lorg_videolan_libvlc_MediaPlayer_Equalizer_Handler")]
		public virtual unsafe bool SetEqualizer (global::Org.Videolan.Libvlc.MediaPlayer.Equalizer p0)
		{
			if (id_setEqualizer_Lorg_videolan_libvlc_MediaPlayer_Equalizer_ == IntPtr.Zero)
				id_setEqualizer_Lorg_videolan_libvlc_MediaPlayer_Equalizer_ = JNIEnv.GetMethodID (class_ref, "setEqualizer", "(Lorg/videolan/libvlc/MediaPlayer$Equalizer;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				// The slot carries the Java reference already held by the Equalizer wrapper, so no
				// local reference needs deleting afterwards.
				__args [0] = new JValue (p0);
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (  Handle, id_setEqualizer_Lorg_videolan_libvlc_MediaPlayer_Equalizer_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEqualizer", "(Lorg/videolan/libvlc/MediaPlayer$Equalizer;)Z"), __args);
				return __ret;
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for setPosition, taking a float.
		/// </summary>
		static Delegate GetSetPosition_FHandler ()
		{
			if (cb_setPosition_F == null)
				cb_setPosition_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetPosition_F);
			return cb_setPosition_F;
		}

		/// <summary>
		/// Forwards the float from Java to the managed SetPosition.
		/// </summary>
		static void n_SetPosition_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPosition (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setPosition' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setPosition", "(F)V", "GetSetPosition_FHandler")]
		public virtual unsafe void SetPosition (float p0)
		{
			// Resolves setPosition by its (F)V descriptor.
			if (id_setPosition_F == IntPtr.Zero)
				id_setPosition_F = JNIEnv.GetMethodID (class_ref, "setPosition", "(F)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// One float slot. Java setPosition returns void, so this method reports nothing
				// back.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setPosition_F, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPosition", "(F)V"), __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for setSpuDelay, taking a long and returning a bool.
		/// </summary>
		static Delegate GetSetSpuDelay_JHandler ()
		{
			if (cb_setSpuDelay_J == null)
				cb_setSpuDelay_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, bool>) n_SetSpuDelay_J);
			return cb_setSpuDelay_J;
		}

		/// <summary>
		/// Returns the SetSpuDelay result of the subclass to Java.
		/// </summary>
		static bool n_SetSpuDelay_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetSpuDelay (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setSpuDelay' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setSpuDelay", "(J)Z", "GetSetSpuDelay_JHandler")]
		public virtual unsafe bool SetSpuDelay (long p0)
		{
			// Returns the boolean from Java setSpuDelay unchanged.
			if (id_setSpuDelay_J == IntPtr.Zero)
				id_setSpuDelay_J = JNIEnv.GetMethodID (class_ref, "setSpuDelay", "(J)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_setSpuDelay_J, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSpuDelay", "(J)Z"), __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for setSpuTrack, taking an int and returning a bool.
		/// </summary>
		static Delegate GetSetSpuTrack_IHandler ()
		{
			if (cb_setSpuTrack_I == null)
				cb_setSpuTrack_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_SetSpuTrack_I);
			return cb_setSpuTrack_I;
		}

		/// <summary>
		/// Returns the SetSpuTrack result of the subclass to Java.
		/// </summary>
		static bool n_SetSpuTrack_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetSpuTrack (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setSpuTrack' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSpuTrack", "(I)Z", "GetSetSpuTrack_IHandler")]
		public virtual unsafe bool SetSpuTrack (int p0)
		{
			// Returns the boolean from Java setSpuTrack unchanged.
			if (id_setSpuTrack_I == IntPtr.Zero)
				id_setSpuTrack_I = JNIEnv.GetMethodID (class_ref, "setSpuTrack", "(I)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_setSpuTrack_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSpuTrack", "(I)Z"), __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for setTime. The Func takes a long and returns a long, matching (J)J.
		/// </summary>
		static Delegate GetSetTime_JHandler ()
		{
			if (cb_setTime_J == null)
				cb_setTime_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long>) n_SetTime_J);
			return cb_setTime_J;
		}

		/// <summary>
		/// Returns the long result of the managed SetTime to Java.
		/// </summary>
		static long n_SetTime_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetTime (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setTime' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setTime", "(J)J", "GetSetTime_JHandler")]
		public virtual unsafe long SetTime (long p0)
		{
			// Unlike most setters here, Java setTime returns a long, which this method passes back
			// unchanged.
			if (id_setTime_J == IntPtr.Zero)
				id_setTime_J = JNIEnv.GetMethodID (class_ref, "setTime", "(J)J");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod  (Handle, id_setTime_J, __args);
				else
					return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTime", "(J)J"), __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for setTitle, an Action taking an int.
		/// </summary>
		static Delegate GetSetTitle_IHandler ()
		{
			if (cb_setTitle_I == null)
				cb_setTitle_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTitle_I);
			return cb_setTitle_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed SetTitle.
		/// </summary>
		static void n_SetTitle_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTitle (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setTitle' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTitle", "(I)V", "GetSetTitle_IHandler")]
		public virtual unsafe void SetTitle (int p0)
		{
			// Java setTitle returns void; GetTitle reads the current value back.
			if (id_setTitle_I == IntPtr.Zero)
				id_setTitle_I = JNIEnv.GetMethodID (class_ref, "setTitle", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setTitle_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTitle", "(I)V"), __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for setVideoTitleDisplay, an Action taking two ints.
		/// </summary>
		static Delegate GetSetVideoTitleDisplay_IIHandler ()
		{
			if (cb_setVideoTitleDisplay_II == null)
				cb_setVideoTitleDisplay_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetVideoTitleDisplay_II);
			return cb_setVideoTitleDisplay_II;
		}

		/// <summary>
		/// Passes both ints from Java, in order, to the managed SetVideoTitleDisplay.
		/// </summary>
		static void n_SetVideoTitleDisplay_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVideoTitleDisplay (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setVideoTitleDisplay' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setVideoTitleDisplay", "(II)V", "GetSetVideoTitleDisplay_IIHandler")]
		public virtual unsafe void SetVideoTitleDisplay (int p0, int p1)
		{
			// Resolves setVideoTitleDisplay by its (II)V descriptor.
			if (id_setVideoTitleDisplay_II == IntPtr.Zero)
				id_setVideoTitleDisplay_II = JNIEnv.GetMethodID (class_ref, "setVideoTitleDisplay", "(II)V");
			try {
				// Two int slots in Java parameter order; swapping them would swap their meaning on
				// the Java side.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setVideoTitleDisplay_II, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoTitleDisplay", "(II)V"), __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for setVideoTrack, taking an int and returning a bool.
		/// </summary>
		static Delegate GetSetVideoTrack_IHandler ()
		{
			if (cb_setVideoTrack_I == null)
				cb_setVideoTrack_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_SetVideoTrack_I);
			return cb_setVideoTrack_I;
		}

		/// <summary>
		/// Returns the SetVideoTrack result of the subclass to Java.
		/// </summary>
		static bool n_SetVideoTrack_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetVideoTrack (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setVideoTrack' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setVideoTrack", "(I)Z", "GetSetVideoTrack_IHandler")]
		public virtual unsafe bool SetVideoTrack (int p0)
		{
			// Returns the boolean from Java setVideoTrack unchanged.
			if (id_setVideoTrack_I == IntPtr.Zero)
				id_setVideoTrack_I = JNIEnv.GetMethodID (class_ref, "setVideoTrack", "(I)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_setVideoTrack_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoTrack", "(I)Z"), __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for setVideoTrackEnabled, an Action taking a boolean.
		/// </summary>
		static Delegate GetSetVideoTrackEnabled_ZHandler ()
		{
			if (cb_setVideoTrackEnabled_Z == null)
				cb_setVideoTrackEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetVideoTrackEnabled_Z);
			return cb_setVideoTrackEnabled_Z;
		}

		/// <summary>
		/// Forwards the boolean from Java to the managed SetVideoTrackEnabled.
		/// </summary>
		static void n_SetVideoTrackEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVideoTrackEnabled (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setVideoTrackEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setVideoTrackEnabled", "(Z)V", "GetSetVideoTrackEnabled_ZHandler")]
		public virtual unsafe void SetVideoTrackEnabled (bool p0)
		{
			// Resolves setVideoTrackEnabled by its (Z)V descriptor.
			if (id_setVideoTrackEnabled_Z == IntPtr.Zero)
				id_setVideoTrackEnabled_Z = JNIEnv.GetMethodID (class_ref, "setVideoTrackEnabled", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// JValue(bool) passes a JNI boolean; the method returns nothing.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setVideoTrackEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoTrackEnabled", "(Z)V"), __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for setVolume. The Func takes an int and returns an int, matching (I)I.
		/// </summary>
		static Delegate GetSetVolume_IHandler ()
		{
			if (cb_setVolume_I == null)
				cb_setVolume_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_SetVolume_I);
			return cb_setVolume_I;
		}

		/// <summary>
		/// Returns the int result of the managed SetVolume to Java.
		/// </summary>
		static int n_SetVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetVolume (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='setVolume' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setVolume", "(I)I", "GetSetVolume_IHandler")]
		public virtual unsafe int SetVolume (int p0)
		{
			// Returns the int from Java setVolume unchanged; the argument is not clamped on the
			// managed side.
			if (id_setVolume_I == IntPtr.Zero)
				id_setVolume_I = JNIEnv.GetMethodID (class_ref, "setVolume", "(I)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_setVolume_I, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVolume", "(I)I"), __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for stop, cached in cb_stop.
		/// </summary>
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Forwards the Java call to the managed Stop.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			// Java stop returns void; any resulting state must be read afterwards through
			// IsPlaying or PlayerState.
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_stop);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stop", "()V"));
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Handler for updateViewpoint. The Func shape takes four floats and a boolean and returns
		/// a boolean.
		/// </summary>
		static Delegate GetUpdateViewpoint_FFFFZHandler ()
		{
			if (cb_updateViewpoint_FFFFZ == null)
				cb_updateViewpoint_FFFFZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, float, float, bool, bool>) n_UpdateViewpoint_FFFFZ);
			return cb_updateViewpoint_FFFFZ;
		}

		/// <summary>
		/// Passes all five values from Java, in order, to the managed UpdateViewpoint and returns
		/// its boolean.
		/// </summary>
		static bool n_UpdateViewpoint_FFFFZ (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2, float p3, bool p4)
		{
			global::Org.Videolan.Libvlc.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UpdateViewpoint (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer']/method[@name='updateViewpoint' and count(parameter)=5 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='boolean']]"
		[Register ("updateViewpoint", "(FFFFZ)Z", "GetUpdateViewpoint_FFFFZHandler")]
		public virtual unsafe bool UpdateViewpoint (float p0, float p1, float p2, float p3, bool p4)
		{
			// Resolves updateViewpoint by its (FFFFZ)Z descriptor.
			if (id_updateViewpoint_FFFFZ == IntPtr.Zero)
				id_updateViewpoint_FFFFZ = JNIEnv.GetMethodID (class_ref, "updateViewpoint", "(FFFFZ)Z");
			try {
				// Five slots in descriptor order: four floats, then the boolean. The result from
				// Java is returned unchanged.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_updateViewpoint_FFFFZ, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateViewpoint", "(FFFFZ)Z"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Wraps Java MediaPlayer$Chapter. Its properties read and write the public Java fields
		/// directly through JNI field access instead of calling methods, and instances come from
		/// GetChapters.
		/// </summary>
		[global::Android.Runtime.Register ("org/videolan/libvlc/MediaPlayer$Chapter", DoNotGenerateAcw=true)]
		public class Chapter : global::Java.Lang.Object
		{
			/// <summary>
			/// Static field ID for the Java long field duration, resolved on first access by either
			/// the getter or the setter.
			/// </summary>
			static IntPtr duration_jfieldId;

			[Register ("duration")]
			public long Duration {
				// Both accessors repeat the lazy lookup, so whichever runs first fills the shared
				// field ID.
				get {
					if (duration_jfieldId == IntPtr.Zero)
						duration_jfieldId = JNIEnv.GetFieldID (class_ref, "duration", "J");
					// Reads the Java field each time. Nothing is cached on the managed side, so a
					// change made in Java shows up on the next read.
					return JNIEnv.GetLongField (Handle, duration_jfieldId);
				}
				set {
					// The setter writes the Java field directly, with no range check; Java sees
					// the new value at once.
					if (duration_jfieldId == IntPtr.Zero)
						duration_jfieldId = JNIEnv.GetFieldID (class_ref, "duration", "J");
					try {
						JNIEnv.SetField (Handle, duration_jfieldId, value);
					} finally {
					}
				}
			}

			static IntPtr name_jfieldId;

			[Register ("name")]
			public string Name {
				get {
					if (name_jfieldId == IntPtr.Zero)
						name_jfieldId = JNIEnv.GetFieldID (class_ref, "name", "Ljava/lang/String;");
					// GetObjectField returns a local reference to the Java string stored in the
					// field.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, name_jfieldId);
					// GetString converts that reference and takes ownership of it, releasing it
					// after the conversion.
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (name_jfieldId == IntPtr.Zero)
						name_jfieldId = JNIEnv.GetFieldID (class_ref, "name", "Ljava/lang/String;");
					// Copies the managed string into a new Java string before storing it; the
					// field keeps its own reference to that string.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, name_jfieldId, native_value);
					} finally {
						// Deletes only the local reference; the field still holds the string,
						// because SetField stored it there.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Static field ID for the Java long field timeOffset, resolved lazily like duration.
			/// </summary>
			static IntPtr timeOffset_jfieldId;

			[Register ("timeOffset")]
			public long TimeOffset {
				// Reads the Java field timeOffset on every access.
				get {
					if (timeOffset_jfieldId == IntPtr.Zero)
						timeOffset_jfieldId = JNIEnv.GetFieldID (class_ref, "timeOffset", "J");
					return JNIEnv.GetLongField (Handle, timeOffset_jfieldId);
				}
				set {
					// Writes timeOffset directly into the Java object.
					if (timeOffset_jfieldId == IntPtr.Zero)
						timeOffset_jfieldId = JNIEnv.GetFieldID (class_ref, "timeOffset", "J");
					try {
						JNIEnv.SetField (Handle, timeOffset_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Chapter's own class reference cache. The new modifier hides the same-named member
			/// reachable from the base class or the enclosing MediaPlayer, so the field lookups
			/// above resolve against MediaPlayer$Chapter and not against another class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// JNI names the nested Java class with a dollar sign, so the lookup uses
					// MediaPlayer$Chapter.
					return JNIEnv.FindClass ("org/videolan/libvlc/MediaPlayer$Chapter", ref java_class_handle); 
				}
			}

			/// <summary>
			/// ThresholdType and ThresholdClass point at Chapter itself, so wrappers for its Java
			/// objects compare against this type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (global::Org.Videolan.Libvlc.MediaPlayer.Chapter); }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The only constructor is the protected activation constructor: managed code receives
			/// Chapter objects from Java and never creates them.
			/// </summary>
			protected Chapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/MediaPlayer$Event", DoNotGenerateAcw=true)]
		public class Event : global::Org.Videolan.Libvlc.VLCEvent
		{
			/// <summary>
			/// One cached ID per Java constructor descriptor: (IF), (IJJ), (IJ) and (I). Each is
			/// filled on the first exact-type construction through that overload.
			/// </summary>
			private static	IntPtr id_ctor_IF;
			private static	IntPtr id_ctor_IJJ;
			private static	IntPtr id_ctor_IJ;
			private static	IntPtr id_ctor_I;
			/// <summary>
			/// The cb_ and id_ pairs below serve the Event getters, following the same lazy caching
			/// as the outer class.
			/// </summary>
			static Delegate cb_getBuffering;
			static IntPtr id_getBuffering;
			static Delegate cb_getEsChangedID;
			static IntPtr id_getEsChangedID;
			static Delegate cb_getEsChangedType;
			static IntPtr id_getEsChangedType;
			static Delegate cb_getPausable;
			static IntPtr id_getPausable;
			static Delegate cb_getSeekable;
			static IntPtr id_getSeekable;
			static Delegate cb_getVoutCount;
			static IntPtr id_getVoutCount;
			static Delegate cb_getPositionChanged;
			static IntPtr id_getPositionChanged;
			static Delegate cb_getTimeChanged;
			static IntPtr id_getTimeChanged;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/field[@name='ESAdded']"

			[Register ("ESAdded")]
			public const int ESAdded = (int) 276;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/field[@name='ESDeleted']"

			[Register ("ESDeleted")]
			public const int ESDeleted = (int) 277;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/field[@name='ESSelected']"

			[Register ("ESSelected")]
			public const int ESSelected = (int) 278;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/field[@name='EncounteredError']"

			[Register ("EncounteredError")]
			public const int EncounteredError = (int) 266;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/field[@name='EndReached']"

			[Register ("EndReached")]
			public const int EndReached = (int) 265;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/field[@name='MediaChanged']"

			[Register ("MediaChanged")]
			public const int MediaChanged = (int) 256;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/field[@name='Opening']"

			[Register ("Opening")]
			public const int Opening = (int) 258;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/field[@name='PausableChanged']"

			[Register ("PausableChanged")]
			public const int PausableChanged = (int) 270;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/field[@name='Paused']"

			[Register ("Paused")]
			public const int Paused = (int) 261;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/field[@name='Playing']"

			[Register ("Playing")]
			public const int Playing = (int) 260;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/field[@name='PositionChanged']"

			[Register ("PositionChanged")]
			public const int PositionChanged = (int) 268;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/field[@name='SeekableChanged']"

			[Register ("SeekableChanged")]
			public const int SeekableChanged = (int) 269;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/field[@name='Stopped']"

			[Register ("Stopped")]
			public const int Stopped = (int) 262;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/field[@name='TimeChanged']"

			[Register ("TimeChanged")]
			public const int TimeChanged = (int) 267;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/field[@name='Vout']"

			[Register ("Vout")]
			public const int Vout = (int) 274;

			/// <summary>
			/// Event's own class reference cache, hiding the one reachable through VLCEvent or the
			/// enclosing class, so every ID lookup in Event resolves against MediaPlayer$Event.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/MediaPlayer$Event", ref java_class_handle); 
				}
			}

			/// <summary>
			/// Event's threshold pair. A managed subclass of Event takes the nonvirtual path in
			/// every getter.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (global::Org.Videolan.Libvlc.MediaPlayer.Event); }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Activation constructor used when Java hands an existing Event to managed code, for
			/// example the result of OnEventNative.
			/// </summary>
			protected Event (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/constructor[@name='MediaPlayer.Event' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='float']]"
			[Register (".ctor", "(IF)V", "")]
			protected unsafe Event (int p0, float p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Protected, so only a subclass can build an Event from managed code. The guard
				// returns at once when a Java peer already exists.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Two slots, an int and a float, matching the (IF) descriptor that selects
					// this Java constructor.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);

					// A subclass creates the Java object from its own type; a plain Event uses
					// class_ref and the cached (IF) ID. Both paths allocate first, bind the
					// handle, then run the Java constructor.
					if (GetType () != typeof (Event)) {
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "(IF)V", __args), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(IF)V", __args);
					} else {
						if (id_ctor_IF == IntPtr.Zero)
							id_ctor_IF = JNIEnv.GetMethodID (class_ref, "<init>", "(IF)V");
						SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_IF, __args), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_IF, __args);
					}
				} finally {
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/constructor[@name='MediaPlayer.Event' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
			[Register (".ctor", "(IJJ)V", "")]
			protected unsafe Event (int p0, long p1, long p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Guard for the (IJJ) overload; an existing peer is kept.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Three slots, an int and two longs, in descriptor order.
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);

					// Same two creation paths, keyed by the (IJJ) descriptor and the id_ctor_IJJ
					// cache.
					if (GetType () != typeof (Event)) {
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "(IJJ)V", __args), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(IJJ)V", __args);
					} else {
						if (id_ctor_IJJ == IntPtr.Zero)
							id_ctor_IJJ = JNIEnv.GetMethodID (class_ref, "<init>", "(IJJ)V");
						SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_IJJ, __args), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_IJJ, __args);
					}
				} finally {
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/constructor[@name='MediaPlayer.Event' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='long']]"
			[Register (".ctor", "(IJ)V", "")]
			protected unsafe Event (int p0, long p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Guard for the (IJ) overload.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Two slots, an int and a long. Only the descriptor separates this overload
					// from (IJJ) and (IF) on the Java side.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);

					// Same creation paths, using id_ctor_IJ for a plain Event.
					if (GetType () != typeof (Event)) {
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "(IJ)V", __args), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(IJ)V", __args);
					} else {
						if (id_ctor_IJ == IntPtr.Zero)
							id_ctor_IJ = JNIEnv.GetMethodID (class_ref, "<init>", "(IJ)V");
						SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_IJ, __args), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_IJ, __args);
					}
				} finally {
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/constructor[@name='MediaPlayer.Event' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register (".ctor", "(I)V", "")]
			protected unsafe Event (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Guard for the overload taking a single int.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// One int slot, matching the (I) descriptor.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// Same creation paths, using id_ctor_I for a plain Event.
					if (GetType () != typeof (Event)) {
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "(I)V", __args), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(I)V", __args);
					} else {
						if (id_ctor_I == IntPtr.Zero)
							id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
						SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_I, __args), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_I, __args);
					}
				} finally {
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for Event getBuffering, cached in cb_getBuffering.
			/// </summary>
			static Delegate GetGetBufferingHandler ()
			{
				if (cb_getBuffering == null)
					cb_getBuffering = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetBuffering);
				return cb_getBuffering;
			}

			/// <summary>
			/// Returns the managed Buffering of the Event subclass to Java.
			/// </summary>
			static float n_GetBuffering (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Videolan.Libvlc.MediaPlayer.Event __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Buffering;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/method[@name='getBuffering' and count(parameter)=0]"
			public virtual unsafe float Buffering {
				[Register ("getBuffering", "()F", "GetGetBufferingHandler")]
				get {
					// Returns the float from Java getBuffering unchanged; nothing is read from the
					// event on the managed side.
					if (id_getBuffering == IntPtr.Zero)
						id_getBuffering = JNIEnv.GetMethodID (class_ref, "getBuffering", "()F");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallFloatMethod  (Handle, id_getBuffering);
						else
							return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBuffering", "()F"));
					} finally {
					}
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for getEsChangedID, cached in cb_getEsChangedID.
			/// </summary>
			static Delegate GetGetEsChangedIDHandler ()
			{
				if (cb_getEsChangedID == null)
					cb_getEsChangedID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEsChangedID);
				return cb_getEsChangedID;
			}

			/// <summary>
			/// Returns the managed EsChangedID of the Event subclass to Java.
			/// </summary>
			static int n_GetEsChangedID (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Videolan.Libvlc.MediaPlayer.Event __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.EsChangedID;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/method[@name='getEsChangedID' and count(parameter)=0]"
			public virtual unsafe int EsChangedID {
				[Register ("getEsChangedID", "()I", "GetGetEsChangedIDHandler")]
				get {
					// Returns the int from Java getEsChangedID unchanged.
					if (id_getEsChangedID == IntPtr.Zero)
						id_getEsChangedID = JNIEnv.GetMethodID (class_ref, "getEsChangedID", "()I");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getEsChangedID);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEsChangedID", "()I"));
					} finally {
					}
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for getEsChangedType, cached in cb_getEsChangedType.
			/// </summary>
			static Delegate GetGetEsChangedTypeHandler ()
			{
				if (cb_getEsChangedType == null)
					cb_getEsChangedType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEsChangedType);
				return cb_getEsChangedType;
			}

			/// <summary>
			/// Returns the managed EsChangedType of the Event subclass to Java.
			/// </summary>
			static int n_GetEsChangedType (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Videolan.Libvlc.MediaPlayer.Event __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.EsChangedType;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/method[@name='getEsChangedType' and count(parameter)=0]"
			public virtual unsafe int EsChangedType {
				[Register ("getEsChangedType", "()I", "GetGetEsChangedTypeHandler")]
				get {
					// Returns the int from Java getEsChangedType unchanged.
					if (id_getEsChangedType == IntPtr.Zero)
						id_getEsChangedType = JNIEnv.GetMethodID (class_ref, "getEsChangedType", "()I");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getEsChangedType);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEsChangedType", "()I"));
					} finally {
					}
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for getPausable, cached in cb_getPausable.
			/// </summary>
			static Delegate GetGetPausableHandler ()
			{
				if (cb_getPausable == null)
					cb_getPausable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPausable);
				return cb_getPausable;
			}

			/// <summary>
			/// Returns the managed Pausable of the Event subclass to Java.
			/// </summary>
			static bool n_GetPausable (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Videolan.Libvlc.MediaPlayer.Event __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Pausable;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/method[@name='getPausable' and count(parameter)=0]"
			public virtual unsafe bool Pausable {
				[Register ("getPausable", "()Z", "GetGetPausableHandler")]
				get {
					// Returns the boolean from Java getPausable unchanged.
					if (id_getPausable == IntPtr.Zero)
						id_getPausable = JNIEnv.GetMethodID (class_ref, "getPausable", "()Z");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_getPausable);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPausable", "()Z"));
					} finally {
					}
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for getSeekable, cached in cb_getSeekable.
			/// </summary>
			static Delegate GetGetSeekableHandler ()
			{
				if (cb_getSeekable == null)
					cb_getSeekable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetSeekable);
				return cb_getSeekable;
			}

			/// <summary>
			/// Returns the managed Seekable of the Event subclass to Java.
			/// </summary>
			static bool n_GetSeekable (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Videolan.Libvlc.MediaPlayer.Event __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Seekable;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/method[@name='getSeekable' and count(parameter)=0]"
			public virtual unsafe bool Seekable {
				[Register ("getSeekable", "()Z", "GetGetSeekableHandler")]
				get {
					// Returns the boolean from Java getSeekable. It reads the event object, not
					// the player, so it can differ from MediaPlayer.IsSeekable read later.
					if (id_getSeekable == IntPtr.Zero)
						id_getSeekable = JNIEnv.GetMethodID (class_ref, "getSeekable", "()Z");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_getSeekable);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSeekable", "()Z"));
					} finally {
					}
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for getVoutCount, cached in cb_getVoutCount.
			/// </summary>
			static Delegate GetGetVoutCountHandler ()
			{
				if (cb_getVoutCount == null)
					cb_getVoutCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVoutCount);
				return cb_getVoutCount;
			}

			/// <summary>
			/// Returns the managed VoutCount of the Event subclass to Java.
			/// </summary>
			static int n_GetVoutCount (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Videolan.Libvlc.MediaPlayer.Event __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.VoutCount;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/method[@name='getVoutCount' and count(parameter)=0]"
			public virtual unsafe int VoutCount {
				[Register ("getVoutCount", "()I", "GetGetVoutCountHandler")]
				get {
					// Returns the int from Java getVoutCount unchanged.
					if (id_getVoutCount == IntPtr.Zero)
						id_getVoutCount = JNIEnv.GetMethodID (class_ref, "getVoutCount", "()I");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getVoutCount);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVoutCount", "()I"));
					} finally {
					}
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for Java getPositionChanged. It is named after the C# method
			/// EventPositionChanged, while the cb_ and id_ fields keep the Java name.
			/// </summary>
			static Delegate GetEventPositionChangedHandler ()
			{
				if (cb_getPositionChanged == null)
					cb_getPositionChanged = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_EventPositionChanged);
				return cb_getPositionChanged;
			}

			/// <summary>
			/// Returns the result of the managed EventPositionChanged to Java.
			/// </summary>
			static float n_EventPositionChanged (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Videolan.Libvlc.MediaPlayer.Event __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.EventPositionChanged ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/method[@name='getPositionChanged' and count(parameter)=0]"
			[Register ("getPositionChanged", "()F", "GetEventPositionChangedHandler")]
			public virtual unsafe float EventPositionChanged ()
			{
				// Exposed as the method EventPositionChanged instead of a property, but it still
				// calls Java getPositionChanged with descriptor ()F.
				if (id_getPositionChanged == IntPtr.Zero)
					id_getPositionChanged = JNIEnv.GetMethodID (class_ref, "getPositionChanged", "()F");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getPositionChanged);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPositionChanged", "()F"));
				} finally {
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for Java getTimeChanged, named after the C# method EventTimeChanged.
			/// </summary>
			static Delegate GetEventTimeChangedHandler ()
			{
				if (cb_getTimeChanged == null)
					cb_getTimeChanged = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_EventTimeChanged);
				return cb_getTimeChanged;
			}

			/// <summary>
			/// Returns the result of the managed EventTimeChanged to Java.
			/// </summary>
			static long n_EventTimeChanged (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Videolan.Libvlc.MediaPlayer.Event __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.EventTimeChanged ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Event']/method[@name='getTimeChanged' and count(parameter)=0]"
			[Register ("getTimeChanged", "()J", "GetEventTimeChangedHandler")]
			public virtual unsafe long EventTimeChanged ()
			{
				// Calls Java getTimeChanged, descriptor ()J, and returns its long unchanged.
				if (id_getTimeChanged == IntPtr.Zero)
					id_getTimeChanged = JNIEnv.GetMethodID (class_ref, "getTimeChanged", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getTimeChanged);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimeChanged", "()J"));
				} finally {
				}
			}

		}
		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Equalizer']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/MediaPlayer$Equalizer", DoNotGenerateAcw=true)]
		public class Equalizer : global::Java.Lang.Object
		{
			/// <summary>
			/// Equalizer ID caches. Static Java methods such as getBandCount, create and
			/// getPresetName have only an id_ field, because they have no handler delegate;
			/// instance methods that a subclass may override have a cb_ field as well.
			/// </summary>
			private static	IntPtr id_getBandCount;
			static Delegate cb_getPreAmp;
			static IntPtr id_create;
			static IntPtr id_createFromPreset_I;
			static Delegate cb_getAmp_I;
			static IntPtr id_getAmp_I;
			static IntPtr id_getBandFrequency_I;
			static IntPtr id_getPresetName_I;
			static Delegate cb_setAmp_IF;
			static IntPtr id_setAmp_IF;
			static Delegate cb_setPreAmp_F;
			static IntPtr id_setPreAmp_F;

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Equalizer']/method[@name='getBandCount' and count(parameter)=0]"
			public static int BandCount {
				[Register ("getBandCount", "()I", "GetGetBandCountHandler")]
				get {
					// Static Java method: the ID comes from GetStaticMethodID and the call goes to
					// the class, not to an instance. There is no threshold check, because Java
					// never dispatches a static method through a subclass.
					if (id_getBandCount == IntPtr.Zero)
						id_getBandCount = JNIEnv.GetStaticMethodID (class_ref, "getBandCount", "()I");
					try {
						return JNIEnv.CallStaticIntMethod  (class_ref, id_getBandCount);
					} finally {
					}
				}
			}

			/// <summary>
			/// ID cache for the instance method getPreAmp, filled on first read.
			/// </summary>
			private static	IntPtr id_getPreAmp;
			#pragma warning disable 0169
			/// <summary>
			/// Handler for getPreAmp, cached in cb_getPreAmp.
			/// </summary>
			static Delegate GetGetPreAmpHandler ()
			{
				if (cb_getPreAmp == null)
					cb_getPreAmp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetPreAmp);
				return cb_getPreAmp;
			}

			/// <summary>
			/// Returns the managed PreAmp of the Equalizer subclass to Java.
			/// </summary>
			static float n_GetPreAmp (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Videolan.Libvlc.MediaPlayer.Equalizer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Equalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.PreAmp;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Equalizer']/method[@name='getPreAmp' and count(parameter)=0]"
			public virtual unsafe float PreAmp {
				[Register ("getPreAmp", "()F", "GetGetPreAmpHandler")]
				get {
					// Returns the float from Java getPreAmp unchanged. Changes go through
					// SetPreAmp, which reports a boolean, so PreAmp has no property setter.
					if (id_getPreAmp == IntPtr.Zero)
						id_getPreAmp = JNIEnv.GetMethodID (class_ref, "getPreAmp", "()F");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallFloatMethod  (Handle, id_getPreAmp);
						else
							return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreAmp", "()F"));
					} finally {
					}
				}
			}

			/// <summary>
			/// ID cache for the static getPresetCount.
			/// </summary>
			private static	IntPtr id_getPresetCount;

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Equalizer']/method[@name='getPresetCount' and count(parameter)=0]"
			public static int PresetCount {
				[Register ("getPresetCount", "()I", "GetGetPresetCountHandler")]
				get {
					// Static call on the class with no instance, like BandCount.
					if (id_getPresetCount == IntPtr.Zero)
						id_getPresetCount = JNIEnv.GetStaticMethodID (class_ref, "getPresetCount", "()I");
					try {
						return JNIEnv.CallStaticIntMethod  (class_ref, id_getPresetCount);
					} finally {
					}
				}
			}

			/// <summary>
			/// Equalizer's own class reference cache, hiding any same-named member reachable from
			/// its base or the enclosing class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/MediaPlayer$Equalizer", ref java_class_handle); 
				}
			}

			/// <summary>
			/// Threshold pair for Equalizer, used only by its instance methods.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (global::Org.Videolan.Libvlc.MediaPlayer.Equalizer); }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Protected activation constructor. The managed ways to obtain a new Equalizer are the
			/// static Create and CreateFromPreset.
			/// </summary>
			protected Equalizer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Equalizer']/method[@name='create' and count(parameter)=0]"
			[Register ("create", "()Lorg/videolan/libvlc/MediaPlayer$Equalizer;", "")]
			public static unsafe global::Org.Videolan.Libvlc.MediaPlayer.Equalizer Create ()
			{
				// Static factory: calls Java create on the class and wraps the returned local
				// reference with TransferLocalRef, taking ownership of it.
				if (id_create == IntPtr.Zero)
					id_create = JNIEnv.GetStaticMethodID (class_ref, "create", "()Lorg/videolan/libvlc/MediaPlayer$Equalizer;");
				try {
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Equalizer> (JNIEnv.CallStaticObjectMethod  (class_ref, id_create), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Equalizer']/method[@name='createFromPreset' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("createFromPreset", "(I)Lorg/videolan/libvlc/MediaPlayer$Equalizer;", "")]
			public static unsafe global::Org.Videolan.Libvlc.MediaPlayer.Equalizer CreateFromPreset (int p0)
			{
				// Static factory taking an int. The value goes unchanged to Java createFromPreset,
				// and the returned Equalizer is wrapped the same way as in Create.
				if (id_createFromPreset_I == IntPtr.Zero)
					id_createFromPreset_I = JNIEnv.GetStaticMethodID (class_ref, "createFromPreset", "(I)Lorg/videolan/libvlc/MediaPlayer$Equalizer;");
				try {
					// One int slot for the static call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Equalizer> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createFromPreset_I, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for getAmp, taking an int and returning a float.
			/// </summary>
			static Delegate GetGetAmp_IHandler ()
			{
				if (cb_getAmp_I == null)
					cb_getAmp_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, float>) n_GetAmp_I);
				return cb_getAmp_I;
			}

			/// <summary>
			/// Returns the managed GetAmp result of the Equalizer subclass for the int from Java.
			/// </summary>
			static float n_GetAmp_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Org.Videolan.Libvlc.MediaPlayer.Equalizer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Equalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetAmp (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Equalizer']/method[@name='getAmp' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("getAmp", "(I)F", "GetGetAmp_IHandler")]
			public virtual unsafe float GetAmp (int p0)
			{
				// Instance call with one int argument. It returns the float from Java getAmp
				// unchanged and applies no index check on the managed side.
				if (id_getAmp_I == IntPtr.Zero)
					id_getAmp_I = JNIEnv.GetMethodID (class_ref, "getAmp", "(I)F");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getAmp_I, __args);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAmp", "(I)F"), __args);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Equalizer']/method[@name='getBandFrequency' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("getBandFrequency", "(I)F", "")]
			public static unsafe float GetBandFrequency (int p0)
			{
				// Static Java call taking an int and returning a float; no instance or threshold
				// is involved.
				if (id_getBandFrequency_I == IntPtr.Zero)
					id_getBandFrequency_I = JNIEnv.GetStaticMethodID (class_ref, "getBandFrequency", "(I)F");
				try {
					// One int slot, passed unchanged to Java getBandFrequency.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					return JNIEnv.CallStaticFloatMethod  (class_ref, id_getBandFrequency_I, __args);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Equalizer']/method[@name='getPresetName' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("getPresetName", "(I)Ljava/lang/String;", "")]
			public static unsafe string GetPresetName (int p0)
			{
				// Static Java call returning a string, resolved with GetStaticMethodID.
				if (id_getPresetName_I == IntPtr.Zero)
					id_getPresetName_I = JNIEnv.GetStaticMethodID (class_ref, "getPresetName", "(I)Ljava/lang/String;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					// GetString converts the returned Java string and takes ownership of its local
					// reference.
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPresetName_I, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for setAmp. The Func takes an int and a float and returns a boolean,
			/// matching (IF)Z.
			/// </summary>
			static Delegate GetSetAmp_IFHandler ()
			{
				if (cb_setAmp_IF == null)
					cb_setAmp_IF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, float, bool>) n_SetAmp_IF);
				return cb_setAmp_IF;
			}

			/// <summary>
			/// Passes both values from Java to the managed SetAmp and returns its boolean.
			/// </summary>
			static bool n_SetAmp_IF (IntPtr jnienv, IntPtr native__this, int p0, float p1)
			{
				global::Org.Videolan.Libvlc.MediaPlayer.Equalizer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Equalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.SetAmp (p0, p1);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Equalizer']/method[@name='setAmp' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='float']]"
			[Register ("setAmp", "(IF)Z", "GetSetAmp_IFHandler")]
			public virtual unsafe bool SetAmp (int p0, float p1)
			{
				// Instance call with two arguments; the boolean from Java setAmp is returned
				// unchanged.
				if (id_setAmp_IF == IntPtr.Zero)
					id_setAmp_IF = JNIEnv.GetMethodID (class_ref, "setAmp", "(IF)Z");
				try {
					// Two slots in descriptor order, the int then the float.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_setAmp_IF, __args);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAmp", "(IF)Z"), __args);
				} finally {
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for setPreAmp, taking a float and returning a boolean.
			/// </summary>
			static Delegate GetSetPreAmp_FHandler ()
			{
				if (cb_setPreAmp_F == null)
					cb_setPreAmp_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, bool>) n_SetPreAmp_F);
				return cb_setPreAmp_F;
			}

			/// <summary>
			/// Returns the SetPreAmp result of the Equalizer subclass to Java.
			/// </summary>
			static bool n_SetPreAmp_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Org.Videolan.Libvlc.MediaPlayer.Equalizer __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Equalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.SetPreAmp (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Equalizer']/method[@name='setPreAmp' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setPreAmp", "(F)Z", "GetSetPreAmp_FHandler")]
			public virtual unsafe bool SetPreAmp (float p0)
			{
				// Returns the boolean from Java setPreAmp unchanged.
				if (id_setPreAmp_F == IntPtr.Zero)
					id_setPreAmp_F = JNIEnv.GetMethodID (class_ref, "setPreAmp", "(F)Z");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_setPreAmp_F, __args);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPreAmp", "(F)Z"), __args);
				} finally {
				}
			}

		}
		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Navigate']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/MediaPlayer$Navigate", DoNotGenerateAcw=true)]
		public class Navigate : global::Java.Lang.Object
		{
			/// <summary>
			/// ID cache for the Java no-argument constructor of Navigate, filled on the first plain
			/// construction.
			/// </summary>
			static	IntPtr id_ctor;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Navigate']/field[@name='Activate']"

			[Register ("Activate")]
			public const int Activate = (int) 0;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Navigate']/field[@name='Down']"

			[Register ("Down")]
			public const int Down = (int) 2;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Navigate']/field[@name='Left']"

			[Register ("Left")]
			public const int Left = (int) 3;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Navigate']/field[@name='Right']"

			[Register ("Right")]
			public const int Right = (int) 4;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Navigate']/field[@name='Up']"

			[Register ("Up")]
			public const int Up = (int) 1;

			/// <summary>
			/// Navigate's own class reference cache, hiding any same-named member reachable from
			/// its base or the enclosing class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/MediaPlayer$Navigate", ref java_class_handle); 
				}
			}

			/// <summary>
			/// Threshold pair for Navigate, checked by its constructor through GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (global::Org.Videolan.Libvlc.MediaPlayer.Navigate); }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Activation constructor for Navigate objects that Java passes to managed code.
			/// </summary>
			protected Navigate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Navigate']/constructor[@name='MediaPlayer.Navigate' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Navigate () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Guard: a Navigate that already has a Java peer is not built again.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// The constructor takes no arguments, so both paths pass a zero-length JValue
					// array, allocated anew on each call. A subclass is created from its own type;
					// a plain Navigate uses the cached ID.
					if (GetType () != typeof (Navigate)) {
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V", new JValue[0]);
					} else {
						if (id_ctor == IntPtr.Zero)
							id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
						SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor, new JValue[0]);
					}
				} finally {
				}
			}

		}
		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Position']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/MediaPlayer$Position", DoNotGenerateAcw=true)]
		public class Position : global::Java.Lang.Object
		{
			/// <summary>
			/// ID cache for the Java no-argument constructor of Position.
			/// </summary>
			static	IntPtr id_ctor;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Position']/field[@name='Bottom']"

			[Register ("Bottom")]
			public const int Bottom = (int) 6;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Position']/field[@name='BottomLeft']"

			[Register ("BottomLeft")]
			public const int BottomLeft = (int) 7;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Position']/field[@name='BottomRight']"

			[Register ("BottomRight")]
			public const int BottomRight = (int) 8;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Position']/field[@name='Center']"

			[Register ("Center")]
			public const int Center = (int) 0;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Position']/field[@name='Disable']"

			[Register ("Disable")]
			public const int Disable = (int) -1;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Position']/field[@name='Left']"

			[Register ("Left")]
			public const int Left = (int) 1;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Position']/field[@name='Right']"

			[Register ("Right")]
			public const int Right = (int) 2;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Position']/field[@name='Top']"

			[Register ("Top")]
			public const int Top = (int) 3;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Position']/field[@name='TopLeft']"

			[Register ("TopLeft")]
			public const int TopLeft = (int) 4;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Position']/field[@name='TopRight']"

			[Register ("TopRight")]
			public const int TopRight = (int) 5;

			/// <summary>
			/// Position's own class reference cache, hiding any same-named member reachable from
			/// its base or the enclosing class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/MediaPlayer$Position", ref java_class_handle); 
				}
			}

			/// <summary>
			/// Threshold pair for Position.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (global::Org.Videolan.Libvlc.MediaPlayer.Position); }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Activation constructor for Position objects that Java passes to managed code.
			/// </summary>
			protected Position (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Position']/constructor[@name='MediaPlayer.Position' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Position () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Guard: an existing Java peer is kept.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Same no-argument creation as Navigate: an empty JValue array on both paths,
					// with the subclass path keyed by GetType().
					if (GetType () != typeof (Position)) {
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V", new JValue[0]);
					} else {
						if (id_ctor == IntPtr.Zero)
							id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
						SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor, new JValue[0]);
					}
				} finally {
				}
			}

		}
		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Title']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/MediaPlayer$Title", DoNotGenerateAcw=true)]
		public class Title : global::Java.Lang.Object
		{
			/// <summary>
			/// Handler and ID caches for the two boolean getters of Title.
			/// </summary>
			static Delegate cb_isInteractive;
			static IntPtr id_isInteractive;
			static Delegate cb_isMenu;
			static IntPtr id_isMenu;

			/// <summary>
			/// Static field ID for the Java long field duration on Title, separate from the field
			/// ID of Chapter.duration because each belongs to a different Java class.
			/// </summary>
			static IntPtr duration_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Title']/field[@name='duration']"
			[Register ("duration")]
			public long Duration {
				get {
					// The lazy field ID lookup runs in both accessors, so either one may come
					// first.
					if (duration_jfieldId == IntPtr.Zero)
						duration_jfieldId = JNIEnv.GetFieldID (class_ref, "duration", "J");
					// Reads the Java duration field directly on every access.
					return JNIEnv.GetLongField (Handle, duration_jfieldId);
				}
				set {
					if (duration_jfieldId == IntPtr.Zero)
						duration_jfieldId = JNIEnv.GetFieldID (class_ref, "duration", "J");
					try {
						// Writes the Java field directly, with no range check.
						JNIEnv.SetField (Handle, duration_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Static field ID for the Java String field name on Title.
			/// </summary>
			static IntPtr name_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Title']/field[@name='name']"
			[Register ("name")]
			public string Name {
				get {
					if (name_jfieldId == IntPtr.Zero)
						name_jfieldId = JNIEnv.GetFieldID (class_ref, "name", "Ljava/lang/String;");
					// Local reference to the string stored in the field; the next line converts it
					// and takes ownership of it.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, name_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (name_jfieldId == IntPtr.Zero)
						name_jfieldId = JNIEnv.GetFieldID (class_ref, "name", "Ljava/lang/String;");
					// Copies the managed string into a Java string, which the field then
					// references.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, name_jfieldId, native_value);
					} finally {
						// Releases the local reference only; the field still holds the string.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Title's own class reference cache, hiding any same-named member reachable from its
			/// base or the enclosing class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/MediaPlayer$Title", ref java_class_handle); 
				}
			}

			/// <summary>
			/// Threshold pair for Title, used by its constructor and its getters.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (global::Org.Videolan.Libvlc.MediaPlayer.Title); }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Activation constructor used when GetTitles wraps the Java Title objects it receives.
			/// </summary>
			protected Title (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Title']/constructor[@name='MediaPlayer.Title' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
			[Register (".ctor", "(JLjava/lang/String;I)V", "")]
			public unsafe Title (long p0, string p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Public constructor; it returns early when a Java peer already exists.
				if (Handle != IntPtr.Zero)
					return;

				// The string argument becomes a Java local reference before the try, so the
				// finally always deletes a reference that exists.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					// Three slots in descriptor order: a long, the Java string reference and an
					// int.
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (native_p1);
					__args [2] = new JValue (p2);

					// A subclass creates the Java object from its own type; a plain Title uses the
					// cached ID for the (JLjava/lang/String;I) descriptor.
					if (GetType () != typeof (Title)) {
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "(JLjava/lang/String;I)V", __args), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(JLjava/lang/String;I)V", __args);
					} else {
						if (id_ctor_JLjava_lang_String_I == IntPtr.Zero)
							id_ctor_JLjava_lang_String_I = JNIEnv.GetMethodID (class_ref, "<init>", "(JLjava/lang/String;I)V");
						SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_JLjava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_JLjava_lang_String_I, __args);
					}
				} finally {
					// Deletes the local string reference even if construction throws; the Java
					// constructor has already received the string.
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
			/// <summary>
			/// Static ID of the Title constructor, declared after it and filled on the first plain
			/// construction.
			/// </summary>
			static IntPtr id_ctor_JLjava_lang_String_I;

			#pragma warning disable 0169
			/// <summary>
			/// Handler for isInteractive, cached in cb_isInteractive.
			/// </summary>
			static Delegate GetIsInteractiveHandler ()
			{
				if (cb_isInteractive == null)
					cb_isInteractive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInteractive);
				return cb_isInteractive;
			}

			/// <summary>
			/// Returns the managed IsInteractive of the Title subclass to Java.
			/// </summary>
			static bool n_IsInteractive (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Videolan.Libvlc.MediaPlayer.Title __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Title> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsInteractive;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Title']/method[@name='isInteractive' and count(parameter)=0]"
			public virtual unsafe bool IsInteractive {
				[Register ("isInteractive", "()Z", "GetIsInteractiveHandler")]
				get {
					// Returns the boolean from Java isInteractive. It calls a method and does not
					// read a field.
					if (id_isInteractive == IntPtr.Zero)
						id_isInteractive = JNIEnv.GetMethodID (class_ref, "isInteractive", "()Z");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_isInteractive);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isInteractive", "()Z"));
					} finally {
					}
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Handler for isMenu, cached in cb_isMenu.
			/// </summary>
			static Delegate GetIsMenuHandler ()
			{
				if (cb_isMenu == null)
					cb_isMenu = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMenu);
				return cb_isMenu;
			}

			/// <summary>
			/// Returns the managed IsMenu of the Title subclass to Java.
			/// </summary>
			static bool n_IsMenu (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Videolan.Libvlc.MediaPlayer.Title __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaPlayer.Title> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsMenu;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Title']/method[@name='isMenu' and count(parameter)=0]"
			public virtual unsafe bool IsMenu {
				[Register ("isMenu", "()Z", "GetIsMenuHandler")]
				get {
					// Returns the boolean from Java isMenu unchanged.
					if (id_isMenu == IntPtr.Zero)
						id_isMenu = JNIEnv.GetMethodID (class_ref, "isMenu", "()Z");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_isMenu);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isMenu", "()Z"));
					} finally {
					}
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Title.Flags']"
			[global::Android.Runtime.Register ("org/videolan/libvlc/MediaPlayer$Title$Flags", DoNotGenerateAcw=true)]
			public class Flags : global::Java.Lang.Object
			{
				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Title.Flags']/field[@name='INTERACTIVE']"

				[Register ("INTERACTIVE")]
				public const int Interactive = (int) 2;
				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.Title.Flags']/field[@name='MENU']"

				[Register ("MENU")]
				public const int Menu = (int) 1;

				/// <summary>
				/// The class reference for Flags names the doubly nested class
				/// MediaPlayer$Title$Flags, so no ID lookup here mixes it up with Title.
				/// </summary>
				internal static new IntPtr java_class_handle;
				internal static new IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("org/videolan/libvlc/MediaPlayer$Title$Flags", ref java_class_handle); 
					}
				}

				/// <summary>
				/// Threshold pair for Flags, which holds only constants and this JNI wiring.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return typeof (global::Org.Videolan.Libvlc.MediaPlayer.Title.Flags); }
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				/// <summary>
				/// Activation constructor only; managed code does not create Flags objects.
				/// </summary>
				protected Flags (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

			}

		}
		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.TrackDescription']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/MediaPlayer$TrackDescription", DoNotGenerateAcw=true)]
		public class TrackDescription : global::Java.Lang.Object
		{
			/// <summary>
			/// Static field ID for the Java int field id on TrackDescription, filled on first
			/// access.
			/// </summary>
			static IntPtr id_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.TrackDescription']/field[@name='id']"
			[Register ("id")]
			public int Id {
				// Both accessors repeat the lookup, so either may come first.
				get {
					if (id_jfieldId == IntPtr.Zero)
						id_jfieldId = JNIEnv.GetFieldID (class_ref, "id", "I");
					// Reads the Java int field on every access; nothing is cached on the managed
					// side.
					return JNIEnv.GetIntField (Handle, id_jfieldId);
				}
				set {
					if (id_jfieldId == IntPtr.Zero)
						id_jfieldId = JNIEnv.GetFieldID (class_ref, "id", "I");
					try {
						// Writes the int straight into the Java object's field.
						JNIEnv.SetField (Handle, id_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Static field ID for the Java String field name on TrackDescription.
			/// </summary>
			static IntPtr name_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaPlayer.TrackDescription']/field[@name='name']"
			[Register ("name")]
			public string Name {
				get {
					if (name_jfieldId == IntPtr.Zero)
						name_jfieldId = JNIEnv.GetFieldID (class_ref, "name", "Ljava/lang/String;");
					// Local reference to the stored string; GetString converts it and takes
					// ownership.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, name_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (name_jfieldId == IntPtr.Zero)
						name_jfieldId = JNIEnv.GetFieldID (class_ref, "name", "Ljava/lang/String;");
					// Copies the managed string into a new Java string for the field to hold.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, name_jfieldId, native_value);
					} finally {
						// Deletes the local reference once the field holds the string.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// TrackDescription's own class reference cache, hiding any same-named member reachable
			/// from its base or the enclosing class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/MediaPlayer$TrackDescription", ref java_class_handle); 
				}
			}

			/// <summary>
			/// Threshold pair for TrackDescription.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (global::Org.Videolan.Libvlc.MediaPlayer.TrackDescription); }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Activation constructor only. The arrays returned by GetAudioTracks, GetSpuTracks and
			/// GetVideoTracks are filled with wrappers built through it.
			/// </summary>
			protected TrackDescription (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}
	}
}
