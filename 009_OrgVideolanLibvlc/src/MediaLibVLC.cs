/*
 * Binds the Java class org/videolan/libvlc/Media and its nested classes to C# over JNI, so managed
 * code can create media objects, read duration, state, tracks, slaves and statistics, and start
 * parsing. Each Media method follows one path: take the class through class_ref, cache the method
 * ID in a static field on first use, pack the arguments into a stack-allocated JValue array, then
 * make a virtual or non-virtual Java call depending on whether the runtime type equals
 * ThresholdType. Each overridable Java method also has a static n_ callback and a lazily built
 * delegate, named in its Register attribute, so Java can call back into a managed override. The
 * nested classes either hold int constants or wrap Java instance fields through cached field IDs.
 * Strings converted to Java for an outgoing call are released in finally blocks once the call
 * returns.
 */
using System;
using Android.Runtime;

namespace Org.Videolan.Libvlc
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']"
	[global::Android.Runtime.Register("org/videolan/libvlc/Media", DoNotGenerateAcw=true)]
	public class MediaLibVLC : global::Org.Videolan.Libvlc.VLCObject
	{
		/// <summary>
		/// Hides the VLCObject field of the same name with `new`, so Media keeps its own cached
		/// class reference instead of sharing the base class's. It stays zero until class_ref is
		/// first read.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Each read passes java_class_handle by ref to FindClass, which stores the looked-up class
		/// there; later reads reuse that stored handle. Every method and constructor ID in this
		/// class is looked up against this handle, so it must name the same Java class as the
		/// Register attribute above.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/videolan/libvlc/Media", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that non-virtual calls are aimed at. Every Media method uses it whenever
		/// the runtime type is a managed subclass rather than MediaLibVLC itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every Media method compares GetType() against this value. `global::System.Type` is
		/// spelled out because the nested class MediaLibVLC.Type would otherwise capture the plain
		/// name `Type` inside this class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MediaLibVLC); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned from a Java call. The
		/// transfer value tells the base class whether to take over the incoming JNI reference or
		/// leave it with the caller.
		/// </summary>
		protected MediaLibVLC (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached JNI ID of the (LibVLC, String) Java constructor. It is zero until the first
		/// construction of an exact MediaLibVLC through this overload, and is then reused by later
		/// constructions.
		/// </summary>
		static IntPtr id_ctor_Lorg_videolan_libvlc_LibVLC_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/constructor[@name='Media' and count(parameter)=2 and parameter[1][@type='org.videolan.libvlc.LibVLC'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/videolan/libvlc/LibVLC;Ljava/lang/String;)V", "")]
		public unsafe MediaLibVLC (global::Org.Videolan.Libvlc.LibVLCLibVLC p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a non-zero handle here means a Java
			// peer is already attached. Returning early keeps a second Java object from being
			// created for the same managed instance.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the managed string into a Java string local reference before the argument
			// array is built. The finally block deletes it whichever branch returns and even if
			// construction throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Two slots, in the order of the descriptor
				// "(Lorg/videolan/libvlc/LibVLC;Ljava/lang/String;)V". Stack allocation means
				// nothing has to be freed after the call.
				JValue* __args = stackalloc JValue [2];
				// Building a JValue from the LibVLC wrapper passes that wrapper's Java handle, so
				// the Java constructor receives the underlying Java LibVLC object and not a
				// managed value.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// A different runtime type means a managed subclass is being built. Its Java class
				// is the subclass's own registered class, not org/videolan/libvlc/Media, so the
				// constructor cannot be looked up on class_ref.
				if (GetType () != typeof (MediaLibVLC)) {
					// StartCreateInstance resolves the Java class for the managed subclass and
					// allocates the object. TransferLocalRef lets this peer take ownership of the
					// returned local reference, so no separate delete is needed.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lorg/videolan/libvlc/LibVLC;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor matching the same descriptor on the new handle.
					// Because the handle was set first, any managed callback during the Java
					// constructor already finds this peer attached.
					JNIEnv.FinishCreateInstance (Handle, "(Lorg/videolan/libvlc/LibVLC;Ljava/lang/String;)V", __args);
					// Returning here skips the exact-type path below. If it did not, a second Java
					// object would be created and would overwrite the handle.
					return;
				}

				// Looked up only once per process, on the first exact-type construction. A zero
				// value can only mean the lookup has not happened yet.
				if (id_ctor_Lorg_videolan_libvlc_LibVLC_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Lorg_videolan_libvlc_LibVLC_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/videolan/libvlc/LibVLC;Ljava/lang/String;)V");
				// Exact MediaLibVLC path: allocates an instance of org/videolan/libvlc/Media
				// through the cached constructor ID.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_videolan_libvlc_LibVLC_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same two arguments as the allocation step, while
				// native_p1 is still alive.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_videolan_libvlc_LibVLC_Ljava_lang_String_, __args);
			} finally {
				// Runs after both branches, including the early return at 48. After this line the
				// managed side no longer refers to the Java string, but the Java object keeps its
				// own reference if it stored one.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached JNI ID of the (LibVLC, FileDescriptor) Java constructor. It is filled on the
		/// first exact-type construction through this overload.
		/// </summary>
		static IntPtr id_ctor_Lorg_videolan_libvlc_LibVLC_Ljava_io_FileDescriptor_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/constructor[@name='Media' and count(parameter)=2 and parameter[1][@type='org.videolan.libvlc.LibVLC'] and parameter[2][@type='java.io.FileDescriptor']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/videolan/libvlc/LibVLC;Ljava/io/FileDescriptor;)V", "")]
		public unsafe MediaLibVLC (global::Org.Videolan.Libvlc.LibVLCLibVLC p0, global::Java.IO.FileDescriptor p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the other constructors: an already-attached Java peer means no new
			// Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments are already Java-backed wrappers, so unlike the string overload there
			// is no local reference to create or delete around the call.
			try {
				// Argument order must follow
				// "(Lorg/videolan/libvlc/LibVLC;Ljava/io/FileDescriptor;)V": the LibVLC first, the
				// descriptor second.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				// The FileDescriptor wrapper contributes its own Java handle; the managed object
				// is not copied or converted.
				__args [1] = new JValue (p1);
				// Subclass branch: the descriptor string, not a cached ID, identifies which
				// constructor of the subclass's Java class to run.
				if (GetType () != typeof (MediaLibVLC)) {
					// Allocates the subclass's Java object and hands its local reference to this
					// peer through TransferLocalRef.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lorg/videolan/libvlc/LibVLC;Ljava/io/FileDescriptor;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Invokes the subclass's Java constructor with the same two arguments after
					// the handle is attached.
					JNIEnv.FinishCreateInstance (Handle, "(Lorg/videolan/libvlc/LibVLC;Ljava/io/FileDescriptor;)V", __args);
					// Ends construction for subclasses so the exact-type allocation below never
					// runs for them.
					return;
				}

				// Exact-type construction resolves `<init>` on org/videolan/libvlc/Media once and
				// reuses it afterwards.
				if (id_ctor_Lorg_videolan_libvlc_LibVLC_Ljava_io_FileDescriptor_ == IntPtr.Zero)
					id_ctor_Lorg_videolan_libvlc_LibVLC_Ljava_io_FileDescriptor_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/videolan/libvlc/LibVLC;Ljava/io/FileDescriptor;)V");
				// Allocates a plain org/videolan/libvlc/Media instance and attaches it to this
				// peer.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_videolan_libvlc_LibVLC_Ljava_io_FileDescriptor_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the handle that was just attached.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_videolan_libvlc_LibVLC_Ljava_io_FileDescriptor_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached JNI ID of the (LibVLC, android.net.Uri) Java constructor, filled on first use
		/// through this overload.
		/// </summary>
		static IntPtr id_ctor_Lorg_videolan_libvlc_LibVLC_Landroid_net_Uri_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/constructor[@name='Media' and count(parameter)=2 and parameter[1][@type='org.videolan.libvlc.LibVLC'] and parameter[2][@type='android.net.Uri']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/videolan/libvlc/LibVLC;Landroid/net/Uri;)V", "")]
		public unsafe MediaLibVLC (global::Org.Videolan.Libvlc.LibVLCLibVLC p0, global::Android.Net.Uri p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer that is already attached makes this constructor a no-op instead of creating
			// another Java Media.
			if (Handle != IntPtr.Zero)
				return;

			// The Uri argument is an Android.Net.Uri wrapper, so no string conversion or cleanup
			// is required, unlike the string overload.
			try {
				// Two JValue slots, laid out as in
				// "(Lorg/videolan/libvlc/LibVLC;Landroid/net/Uri;)V".
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				// Passes the Java handle of the Uri wrapper straight through as the second
				// argument.
				__args [1] = new JValue (p1);
				// Taken when a managed class derives from MediaLibVLC; construction then targets
				// that subclass's Java class.
				if (GetType () != typeof (MediaLibVLC)) {
					// The runtime finds the Java class for GetType() and allocates it; the peer
					// takes ownership of the local reference.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lorg/videolan/libvlc/LibVLC;Landroid/net/Uri;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Calls the matching subclass constructor after the handle is set on this
					// peer.
					JNIEnv.FinishCreateInstance (Handle, "(Lorg/videolan/libvlc/LibVLC;Landroid/net/Uri;)V", __args);
					// Stops here so the exact-type path cannot run as well.
					return;
				}

				// One-time lookup of the Media constructor taking a LibVLC and a Uri.
				if (id_ctor_Lorg_videolan_libvlc_LibVLC_Landroid_net_Uri_ == IntPtr.Zero)
					id_ctor_Lorg_videolan_libvlc_LibVLC_Landroid_net_Uri_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/videolan/libvlc/LibVLC;Landroid/net/Uri;)V");
				// Exact-type allocation of org/videolan/libvlc/Media through the cached ID.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_videolan_libvlc_LibVLC_Landroid_net_Uri_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Finishes exact-type construction with both arguments.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_videolan_libvlc_LibVLC_Landroid_net_Uri_, __args);
			} finally {
			}
		}


		/// <summary>
		/// Cached JNI ID of the (MediaList, int) Java constructor. The managed constructor below is
		/// protected, so only subclasses can reach it.
		/// </summary>
		static IntPtr id_ctor_Lorg_videolan_libvlc_MediaList_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/constructor[@name='Media' and count(parameter)=2 and parameter[1][@type='org.videolan.libvlc.MediaList'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/videolan/libvlc/MediaList;I)V", "")]
		protected unsafe MediaLibVLC (global::Org.Videolan.Libvlc.MediaList p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Guard against attaching a second Java object when a peer is already present.
			if (Handle != IntPtr.Zero)
				return;

			// Neither argument needs a local reference of its own: the MediaList is a Java-backed
			// wrapper and the int travels by value.
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				// The int is stored in the JValue as a JNI int and reaches Java unchanged.
				__args [1] = new JValue (p1);
				// The protected constructor is most often reached through a subclass, which takes
				// this branch and builds the subclass's Java class.
				if (GetType () != typeof (MediaLibVLC)) {
					// Allocates the subclass's Java object and gives this peer ownership of the
					// reference.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lorg/videolan/libvlc/MediaList;I)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Runs the (MediaList, int) constructor of the subclass's Java class.
					JNIEnv.FinishCreateInstance (Handle, "(Lorg/videolan/libvlc/MediaList;I)V", __args);
					// Returns so the exact-type allocation is skipped.
					return;
				}

				// Looks up the Media (MediaList, int) constructor once.
				if (id_ctor_Lorg_videolan_libvlc_MediaList_I == IntPtr.Zero)
					id_ctor_Lorg_videolan_libvlc_MediaList_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/videolan/libvlc/MediaList;I)V");
				// Exact-type allocation for a direct MediaLibVLC instance.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_videolan_libvlc_MediaList_I, __args),
						JniHandleOwnership.TransferLocalRef);
				// Completes the exact-type construction.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_videolan_libvlc_MediaList_I, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the marshaling delegate for getDuration once it has been built. It is static, so
		/// all instances share one delegate.
		/// </summary>
		static Delegate cb_getDuration;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third Register argument on Duration. The runtime calls it when a managed
		/// subclass overrides Duration and its Java method must be bound to managed code; the
		/// delegate is built on the first request and reused afterwards.
		/// </summary>
		static Delegate GetGetDurationHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetDuration so JNI can call it. The Func
			// signature (env, this) -> long matches the descriptor "()J".
			if (cb_getDuration == null)
				cb_getDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDuration);
			return cb_getDuration;
		}

		/// <summary>
		/// Entry point from Java when a Java object backed by a managed subclass has getDuration
		/// called on it. It finds the managed peer and reads the virtual property, so the managed
		/// override produces the result.
		/// </summary>
		static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the JNI call frame; this code
			// must not delete it.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a managed override runs; the long goes back
			// to Java as a JNI long.
			return __this.Duration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID of getDuration on org/videolan/libvlc/Media, zero until the first read of
		/// Duration.
		/// </summary>
		static IntPtr id_getDuration;
		/// <summary>
		/// Reads Java getDuration, descriptor "()J", and returns its long value unchanged; no unit
		/// conversion is done here.
		/// </summary>
		public unsafe virtual long Duration {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='getDuration' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDuration", "()J", "GetGetDurationHandler")]
			get {
				// Looked up on the first read and kept for all later reads on any instance.
				if (id_getDuration == IntPtr.Zero)
					id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()J");
				try {
					// An exact MediaLibVLC makes an ordinary virtual call. A subclass instead
					// calls Media's own implementation non-virtually: a virtual call would reach
					// the Java override, which calls n_GetDuration and then the managed override
					// again, looping when that override calls base.Duration. The non-virtual
					// branch looks its method ID up against ThresholdClass on each such call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (((global::Java.Lang.Object) this).Handle, id_getDuration);
					else
						return JNIEnv.CallNonvirtualLongMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDuration", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java isParsed callbacks into a managed override of IsParsed.
		/// </summary>
		static Delegate cb_isParsed;
#pragma warning disable 0169
		/// <summary>
		/// Named in IsParsed's Register attribute; builds the (env, this) -&gt; bool delegate once
		/// and returns the same instance afterwards.
		/// </summary>
		static Delegate GetIsParsedHandler ()
		{
			// The bool return type matches the JNI boolean in the descriptor "()Z".
			if (cb_isParsed == null)
				cb_isParsed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsParsed);
			return cb_isParsed;
		}

		/// <summary>
		/// Java-to-managed entry for isParsed. It resolves the peer without taking over the
		/// reference and returns the virtual property's value.
		/// </summary>
		static bool n_IsParsed (IntPtr jnienv, IntPtr native__this)
		{
			// The lookup reuses the existing managed peer for native__this where there is one, so
			// any managed override is reached.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual getter, so an overriding subclass answers instead of the
			// Java default.
			return __this.IsParsed;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of isParsed, filled on first read.
		/// </summary>
		static IntPtr id_isParsed;
		/// <summary>
		/// Returns the Java isParsed result as a bool. Nothing is cached: every read crosses into
		/// Java, so the value reflects the Java object's state at that moment.
		/// </summary>
		public unsafe virtual bool IsParsed {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='isParsed' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isParsed", "()Z", "GetIsParsedHandler")]
			get {
				// One-time method ID lookup against class_ref.
				if (id_isParsed == IntPtr.Zero)
					id_isParsed = JNIEnv.GetMethodID (class_ref, "isParsed", "()Z");
				try {
					// Same dispatch rule as Duration: a virtual call for the exact type, a
					// non-virtual call to the ThresholdClass implementation for subclasses so that
					// base calls from overrides cannot loop back.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isParsed);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isParsed", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for isReleased callbacks.
		/// </summary>
		static Delegate cb_isReleased;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in IsReleased's Register attribute; lazily creates and then reuses the
		/// delegate.
		/// </summary>
		static Delegate GetIsReleasedHandler ()
		{
			// Wraps n_IsReleased with the (env, this) -> bool shape of descriptor "()Z".
			if (cb_isReleased == null)
				cb_isReleased = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReleased);
			return cb_isReleased;
		}

		/// <summary>
		/// Called by Java on managed-backed instances; forwards to the IsReleased override chain of
		/// the peer.
		/// </summary>
		static bool n_IsReleased (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer for the Java this reference without taking it over.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the virtual property's result to Java as a JNI boolean.
			return __this.IsReleased;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of isReleased on Media, zero until first use.
		/// </summary>
		static IntPtr id_isReleased;
		/// <summary>
		/// Overrides VLCObject.IsReleased so that, for Media objects, the answer comes from the
		/// Media class's own Java isReleased.
		/// </summary>
		public unsafe override bool IsReleased {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='isReleased' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isReleased", "()Z", "GetIsReleasedHandler")]
			get {
				// The ID is taken from Media's class_ref, not from the base class's class
				// reference, because this class hides the base's class_ref with its own.
				if (id_isReleased == IntPtr.Zero)
					id_isReleased = JNIEnv.GetMethodID (class_ref, "isReleased", "()Z");
				try {
					// An exact type calls virtually; subclasses call the Media implementation
					// non-virtually through ThresholdClass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isReleased);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isReleased", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java getType callbacks, which this binding exposes as MediaType.
		/// </summary>
		static Delegate cb_getType;
#pragma warning disable 0169
		/// <summary>
		/// Named in MediaType's Register attribute. The managed name differs from the Java name
		/// because GetType() already exists on every .NET object.
		/// </summary>
		static Delegate GetGetMediaTypeHandler ()
		{
			// Wraps n_GetMediaType with the (env, this) -> int shape of "()I".
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMediaType);
			return cb_getType;
		}

		/// <summary>
		/// Java-to-managed entry for getType; returns the managed MediaType override's int.
		/// </summary>
		static int n_GetMediaType (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the existing managed peer for the Java object.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int is passed through without being checked against any constant defined in this
			// file.
			return __this.MediaType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java getType, looked up on first read of MediaType.
		/// </summary>
		static IntPtr id_getType;
		/// <summary>
		/// Returns the raw int from Java getType. The property is named MediaType so it cannot be
		/// confused with object.GetType(), which this class's dispatch code itself calls.
		/// </summary>
		public unsafe virtual int MediaType {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='getType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getType", "()I", "GetGetMediaTypeHandler")]
			get {
				// Resolves getType on Media once. Note that the Java name getType is used here,
				// not the C# property name.
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()I");
				try {
					// Here GetType() is the .NET method returning the runtime type, compared with
					// ThresholdType to choose between a virtual and a non-virtual call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getTrackCount callbacks.
		/// </summary>
		static Delegate cb_getTrackCount;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in TrackCount's Register attribute; builds the delegate on first request.
		/// </summary>
		static Delegate GetGetTrackCountHandler ()
		{
			// Delegate shape (env, this) -> int matches "()I".
			if (cb_getTrackCount == null)
				cb_getTrackCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTrackCount);
			return cb_getTrackCount;
		}

		/// <summary>
		/// Java-to-managed entry for getTrackCount; answers with the managed TrackCount value.
		/// </summary>
		static int n_GetTrackCount (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer without taking over the JNI reference.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property so overrides apply.
			return __this.TrackCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getTrackCount on Media.
		/// </summary>
		static IntPtr id_getTrackCount;
		/// <summary>
		/// Returns Java getTrackCount as an int; with GetTrack(int) it is the way to enumerate
		/// tracks from C#.
		/// </summary>
		public unsafe virtual int TrackCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='getTrackCount' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTrackCount", "()I", "GetGetTrackCountHandler")]
			get {
				// First read resolves the ID; later reads reuse it.
				if (id_getTrackCount == IntPtr.Zero)
					id_getTrackCount = JNIEnv.GetMethodID (class_ref, "getTrackCount", "()I");
				try {
					// Exact type calls virtually; subclasses are sent to the Media implementation
					// through ThresholdClass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getTrackCount);
					else
						return JNIEnv.CallNonvirtualIntMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackCount", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getUri callbacks, which return an object reference.
		/// </summary>
		static Delegate cb_getUri;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in Uri's Register attribute; creates the delegate once.
		/// </summary>
		static Delegate GetGetUriHandler ()
		{
			// The IntPtr return type carries a JNI object reference, matching the object return of
			// "()Landroid/net/Uri;".
			if (cb_getUri == null)
				cb_getUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUri);
			return cb_getUri;
		}

		/// <summary>
		/// Java-to-managed entry for getUri. The managed Uri result is turned back into a JNI
		/// reference for the Java caller.
		/// </summary>
		static IntPtr n_GetUri (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer for native__this.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle produces a new local reference to the returned Uri's Java object,
			// which the JNI caller then owns; a managed handle cannot be returned to Java
			// directly.
			return JNIEnv.ToLocalJniHandle (__this.Uri);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getUri, filled on the first read.
		/// </summary>
		static IntPtr id_getUri;
		/// <summary>
		/// Wraps the Java android.net.Uri returned by getUri in the Android.Net.Uri binding type.
		/// </summary>
		public unsafe virtual global::Android.Net.Uri Uri {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='getUri' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getUri", "()Landroid/net/Uri;", "GetGetUriHandler")]
			get {
				// One-time lookup with the full object descriptor "()Landroid/net/Uri;"; a
				// different return type would not match.
				if (id_getUri == IntPtr.Zero)
					id_getUri = JNIEnv.GetMethodID (class_ref, "getUri", "()Landroid/net/Uri;");
				try {

					// Exact type: a virtual call whose local result reference GetObject takes over
					// through TransferLocalRef, so the caller has nothing to release. Subclasses
					// take the non-virtual branch with the same ownership handling.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getUri), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUri", "()Landroid/net/Uri;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for addOption callbacks, which take a String argument.
		/// </summary>
		static Delegate cb_addOption_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in AddOption's Register attribute; creates the (env, this, string) delegate on
		/// first request.
		/// </summary>
		static Delegate GetAddOption_Ljava_lang_String_Handler ()
		{
			// An Action is used because the descriptor "(Ljava/lang/String;)V" returns nothing;
			// the third IntPtr is the Java string reference.
			if (cb_addOption_Ljava_lang_String_ == null)
				cb_addOption_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddOption_Ljava_lang_String_);
			return cb_addOption_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for addOption. It converts the Java string argument and calls the
		/// managed AddOption override.
		/// </summary>
		static void n_AddOption_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Resolves the managed peer without taking over the reference.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because native_p0 belongs to the Java caller's frame; it is only read
			// here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method so a managed override receives the option string.
			__this.AddOption (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of addOption on Media.
		/// </summary>
		static IntPtr id_addOption_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='addOption' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("addOption", "(Ljava/lang/String;)V", "GetAddOption_Ljava_lang_String_Handler")]
		public unsafe virtual void AddOption (string p0)
		{
			// Resolved once, before the string is converted, so a failed lookup throws before any
			// local reference exists.
			if (id_addOption_Ljava_lang_String_ == IntPtr.Zero)
				id_addOption_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addOption", "(Ljava/lang/String;)V");
			// Creates a Java string local reference for the option text; the finally block below
			// deletes it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One slot holding the Java string reference.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Exact type calls virtually; subclasses call Media's addOption non-virtually so
				// an override that calls base.AddOption does not loop back to itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_addOption_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addOption", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Deleted once the call has returned or thrown. Without this, repeated calls made
				// from a single native frame would pile up local references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for addSlave callbacks.
		/// </summary>
		static Delegate cb_addSlave_Lorg_videolan_libvlc_Media_Slave_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in AddSlave's Register attribute; builds the delegate once.
		/// </summary>
		static Delegate GetAddSlave_Lorg_videolan_libvlc_Media_Slave_Handler ()
		{
			// Shape (env, this, slave reference) with no return, matching
			// "(Lorg/videolan/libvlc/Media$Slave;)V", where $ marks the nested Java class
			// Media.Slave.
			if (cb_addSlave_Lorg_videolan_libvlc_Media_Slave_ == null)
				cb_addSlave_Lorg_videolan_libvlc_Media_Slave_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddSlave_Lorg_videolan_libvlc_Media_Slave_);
			return cb_addSlave_Lorg_videolan_libvlc_Media_Slave_;
		}

		/// <summary>
		/// Java-to-managed entry for addSlave. It wraps both Java references as managed objects and
		/// forwards to the override.
		/// </summary>
		static void n_AddSlave_Lorg_videolan_libvlc_Media_Slave_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Resolves the managed Media peer.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java Slave as a MediaLibVLC.Slave without taking over the
			// reference, since the Java caller still owns it.
			global::Org.Videolan.Libvlc.MediaLibVLC.Slave p0 = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC.Slave> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual AddSlave so an override sees the wrapped Slave.
			__this.AddSlave (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of addSlave on Media.
		/// </summary>
		static IntPtr id_addSlave_Lorg_videolan_libvlc_Media_Slave_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='addSlave' and count(parameter)=1 and parameter[1][@type='org.videolan.libvlc.Media.Slave']]"
		[global::Android.Runtime.Register ("addSlave", "(Lorg/videolan/libvlc/Media$Slave;)V", "GetAddSlave_Lorg_videolan_libvlc_Media_Slave_Handler")]
		public unsafe virtual void AddSlave (global::Org.Videolan.Libvlc.MediaLibVLC.Slave p0)
		{
			// Looked up on first use with the nested-class descriptor Media$Slave.
			if (id_addSlave_Lorg_videolan_libvlc_Media_Slave_ == IntPtr.Zero)
				id_addSlave_Lorg_videolan_libvlc_Media_Slave_ = JNIEnv.GetMethodID (class_ref, "addSlave", "(Lorg/videolan/libvlc/Media$Slave;)V");
			// The Slave is a Java-backed wrapper, so no reference is created here and none needs
			// deleting.
			try {
				JValue* __args = stackalloc JValue [1];
				// Passes the Slave wrapper's Java handle as the only argument.
				__args [0] = new JValue (p0);
				// Virtual call for the exact type, non-virtual call through ThresholdClass for
				// subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_addSlave_Lorg_videolan_libvlc_Media_Slave_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addSlave", "(Lorg/videolan/libvlc/Media$Slave;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for clearSlaves callbacks.
		/// </summary>
		static Delegate cb_clearSlaves;
#pragma warning disable 0169
		/// <summary>
		/// Named in ClearSlaves' Register attribute; builds the (env, this) Action once.
		/// </summary>
		static Delegate GetClearSlavesHandler ()
		{
			// No arguments and no return value, matching "()V".
			if (cb_clearSlaves == null)
				cb_clearSlaves = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearSlaves);
			return cb_clearSlaves;
		}

		/// <summary>
		/// Java-to-managed entry for clearSlaves; forwards to the managed override.
		/// </summary>
		static void n_ClearSlaves (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java object.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so an override of ClearSlaves runs.
			__this.ClearSlaves ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of clearSlaves on Media.
		/// </summary>
		static IntPtr id_clearSlaves;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='clearSlaves' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clearSlaves", "()V", "GetClearSlavesHandler")]
		public virtual void ClearSlaves ()
		{
			// First call resolves the method; later calls reuse it.
			if (id_clearSlaves == IntPtr.Zero)
				id_clearSlaves = JNIEnv.GetMethodID (class_ref, "clearSlaves", "()V");
			try {

				// With no arguments there is no JValue array. The call is virtual for the exact
				// type and non-virtual through ThresholdClass for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_clearSlaves);
				else
					JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearSlaves", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for getMeta callbacks, which take an int and return a String.
		/// </summary>
		static Delegate cb_getMeta_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetMeta's Register attribute; created lazily and then reused.
		/// </summary>
		static Delegate GetGetMeta_IHandler ()
		{
			// Shape (env, this, int) -> IntPtr matches "(I)Ljava/lang/String;"; the IntPtr carries
			// the returned Java string.
			if (cb_getMeta_I == null)
				cb_getMeta_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetMeta_I);
			return cb_getMeta_I;
		}

		/// <summary>
		/// Java-to-managed entry for getMeta. It calls the managed override with the same int and
		/// converts its string result for Java.
		/// </summary>
		static IntPtr n_GetMeta_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Resolves the managed peer without taking over the reference.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString turns the override's managed string into a Java string local reference,
			// which is handed to the Java caller as the return value.
			return JNIEnv.NewString (__this.GetMeta (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getMeta(int) on Media.
		/// </summary>
		static IntPtr id_getMeta_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='getMeta' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getMeta", "(I)Ljava/lang/String;", "GetGetMeta_IHandler")]
		public unsafe virtual string GetMeta (int p0)
		{
			// Resolved once with the int-argument descriptor, which distinguishes it from any
			// other getMeta overload.
			if (id_getMeta_I == IntPtr.Zero)
				id_getMeta_I = JNIEnv.GetMethodID (class_ref, "getMeta", "(I)Ljava/lang/String;");
			try {
				// One slot holding the int argument.
				JValue* __args = stackalloc JValue [1];
				// The int reaches Java exactly as given; no range check is made here.
				__args [0] = new JValue (p0);
				// GetString converts the returned Java string and, through TransferLocalRef,
				// deletes the local reference afterwards. Subclasses reach the same conversion
				// through the non-virtual branch.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getMeta_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMeta", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for getSlaves callbacks, which return an array.
		/// </summary>
		static Delegate cb_getSlaves;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetSlaves' Register attribute; builds the delegate once.
		/// </summary>
		static Delegate GetGetSlavesHandler ()
		{
			// The IntPtr return carries the Java array reference of
			// "()[Lorg/videolan/libvlc/Media$Slave;", where [ marks an array.
			if (cb_getSlaves == null)
				cb_getSlaves = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSlaves);
			return cb_getSlaves;
		}

		/// <summary>
		/// Java-to-managed entry for getSlaves. The managed override's array is converted into a
		/// Java array for the caller.
		/// </summary>
		static IntPtr n_GetSlaves (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer for native__this.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a Java array from the managed Slave array, and Java receives that
			// array's reference.
			return JNIEnv.NewArray (__this.GetSlaves ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getSlaves on Media.
		/// </summary>
		static IntPtr id_getSlaves;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='getSlaves' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getSlaves", "()[Lorg/videolan/libvlc/Media$Slave;", "GetGetSlavesHandler")]
		public unsafe virtual global::Org.Videolan.Libvlc.MediaLibVLC.Slave[] GetSlaves ()
		{
			// One-time lookup using the array return descriptor.
			if (id_getSlaves == IntPtr.Zero)
				id_getSlaves = JNIEnv.GetMethodID (class_ref, "getSlaves", "()[Lorg/videolan/libvlc/Media$Slave;");
			try {

				// GetArray copies the Java array into a managed Slave[] and, with
				// TransferLocalRef, releases the array reference. The element type argument tells
				// it to wrap each element as MediaLibVLC.Slave. Subclasses get the same conversion
				// through the non-virtual branch.
				if (GetType () == ThresholdType)
					return (global::Org.Videolan.Libvlc.MediaLibVLC.Slave[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getSlaves), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Videolan.Libvlc.MediaLibVLC.Slave));
				else
					return (global::Org.Videolan.Libvlc.MediaLibVLC.Slave[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSlaves", "()[Lorg/videolan/libvlc/Media$Slave;")), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Videolan.Libvlc.MediaLibVLC.Slave));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for getState callbacks.
		/// </summary>
		static Delegate cb_getState;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetState's Register attribute; built on first request.
		/// </summary>
		static Delegate GetGetStateHandler ()
		{
			// Delegate shape (env, this) -> int, matching "()I".
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetState);
			return cb_getState;
		}

		/// <summary>
		/// Java-to-managed entry for getState; answers with the managed override's int.
		/// </summary>
		static int n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer for the Java object.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual GetState, so an override decides the value.
			return __this.GetState ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getState on Media.
		/// </summary>
		static IntPtr id_getState;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='getState' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getState", "()I", "GetGetStateHandler")]
		public unsafe virtual int GetState ()
		{
			// Looked up on the first call and reused.
			if (id_getState == IntPtr.Zero)
				id_getState = JNIEnv.GetMethodID (class_ref, "getState", "()I");
			try {

				// Returns the raw int from Java, making a virtual call for the exact type and a
				// non-virtual call for subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getState);
				else
					return JNIEnv.CallNonvirtualIntMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getState", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for getStats callbacks, which return a Media$Stats object.
		/// </summary>
		static Delegate cb_getStats;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetStats' Register attribute; creates the delegate once.
		/// </summary>
		static Delegate GetGetStatsHandler ()
		{
			// The IntPtr return carries the Java Stats reference of
			// "()Lorg/videolan/libvlc/Media$Stats;".
			if (cb_getStats == null)
				cb_getStats = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStats);
			return cb_getStats;
		}

		/// <summary>
		/// Java-to-managed entry for getStats. It returns the Java object behind the managed
		/// override's Stats result.
		/// </summary>
		static IntPtr n_GetStats (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer for native__this.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the Stats object returned by
			// the override.
			return JNIEnv.ToLocalJniHandle (__this.GetStats ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getStats on Media.
		/// </summary>
		static IntPtr id_getStats;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='getStats' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getStats", "()Lorg/videolan/libvlc/Media$Stats;", "GetGetStatsHandler")]
		public unsafe virtual global::Org.Videolan.Libvlc.MediaLibVLC.Stats GetStats ()
		{
			// Resolved once with the nested-class return descriptor.
			if (id_getStats == IntPtr.Zero)
				id_getStats = JNIEnv.GetMethodID (class_ref, "getStats", "()Lorg/videolan/libvlc/Media$Stats;");
			try {

				// The returned local reference is wrapped as MediaLibVLC.Stats, whose properties
				// read the Java fields live on every access. The Stats returned is a Java object,
				// not a managed snapshot.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC.Stats> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getStats), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC.Stats> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStats", "()Lorg/videolan/libvlc/Media$Stats;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for getTrack(int) callbacks.
		/// </summary>
		static Delegate cb_getTrack_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetTrack's Register attribute; built lazily.
		/// </summary>
		static Delegate GetGetTrack_IHandler ()
		{
			// Shape (env, this, int) -> IntPtr matches "(I)Lorg/videolan/libvlc/Media$Track;".
			if (cb_getTrack_I == null)
				cb_getTrack_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetTrack_I);
			return cb_getTrack_I;
		}

		/// <summary>
		/// Java-to-managed entry for getTrack. It calls the override with the same int and returns
		/// the Java object behind the Track it gives back.
		/// </summary>
		static IntPtr n_GetTrack_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Finds the managed peer.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed Track result into a new local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.GetTrack (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getTrack(int) on Media.
		/// </summary>
		static IntPtr id_getTrack_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='getTrack' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getTrack", "(I)Lorg/videolan/libvlc/Media$Track;", "GetGetTrack_IHandler")]
		public unsafe virtual global::Org.Videolan.Libvlc.MediaLibVLC.Track GetTrack (int p0)
		{
			// Looked up once, with the descriptor naming the abstract nested Track class as the
			// return type.
			if (id_getTrack_I == IntPtr.Zero)
				id_getTrack_I = JNIEnv.GetMethodID (class_ref, "getTrack", "(I)Lorg/videolan/libvlc/Media$Track;");
			try {
				// One slot for the int argument, which is passed unchanged.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// GetObject wraps the result under the declared type Track. Track is abstract, and
				// concrete subclasses such as AudioTrack, VideoTrack, SubtitleTrack and
				// UnknownTrack, as well as TrackInvoker, are bound in this class, so the wrapper's
				// runtime type depends on the Java object's class. Local references are released
				// through TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC.Track> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getTrack_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC.Track> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrack", "(I)Lorg/videolan/libvlc/Media$Track;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for onEventNative callbacks, which take four primitives and return a
		/// Media$Event.
		/// </summary>
		static Delegate cb_onEventNative_IJJF;
#pragma warning disable 0169
		/// <summary>
		/// Named in OnEventNative's Register attribute; creates the delegate once.
		/// </summary>
		static Delegate GetOnEventNative_IJJFHandler ()
		{
			// The Func parameters follow "(IJJF)": int, long, long, float, after env and this. The
			// IntPtr result is the Java Event reference.
			if (cb_onEventNative_IJJF == null)
				cb_onEventNative_IJJF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long, long, float, IntPtr>) n_OnEventNative_IJJF);
			return cb_onEventNative_IJJF;
		}

		/// <summary>
		/// Java-to-managed entry for onEventNative. All four primitives reach the managed override
		/// in order, and the Event it returns is handed back as a Java reference.
		/// </summary>
		static IntPtr n_OnEventNative_IJJF (IntPtr jnienv, IntPtr native__this, int p0, long p1, long p2, float p3)
		{
			// Resolves the managed peer for the Java object.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's Event is returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.OnEventNative (p0, p1, p2, p3));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onEventNative on Media.
		/// </summary>
		static IntPtr id_onEventNative_IJJF;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='onEventNative' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='float']]"
		[global::Android.Runtime.Register ("onEventNative", "(IJJF)Lorg/videolan/libvlc/Media$Event;", "GetOnEventNative_IJJFHandler")]
		protected unsafe virtual global::Org.Videolan.Libvlc.MediaLibVLC.Event OnEventNative (int p0, long p1, long p2, float p3)
		{
			// Resolved on the first call with the four-primitive descriptor.
			if (id_onEventNative_IJJF == IntPtr.Zero)
				id_onEventNative_IJJF = JNIEnv.GetMethodID (class_ref, "onEventNative", "(IJJF)Lorg/videolan/libvlc/Media$Event;");
			try {
				// Four slots, in the order of "(IJJF)". Swapping the two long arguments would not
				// be detected here, because both have the same JNI type.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// The float goes into the fourth slot as a JNI float, matching the F in the
				// descriptor.
				__args [3] = new JValue (p3);
				// The returned reference is wrapped as MediaLibVLC.Event with TransferLocalRef.
				// The method is protected virtual, so only subclasses can call or override it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC.Event> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_onEventNative_IJJF, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC.Event> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onEventNative", "(IJJF)Lorg/videolan/libvlc/Media$Event;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for onReleaseNative callbacks.
		/// </summary>
		static Delegate cb_onReleaseNative;
#pragma warning disable 0169
		/// <summary>
		/// Named in OnReleaseNative's Register attribute; builds the delegate once.
		/// </summary>
		static Delegate GetOnReleaseNativeHandler ()
		{
			// No arguments and no return value, matching "()V".
			if (cb_onReleaseNative == null)
				cb_onReleaseNative = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnReleaseNative);
			return cb_onReleaseNative;
		}

		/// <summary>
		/// Java-to-managed entry for onReleaseNative; forwards to the managed override chain.
		/// </summary>
		static void n_OnReleaseNative (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer without taking over the reference.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a subclass override runs.
			__this.OnReleaseNative ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onReleaseNative on Media.
		/// </summary>
		static IntPtr id_onReleaseNative;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='onReleaseNative' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onReleaseNative", "()V", "GetOnReleaseNativeHandler")]
		protected override void OnReleaseNative ()
		{
			// Resolved against Media's class_ref, not the base class's.
			if (id_onReleaseNative == IntPtr.Zero)
				id_onReleaseNative = JNIEnv.GetMethodID (class_ref, "onReleaseNative", "()V");
			try {

				// Virtual call for the exact type; subclasses call Media's implementation
				// non-virtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onReleaseNative);
				else
					JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onReleaseNative", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java parse() callbacks, exposed in C# as InvokeParse.
		/// </summary>
		static Delegate cb_parse;
#pragma warning disable 0169
		/// <summary>
		/// Named in InvokeParse's Register attribute. The C# name cannot be Parse, because this
		/// class already has a nested class called Parse.
		/// </summary>
		static Delegate GetInvokeParseHandler ()
		{
			// Shape (env, this) -> bool, matching "()Z".
			if (cb_parse == null)
				cb_parse = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_InvokeParse);
			return cb_parse;
		}

		/// <summary>
		/// Java-to-managed entry for parse(); returns the managed InvokeParse override's bool.
		/// </summary>
		static bool n_InvokeParse (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the parameterless overload, which matches the Java method being invoked.
			return __this.InvokeParse ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the no-argument parse on Media.
		/// </summary>
		static IntPtr id_parse;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='parse' and count(parameter)=0]"
		[global::Android.Runtime.Register ("parse", "()Z", "GetInvokeParseHandler")]
		public virtual bool InvokeParse ()
		{
			// The descriptor "()Z" selects the no-argument overload, separate from parse(int)
			// below.
			if (id_parse == IntPtr.Zero)
				id_parse = JNIEnv.GetMethodID (class_ref, "parse", "()Z");
			try {

				// Virtual call for the exact type; for subclasses, a non-virtual call resolved
				// against ThresholdClass with the same descriptor.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_parse);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for parse(int) callbacks.
		/// </summary>
		static Delegate cb_parse_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in InvokeParse(int)'s Register attribute; kept apart from the no-argument handler
		/// because the two have different signatures.
		/// </summary>
		static Delegate GetInvokeParse_IHandler ()
		{
			// Shape (env, this, int) -> bool, matching "(I)Z".
			if (cb_parse_I == null)
				cb_parse_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_InvokeParse_I);
			return cb_parse_I;
		}

		/// <summary>
		/// Java-to-managed entry for parse(int); forwards the int to the managed overload.
		/// </summary>
		static bool n_InvokeParse_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Resolves the managed peer.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the int overload so the argument reaches the override unchanged.
			return __this.InvokeParse (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of parse(int), stored apart from id_parse because each overload has its own
		/// method ID.
		/// </summary>
		static IntPtr id_parse_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("parse", "(I)Z", "GetInvokeParse_IHandler")]
		public unsafe virtual bool InvokeParse (int p0)
		{
			// Resolved once using the int-argument descriptor.
			if (id_parse_I == IntPtr.Zero)
				id_parse_I = JNIEnv.GetMethodID (class_ref, "parse", "(I)Z");
			try {
				// One slot for the int argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Exact type calls virtually; subclasses are sent to Media's parse(int) through
				// ThresholdClass.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_parse_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(I)Z"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for parseAsync() callbacks.
		/// </summary>
		static Delegate cb_parseAsync;
#pragma warning disable 0169
		/// <summary>
		/// Named in ParseAsync's Register attribute; created once.
		/// </summary>
		static Delegate GetParseAsyncHandler ()
		{
			// Shape (env, this) -> bool, matching "()Z".
			if (cb_parseAsync == null)
				cb_parseAsync = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ParseAsync);
			return cb_parseAsync;
		}

		/// <summary>
		/// Java-to-managed entry for parseAsync(); returns the managed override's bool.
		/// </summary>
		static bool n_ParseAsync (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the parameterless ParseAsync.
			return __this.ParseAsync ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the no-argument parseAsync on Media.
		/// </summary>
		static IntPtr id_parseAsync;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='parseAsync' and count(parameter)=0]"
		[global::Android.Runtime.Register ("parseAsync", "()Z", "GetParseAsyncHandler")]
		public virtual bool ParseAsync ()
		{
			// Looked up on first use with "()Z".
			if (id_parseAsync == IntPtr.Zero)
				id_parseAsync = JNIEnv.GetMethodID (class_ref, "parseAsync", "()Z");
			try {

				// Virtual call for the exact type, non-virtual call through ThresholdClass for
				// subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_parseAsync);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseAsync", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for parseAsync(int) callbacks.
		/// </summary>
		static Delegate cb_parseAsync_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in ParseAsync(int)'s Register attribute.
		/// </summary>
		static Delegate GetParseAsync_IHandler ()
		{
			// Shape (env, this, int) -> bool, matching "(I)Z".
			if (cb_parseAsync_I == null)
				cb_parseAsync_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ParseAsync_I);
			return cb_parseAsync_I;
		}

		/// <summary>
		/// Java-to-managed entry for parseAsync(int).
		/// </summary>
		static bool n_ParseAsync_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Resolves the managed peer without taking over the reference.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the int to the managed one-argument overload.
			return __this.ParseAsync (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of parseAsync(int), separate from the other two parseAsync overloads.
		/// </summary>
		static IntPtr id_parseAsync_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='parseAsync' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("parseAsync", "(I)Z", "GetParseAsync_IHandler")]
		public unsafe virtual bool ParseAsync (int p0)
		{
			// The descriptor "(I)Z" picks the one-int overload.
			if (id_parseAsync_I == IntPtr.Zero)
				id_parseAsync_I = JNIEnv.GetMethodID (class_ref, "parseAsync", "(I)Z");
			try {
				// One slot for the int argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Exact type calls virtually; subclasses call Media's implementation directly.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_parseAsync_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseAsync", "(I)Z"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for parseAsync(int, int) callbacks.
		/// </summary>
		static Delegate cb_parseAsync_II;
#pragma warning disable 0169
		/// <summary>
		/// Named in ParseAsync(int, int)'s Register attribute.
		/// </summary>
		static Delegate GetParseAsync_IIHandler ()
		{
			// Shape (env, this, int, int) -> bool, matching "(II)Z".
			if (cb_parseAsync_II == null)
				cb_parseAsync_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, bool>) n_ParseAsync_II);
			return cb_parseAsync_II;
		}

		/// <summary>
		/// Java-to-managed entry for the two-int parseAsync; forwards both ints in order.
		/// </summary>
		static bool n_ParseAsync_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			// Resolves the managed peer.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Keeps the argument order: p0 first, p1 second.
			return __this.ParseAsync (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of parseAsync(int, int).
		/// </summary>
		static IntPtr id_parseAsync_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='parseAsync' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("parseAsync", "(II)Z", "GetParseAsync_IIHandler")]
		public unsafe virtual bool ParseAsync (int p0, int p1)
		{
			// The descriptor "(II)Z" selects the two-int overload.
			if (id_parseAsync_II == IntPtr.Zero)
				id_parseAsync_II = JNIEnv.GetMethodID (class_ref, "parseAsync", "(II)Z");
			try {
				// Two int slots, passed in declaration order.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Virtual call for the exact type; non-virtual call through ThresholdClass for
				// subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_parseAsync_II, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseAsync", "(II)Z"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for setDefaultMediaPlayerOptions callbacks.
		/// </summary>
		static Delegate cb_setDefaultMediaPlayerOptions;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the protected SetDefaultMediaPlayerOptions; created
		/// once.
		/// </summary>
		static Delegate GetSetDefaultMediaPlayerOptionsHandler ()
		{
			// No arguments and no return value, matching "()V".
			if (cb_setDefaultMediaPlayerOptions == null)
				cb_setDefaultMediaPlayerOptions = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetDefaultMediaPlayerOptions);
			return cb_setDefaultMediaPlayerOptions;
		}

		/// <summary>
		/// Java-to-managed entry for setDefaultMediaPlayerOptions; forwards to the managed
		/// override.
		/// </summary>
		static void n_SetDefaultMediaPlayerOptions (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a subclass override runs.
			__this.SetDefaultMediaPlayerOptions ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of setDefaultMediaPlayerOptions on Media.
		/// </summary>
		static IntPtr id_setDefaultMediaPlayerOptions;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='setDefaultMediaPlayerOptions' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setDefaultMediaPlayerOptions", "()V", "GetSetDefaultMediaPlayerOptionsHandler")]
		protected virtual void SetDefaultMediaPlayerOptions ()
		{
			// Resolved once on first use.
			if (id_setDefaultMediaPlayerOptions == IntPtr.Zero)
				id_setDefaultMediaPlayerOptions = JNIEnv.GetMethodID (class_ref, "setDefaultMediaPlayerOptions", "()V");
			try {

				// Virtual call for the exact type, non-virtual call through ThresholdClass for
				// subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setDefaultMediaPlayerOptions);
				else
					JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultMediaPlayerOptions", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for setHWDecoderEnabled callbacks, which take two booleans.
		/// </summary>
		static Delegate cb_setHWDecoderEnabled_ZZ;
#pragma warning disable 0169
		/// <summary>
		/// Named in SetHWDecoderEnabled's Register attribute.
		/// </summary>
		static Delegate GetSetHWDecoderEnabled_ZZHandler ()
		{
			// Shape (env, this, bool, bool) with no return, matching "(ZZ)V", where Z is the JNI
			// boolean.
			if (cb_setHWDecoderEnabled_ZZ == null)
				cb_setHWDecoderEnabled_ZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool>) n_SetHWDecoderEnabled_ZZ);
			return cb_setHWDecoderEnabled_ZZ;
		}

		/// <summary>
		/// Java-to-managed entry for setHWDecoderEnabled; both flags reach the override in order.
		/// </summary>
		static void n_SetHWDecoderEnabled_ZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1)
		{
			// Resolves the managed peer.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes p0 then p1 unchanged to the virtual method.
			__this.SetHWDecoderEnabled (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of setHWDecoderEnabled(boolean, boolean).
		/// </summary>
		static IntPtr id_setHWDecoderEnabled_ZZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='setHWDecoderEnabled' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("setHWDecoderEnabled", "(ZZ)V", "GetSetHWDecoderEnabled_ZZHandler")]
		public unsafe virtual void SetHWDecoderEnabled (bool p0, bool p1)
		{
			// Looked up once with "(ZZ)V".
			if (id_setHWDecoderEnabled_ZZ == IntPtr.Zero)
				id_setHWDecoderEnabled_ZZ = JNIEnv.GetMethodID (class_ref, "setHWDecoderEnabled", "(ZZ)V");
			try {
				// Two boolean slots. The order matters, because both have the same type and a swap
				// would go unnoticed.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Virtual call for the exact type; subclasses call Media's implementation
				// non-virtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setHWDecoderEnabled_ZZ, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHWDecoderEnabled", "(ZZ)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for subItems callbacks, which return a MediaList.
		/// </summary>
		static Delegate cb_subItems;
#pragma warning disable 0169
		/// <summary>
		/// Named in SubItems' Register attribute; built once.
		/// </summary>
		static Delegate GetSubItemsHandler ()
		{
			// The IntPtr return carries the Java MediaList reference of
			// "()Lorg/videolan/libvlc/MediaList;".
			if (cb_subItems == null)
				cb_subItems = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_SubItems);
			return cb_subItems;
		}

		/// <summary>
		/// Java-to-managed entry for subItems. It returns the Java object behind the managed
		/// override's MediaList.
		/// </summary>
		static IntPtr n_SubItems (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer.
			global::Org.Videolan.Libvlc.MediaLibVLC __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the MediaList returned by the override.
			return JNIEnv.ToLocalJniHandle (__this.SubItems ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of subItems on Media.
		/// </summary>
		static IntPtr id_subItems;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media']/method[@name='subItems' and count(parameter)=0]"
		[global::Android.Runtime.Register ("subItems", "()Lorg/videolan/libvlc/MediaList;", "GetSubItemsHandler")]
		public unsafe virtual global::Org.Videolan.Libvlc.MediaList SubItems ()
		{
			// Resolved once on first call.
			if (id_subItems == IntPtr.Zero)
				id_subItems = JNIEnv.GetMethodID (class_ref, "subItems", "()Lorg/videolan/libvlc/MediaList;");
			try {

				// Wraps the returned reference as a MediaList binding object with
				// TransferLocalRef. The wrapper refers to the Java list and does not copy its
				// items.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaList> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_subItems), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaList> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "subItems", "()Lorg/videolan/libvlc/MediaList;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$AudioTrack']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/Media$AudioTrack", DoNotGenerateAcw=true)]
		public class AudioTrack : global::Org.Videolan.Libvlc.MediaLibVLC.Track
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$AudioTrack']/field[@name='channels']"
			[global::Android.Runtime.Register ("channels")]
			public int Channels {
				// Reads the Java int field channels of this AudioTrack. Here class_ref is
				// AudioTrack's own, and the field ID is looked up on first access only.
				get {
					// The field ID is static, so it is resolved once and shared by every
					// AudioTrack instance.
					if (channels_jfieldId == IntPtr.Zero)
						channels_jfieldId = JNIEnv.GetFieldID (class_ref, "channels", "I");
					// Reads the field straight from the Java object, so each read shows its
					// current value.
					return JNIEnv.GetIntField (Handle, channels_jfieldId);
				}
				// Writes the Java field directly; no Java method runs and no callback can
				// intercept the change.
				set {
					if (channels_jfieldId == IntPtr.Zero)
						channels_jfieldId = JNIEnv.GetFieldID (class_ref, "channels", "I");
					try {
						// The int overload of SetField is chosen because value is an int, which
						// matches the field descriptor "I".
						JNIEnv.SetField (Handle, channels_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$AudioTrack']/field[@name='rate']"
			[global::Android.Runtime.Register ("rate")]
			public int Rate {
				// Reads the Java int field rate through a lazily resolved field ID on AudioTrack's
				// class.
				get {
					if (rate_jfieldId == IntPtr.Zero)
						rate_jfieldId = JNIEnv.GetFieldID (class_ref, "rate", "I");
					// Reads the current value from the Java object every time; nothing is cached
					// on the managed side.
					return JNIEnv.GetIntField (Handle, rate_jfieldId);
				}
				// Writes the Java rate field in place. The value is not range-checked here.
				set {
					if (rate_jfieldId == IntPtr.Zero)
						rate_jfieldId = JNIEnv.GetFieldID (class_ref, "rate", "I");
					try {
						// Stores value into the Java field of this object only.
						JNIEnv.SetField (Handle, rate_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Field ID for channels, zero until Channels is first read or written.
			/// </summary>
			static IntPtr channels_jfieldId;

			/// <summary>
			/// Field ID for rate, filled lazily by the Rate accessors.
			/// </summary>
			static IntPtr rate_jfieldId;

			/// <summary>
			/// Hides Track's java_class_handle so AudioTrack caches its own class,
			/// org/videolan/libvlc/Media$AudioTrack.
			/// </summary>
			new internal static nint java_class_handle;
			/// <summary>
			/// Because it is hidden with `new`, the class_ref inside AudioTrack's accessors
			/// resolves to this property, so channels and rate are looked up on the AudioTrack
			/// class, which declares them.
			/// </summary>
			internal static new nint class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/Media$AudioTrack", ref java_class_handle);
				}
			}

			/// <summary>
			/// Used as the non-virtual target for AudioTrack instances.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Makes the dispatch checks treat an exact AudioTrack as the plain binding type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (MediaLibVLC.AudioTrack); }
			}

			/// <summary>
			/// Wraps an existing Java AudioTrack, for example one returned by GetTrack. There is no
			/// public constructor, so managed code does not create new AudioTracks.
			/// </summary>
			protected AudioTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Event']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/Media$Event", DoNotGenerateAcw=true)]
		public class Event : global::Org.Videolan.Libvlc.VLCEvent
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Event']/field[@name='DurationChanged']"
			[global::Android.Runtime.Register ("DurationChanged")]
			public const int DurationChanged = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Event']/field[@name='MetaChanged']"
			[global::Android.Runtime.Register ("MetaChanged")]
			public const int MetaChanged = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Event']/field[@name='ParsedChanged']"
			[global::Android.Runtime.Register ("ParsedChanged")]
			public const int ParsedChanged = (int) 3;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Event']/field[@name='StateChanged']"
			[global::Android.Runtime.Register ("StateChanged")]
			public const int StateChanged = (int) 5;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Event']/field[@name='SubItemAdded']"
			[global::Android.Runtime.Register ("SubItemAdded")]
			public const int SubItemAdded = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Event']/field[@name='SubItemTreeAdded']"
			[global::Android.Runtime.Register ("SubItemTreeAdded")]
			public const int SubItemTreeAdded = (int) 6;

			/// <summary>
			/// Event's own cached class handle, hiding the one inherited from VLCEvent.
			/// </summary>
			new internal static nint java_class_handle;
			/// <summary>
			/// Resolves org/videolan/libvlc/Media$Event. Event's constructor and method IDs are
			/// looked up against this class.
			/// </summary>
			internal static new nint class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/Media$Event", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual target for Event subclasses.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Compared with GetType() in MetaId and ParsedStatus to choose the call style.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (MediaLibVLC.Event); }
			}

			/// <summary>
			/// Wraps an existing Java Event, such as the one returned from OnEventNative.
			/// </summary>
			protected Event (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID of the Event(int) Java constructor.
			/// </summary>
			static IntPtr id_ctor_I;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Event']/constructor[@name='Media$Event' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register (".ctor", "(I)V", "")]
			protected unsafe Event (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java peer is already attached, so no second Java Event is
				// created.
				if (Handle != IntPtr.Zero)
					return;

				// The single int argument needs no reference management.
				try {
					// One slot for the int passed to the constructor.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					// A managed subclass of Event builds an instance of its own Java class through
					// the descriptor "(I)V".
					if (GetType () != typeof (Event)) {
						// Allocates the subclass's Java object and gives the peer ownership of its
						// reference.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(I)V", __args),
								JniHandleOwnership.TransferLocalRef);
						// Runs the subclass's int constructor after the handle has been attached.
						JNIEnv.FinishCreateInstance (Handle, "(I)V", __args);
						// Stops here so the exact-type path below does not also run.
						return;
					}

					// Resolves Event's int constructor once.
					if (id_ctor_I == IntPtr.Zero)
						id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
					// Exact Event path: allocates a Media$Event instance.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_I, __args),
							JniHandleOwnership.TransferLocalRef);
					// Completes construction with the int argument.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, __args);
				} finally {
				}
			}

			/// <summary>
			/// Cached ID of the Event(int, long) Java constructor, distinct from the int-only
			/// constructor.
			/// </summary>
			static IntPtr id_ctor_IJ;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Event']/constructor[@name='Media$Event' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='long']]"
			[global::Android.Runtime.Register (".ctor", "(IJ)V", "")]
			protected unsafe Event (int p0, long p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as the other constructors against a peer that is already attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Two slots, an int then a long, matching "(IJ)V", where J is the JNI long.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					// The long goes into the second slot as a JNI long.
					__args [1] = new JValue (p1);
					// Subclass path, using the subclass's Java class and the "(IJ)V" descriptor.
					if (GetType () != typeof (Event)) {
						// Allocates and attaches the subclass's Java object.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(IJ)V", __args),
								JniHandleOwnership.TransferLocalRef);
						// Runs the (int, long) constructor on the attached handle.
						JNIEnv.FinishCreateInstance (Handle, "(IJ)V", __args);
						// Ends construction for subclasses.
						return;
					}

					// One-time lookup of Event's (int, long) constructor.
					if (id_ctor_IJ == IntPtr.Zero)
						id_ctor_IJ = JNIEnv.GetMethodID (class_ref, "<init>", "(IJ)V");
					// Allocates an exact Media$Event.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_IJ, __args),
							JniHandleOwnership.TransferLocalRef);
					// Completes exact-type construction.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_IJ, __args);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for getMetaId callbacks on Event.
			/// </summary>
			static Delegate cb_getMetaId;
#pragma warning disable 0169
			/// <summary>
			/// Named in MetaId's Register attribute; created once.
			/// </summary>
			static Delegate GetGetMetaIdHandler ()
			{
				// Shape (env, this) -> int, matching "()I".
				if (cb_getMetaId == null)
					cb_getMetaId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMetaId);
				return cb_getMetaId;
			}

			/// <summary>
			/// Java-to-managed entry for Event.getMetaId; answers with the managed override's
			/// MetaId.
			/// </summary>
			static int n_GetMetaId (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the managed Event peer, not a Media peer.
				global::Org.Videolan.Libvlc.MediaLibVLC.Event __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Calls through the virtual property.
				return __this.MetaId;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of getMetaId on Event's class.
			/// </summary>
			static IntPtr id_getMetaId;
			/// <summary>
			/// Returns Java getMetaId as an int. Inside Event, class_ref means Event's class, so
			/// the method is resolved there.
			/// </summary>
			public unsafe virtual int MetaId {
				// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Event']/method[@name='getMetaId' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getMetaId", "()I", "GetGetMetaIdHandler")]
				get {
					// Looked up once.
					if (id_getMetaId == IntPtr.Zero)
						id_getMetaId = JNIEnv.GetMethodID (class_ref, "getMetaId", "()I");
					try {
						// Virtual call for an exact Event; non-virtual call through ThresholdClass
						// for subclasses.
						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getMetaId);
						else
							return JNIEnv.CallNonvirtualIntMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMetaId", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate for getParsedStatus callbacks.
			/// </summary>
			static Delegate cb_getParsedStatus;
#pragma warning disable 0169
			/// <summary>
			/// Named in ParsedStatus' Register attribute; built once.
			/// </summary>
			static Delegate GetGetParsedStatusHandler ()
			{
				// Shape (env, this) -> int, matching "()I".
				if (cb_getParsedStatus == null)
					cb_getParsedStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetParsedStatus);
				return cb_getParsedStatus;
			}

			/// <summary>
			/// Java-to-managed entry for Event.getParsedStatus.
			/// </summary>
			static int n_GetParsedStatus (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the managed Event peer.
				global::Org.Videolan.Libvlc.MediaLibVLC.Event __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads the virtual property, so overrides apply.
				return __this.ParsedStatus;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of getParsedStatus on Event.
			/// </summary>
			static IntPtr id_getParsedStatus;
			/// <summary>
			/// Returns Java getParsedStatus as a raw int. This property shares its name with the
			/// nested class MediaLibVLC.ParsedStatus, which is legal because they are members of
			/// different types.
			/// </summary>
			public unsafe virtual int ParsedStatus {
				// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Event']/method[@name='getParsedStatus' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getParsedStatus", "()I", "GetGetParsedStatusHandler")]
				get {
					// Resolved once on first read.
					if (id_getParsedStatus == IntPtr.Zero)
						id_getParsedStatus = JNIEnv.GetMethodID (class_ref, "getParsedStatus", "()I");
					try {
						// Virtual call for an exact Event; non-virtual call for subclasses.
						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getParsedStatus);
						else
							return JNIEnv.CallNonvirtualIntMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getParsedStatus", "()I"));
					} finally {
					}
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/Media$Meta", DoNotGenerateAcw=true)]
		public class Meta : global::Java.Lang.Object
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='Actors']"
			[global::Android.Runtime.Register ("Actors")]
			public const int Actors = (int) 22;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='Album']"
			[global::Android.Runtime.Register ("Album")]
			public const int Album = (int) 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='AlbumArtist']"
			[global::Android.Runtime.Register ("AlbumArtist")]
			public const int AlbumArtist = (int) 23;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='Artist']"
			[global::Android.Runtime.Register ("Artist")]
			public const int Artist = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='ArtworkURL']"
			[global::Android.Runtime.Register ("ArtworkURL")]
			public const int ArtworkURL = (int) 15;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='Copyright']"
			[global::Android.Runtime.Register ("Copyright")]
			public const int Copyright = (int) 3;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='Date']"
			[global::Android.Runtime.Register ("Date")]
			public const int Date = (int) 8;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='Description']"
			[global::Android.Runtime.Register ("Description")]
			public const int Description = (int) 6;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='Director']"
			[global::Android.Runtime.Register ("Director")]
			public const int Director = (int) 18;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='DiscNumber']"
			[global::Android.Runtime.Register ("DiscNumber")]
			public const int DiscNumber = (int) 24;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='EncodedBy']"
			[global::Android.Runtime.Register ("EncodedBy")]
			public const int EncodedBy = (int) 14;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='Episode']"
			[global::Android.Runtime.Register ("Episode")]
			public const int Episode = (int) 20;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='Genre']"
			[global::Android.Runtime.Register ("Genre")]
			public const int Genre = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='Language']"
			[global::Android.Runtime.Register ("Language")]
			public const int Language = (int) 11;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='MAX']"
			[global::Android.Runtime.Register ("MAX")]
			public const int Max = (int) 25;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='NowPlaying']"
			[global::Android.Runtime.Register ("NowPlaying")]
			public const int NowPlaying = (int) 12;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='Publisher']"
			[global::Android.Runtime.Register ("Publisher")]
			public const int Publisher = (int) 13;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='Rating']"
			[global::Android.Runtime.Register ("Rating")]
			public const int Rating = (int) 7;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='Season']"
			[global::Android.Runtime.Register ("Season")]
			public const int Season = (int) 19;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='Setting']"
			[global::Android.Runtime.Register ("Setting")]
			public const int Setting = (int) 9;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='ShowName']"
			[global::Android.Runtime.Register ("ShowName")]
			public const int ShowName = (int) 21;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='Title']"
			[global::Android.Runtime.Register ("Title")]
			public const int Title = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='TrackID']"
			[global::Android.Runtime.Register ("TrackID")]
			public const int TrackID = (int) 16;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='TrackNumber']"
			[global::Android.Runtime.Register ("TrackNumber")]
			public const int TrackNumber = (int) 5;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='TrackTotal']"
			[global::Android.Runtime.Register ("TrackTotal")]
			public const int TrackTotal = (int) 17;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/field[@name='URL']"
			[global::Android.Runtime.Register ("URL")]
			public const int Url = (int) 10;

			/// <summary>
			/// Meta's own cached class handle, hiding the one from Java.Lang.Object.
			/// </summary>
			new internal static nint java_class_handle;
			/// <summary>
			/// Resolves org/videolan/libvlc/Media$Meta. The int constants above need no JNI access;
			/// only construction uses this class.
			/// </summary>
			internal static new nint class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/Media$Meta", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual target class for Meta.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Identifies the plain Meta binding type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (MediaLibVLC.Meta); }
			}

			/// <summary>
			/// Wraps an existing Java Meta object.
			/// </summary>
			protected Meta (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID of Meta's no-argument Java constructor.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Meta']/constructor[@name='Media$Meta' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public Meta () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a peer is already attached.
				if (Handle != IntPtr.Zero)
					return;

				// With no arguments, the construction calls below take no JValue array.
				try {

					// A managed subclass of Meta builds its own Java class through the "()V"
					// descriptor.
					if (GetType () != typeof (Meta)) {
						// Allocates the subclass's Java object and attaches it.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						// Runs the no-argument constructor after attaching.
						JNIEnv.FinishCreateInstance (Handle, "()V");
						// Ends subclass construction.
						return;
					}

					// Looks up Meta's constructor once.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					// Allocates an exact Media$Meta.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					// Completes exact-type construction.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Parse']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/Media$Parse", DoNotGenerateAcw=true)]
		public class Parse : global::Java.Lang.Object
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Parse']/field[@name='DoInteract']"
			[global::Android.Runtime.Register ("DoInteract")]
			public const int DoInteract = (int) 8;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Parse']/field[@name='FetchLocal']"
			[global::Android.Runtime.Register ("FetchLocal")]
			public const int FetchLocal = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Parse']/field[@name='FetchNetwork']"
			[global::Android.Runtime.Register ("FetchNetwork")]
			public const int FetchNetwork = (int) 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Parse']/field[@name='ParseLocal']"
			[global::Android.Runtime.Register ("ParseLocal")]
			public const int ParseLocal = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Parse']/field[@name='ParseNetwork']"
			[global::Android.Runtime.Register ("ParseNetwork")]
			public const int ParseNetwork = (int) 1;

			/// <summary>
			/// Parse's own cached class handle.
			/// </summary>
			new internal static nint java_class_handle;
			/// <summary>
			/// Resolves org/videolan/libvlc/Media$Parse. The constants are read without JNI; this
			/// is used for construction.
			/// </summary>
			internal static new nint class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/Media$Parse", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual target class for Parse.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Identifies the plain Parse binding type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (MediaLibVLC.Parse); }
			}

			/// <summary>
			/// Wraps an existing Java Parse object.
			/// </summary>
			protected Parse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID of Parse's no-argument constructor.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Parse']/constructor[@name='Media$Parse' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public Parse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Avoids creating a second Java object for an attached peer.
				if (Handle != IntPtr.Zero)
					return;

				// No arguments, so no JValue array is built.
				try {

					// Subclass path: constructs the subclass's own Java class.
					if (GetType () != typeof (Parse)) {
						// Allocates and attaches the subclass instance.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						// Runs its no-argument constructor.
						JNIEnv.FinishCreateInstance (Handle, "()V");
						// Ends subclass construction.
						return;
					}

					// Resolves Parse's constructor once.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					// Allocates an exact Media$Parse.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					// Completes construction.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$ParsedStatus']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/Media$ParsedStatus", DoNotGenerateAcw=true)]
		public class ParsedStatus : global::Java.Lang.Object
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$ParsedStatus']/field[@name='Done']"
			[global::Android.Runtime.Register ("Done")]
			public const int Done = (int) 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$ParsedStatus']/field[@name='Failed']"
			[global::Android.Runtime.Register ("Failed")]
			public const int Failed = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$ParsedStatus']/field[@name='Skipped']"
			[global::Android.Runtime.Register ("Skipped")]
			public const int Skipped = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$ParsedStatus']/field[@name='Timeout']"
			[global::Android.Runtime.Register ("Timeout")]
			public const int Timeout = (int) 3;

			/// <summary>
			/// ParsedStatus' own cached class handle.
			/// </summary>
			new internal static nint java_class_handle;
			/// <summary>
			/// Resolves org/videolan/libvlc/Media$ParsedStatus, used only by the constructor here.
			/// </summary>
			internal static new nint class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/Media$ParsedStatus", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual target class for ParsedStatus.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Identifies the plain ParsedStatus binding type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (MediaLibVLC.ParsedStatus); }
			}

			/// <summary>
			/// Wraps an existing Java ParsedStatus object.
			/// </summary>
			protected ParsedStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID of ParsedStatus' no-argument constructor.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$ParsedStatus']/constructor[@name='Media$ParsedStatus' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public ParsedStatus () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Guard for a peer that is already attached.
				if (Handle != IntPtr.Zero)
					return;

				// No arguments to marshal.
				try {

					// Subclass path through the "()V" descriptor.
					if (GetType () != typeof (ParsedStatus)) {
						// Allocates and attaches the subclass's Java object.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						// Runs the constructor after the handle is set.
						JNIEnv.FinishCreateInstance (Handle, "()V");
						// Ends subclass construction.
						return;
					}

					// Resolves the constructor once.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					// Allocates an exact Media$ParsedStatus.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					// Completes construction.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Slave']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/Media$Slave", DoNotGenerateAcw=true)]
		public class Slave : global::Java.Lang.Object
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Slave']/field[@name='priority']"
			[global::Android.Runtime.Register ("priority")]
			public int Priority {
				// Reads the Java int field priority, using a field ID resolved once against
				// Slave's class.
				get {
					// The static field ID is shared by all Slave instances.
					if (priority_jfieldId == IntPtr.Zero)
						priority_jfieldId = JNIEnv.GetFieldID (class_ref, "priority", "I");
					// Reads the value straight from the Java object.
					return JNIEnv.GetIntField (Handle, priority_jfieldId);
				}
				// Writes the Java priority field directly. The value is not validated.
				set {
					if (priority_jfieldId == IntPtr.Zero)
						priority_jfieldId = JNIEnv.GetFieldID (class_ref, "priority", "I");
					try {
						// Int overload of SetField, matching descriptor "I".
						JNIEnv.SetField (Handle, priority_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Slave']/field[@name='uri']"
			[global::Android.Runtime.Register ("uri")]
			public string Uri {
				// Reads the Java String field uri and converts it to a managed string on every
				// access.
				get {
					// Resolved with the object descriptor "Ljava/lang/String;". An int descriptor
					// would not match this field.
					if (uri_jfieldId == IntPtr.Zero)
						uri_jfieldId = JNIEnv.GetFieldID (class_ref, "uri", "Ljava/lang/String;");
					// GetObjectField returns a new local reference to the Java string.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, uri_jfieldId);
					// Converts the string and, through TransferLocalRef, deletes the local
					// reference from the line above.
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Converts the managed value into a Java string, stores it in the field and then
				// releases the temporary reference.
				set {
					if (uri_jfieldId == IntPtr.Zero)
						uri_jfieldId = JNIEnv.GetFieldID (class_ref, "uri", "Ljava/lang/String;");
					// Creates the Java string local reference that SetField stores.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						// After this, the Java object holds its own reference, so the local one
						// can be deleted.
						JNIEnv.SetField (Handle, uri_jfieldId, native_value);
					} finally {
						// Deletes the temporary reference even if SetField throws.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Field ID for priority, filled on first access.
			/// </summary>
			static IntPtr priority_jfieldId;

			/// <summary>
			/// Field ID for uri, filled on first access.
			/// </summary>
			static IntPtr uri_jfieldId;

			/// <summary>
			/// Slave's own cached class handle.
			/// </summary>
			new internal static nint java_class_handle;
			/// <summary>
			/// Resolves org/videolan/libvlc/Media$Slave. Both the constructor and the priority and
			/// uri field IDs are looked up here.
			/// </summary>
			internal static new nint class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/Media$Slave", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual target class for Slave.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Identifies the plain Slave binding type. `global::System.Type` is written out
			/// because the nested class Slave.Type hides the plain name.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (MediaLibVLC.Slave); }
			}

			/// <summary>
			/// Wraps an existing Java Slave, for example an element of the GetSlaves array.
			/// </summary>
			protected Slave (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID of the Slave(int, int, String) constructor.
			/// </summary>
			static IntPtr id_ctor_IILjava_lang_String_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Slave']/constructor[@name='Media$Slave' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
			[global::Android.Runtime.Register (".ctor", "(IILjava/lang/String;)V", "")]
			public unsafe Slave (int p0, int p1, string p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a peer is already attached.
				if (Handle != IntPtr.Zero)
					return;

				// Converts the string argument into a Java local reference before the argument
				// array is built; it is deleted at 1596.
				IntPtr native_p2 = JNIEnv.NewString (p2);
				try {
					// Three slots in the order of "(IILjava/lang/String;)V": two ints, then the
					// string.
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (p0);
					// The second int goes into slot 1. Both ints have the same JNI type, so a swap
					// would not be detected.
					__args [1] = new JValue (p1);
					// The Java string reference goes into the last slot.
					__args [2] = new JValue (native_p2);
					// Subclass path, constructing the subclass's Java class with the same
					// descriptor.
					if (GetType () != typeof (Slave)) {
						// Allocates and attaches the subclass's Java object.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(IILjava/lang/String;)V", __args),
								JniHandleOwnership.TransferLocalRef);
						// Runs the three-argument constructor on the attached handle.
						JNIEnv.FinishCreateInstance (Handle, "(IILjava/lang/String;)V", __args);
						// Returns early; the finally block still deletes native_p2.
						return;
					}

					// Resolves the Slave constructor once.
					if (id_ctor_IILjava_lang_String_ == IntPtr.Zero)
						id_ctor_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(IILjava/lang/String;)V");
					// Allocates an exact Media$Slave.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_IILjava_lang_String_, __args),
							JniHandleOwnership.TransferLocalRef);
					// Completes construction while the string reference is still alive.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_IILjava_lang_String_, __args);
				} finally {
					// Releases the temporary Java string on every exit path.
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Slave$Type']"
			[global::Android.Runtime.Register ("org/videolan/libvlc/Media$Slave$Type", DoNotGenerateAcw=true)]
			public class Type : global::Java.Lang.Object
			{
				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Slave$Type']/field[@name='Audio']"
				[global::Android.Runtime.Register ("Audio")]
				public const int Audio = (int) 1;

				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Slave$Type']/field[@name='Subtitle']"
				[global::Android.Runtime.Register ("Subtitle")]
				public const int Subtitle = (int) 0;

				/// <summary>
				/// Slave.Type's own cached class handle.
				/// </summary>
				new internal static nint java_class_handle;
				/// <summary>
				/// Resolves org/videolan/libvlc/Media$Slave$Type, two levels of nesting deep in
				/// Java.
				/// </summary>
				internal static new nint class_ref {
					get {
						return JNIEnv.FindClass ("org/videolan/libvlc/Media$Slave$Type", ref java_class_handle);
					}
				}

				/// <summary>
				/// Non-virtual target class for Slave.Type.
				/// </summary>
				protected override nint ThresholdClass {
					get { return class_ref; }
				}

				/// <summary>
				/// The full name MediaLibVLC.Slave.Type leaves no doubt about which of the two
				/// nested Type classes is meant.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return typeof (MediaLibVLC.Slave.Type); }
				}

				/// <summary>
				/// Wraps an existing Java Slave.Type object.
				/// </summary>
				protected Type (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <summary>
				/// Cached ID of the Slave.Type no-argument constructor.
				/// </summary>
				static IntPtr id_ctor;
				// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Slave$Type']/constructor[@name='Media$Slave$Type' and count(parameter)=0]"
				[global::Android.Runtime.Register (".ctor", "()V", "")]
				public Type () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Guard for a peer that is already attached.
					if (Handle != IntPtr.Zero)
						return;

					// No arguments to marshal.
					try {

						// Inside this class, typeof (Type) names Slave.Type itself, so only
						// genuine managed subclasses take this path.
						if (GetType () != typeof (Type)) {
							// Allocates and attaches the subclass's Java object.
							SetHandle (
									JNIEnv.StartCreateInstance (GetType (), "()V"),
									JniHandleOwnership.TransferLocalRef);
							// Runs its no-argument constructor.
							JNIEnv.FinishCreateInstance (Handle, "()V");
							// Ends subclass construction.
							return;
						}

						// Resolves the constructor once.
						if (id_ctor == IntPtr.Zero)
							id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
						// Allocates an exact Media$Slave$Type.
						SetHandle (
								JNIEnv.StartCreateInstance (class_ref, id_ctor),
								JniHandleOwnership.TransferLocalRef);
						// Completes construction.
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
					} finally {
					}
				}

			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$State']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/Media$State", DoNotGenerateAcw=true)]
		public class State : global::Java.Lang.Object
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$State']/field[@name='Ended']"
			[global::Android.Runtime.Register ("Ended")]
			public const int Ended = (int) 6;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$State']/field[@name='Error']"
			[global::Android.Runtime.Register ("Error")]
			public const int Error = (int) 7;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$State']/field[@name='MAX']"
			[global::Android.Runtime.Register ("MAX")]
			public const int Max = (int) 8;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$State']/field[@name='NothingSpecial']"
			[global::Android.Runtime.Register ("NothingSpecial")]
			public const int NothingSpecial = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$State']/field[@name='Opening']"
			[global::Android.Runtime.Register ("Opening")]
			public const int Opening = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$State']/field[@name='Paused']"
			[global::Android.Runtime.Register ("Paused")]
			public const int Paused = (int) 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$State']/field[@name='Playing']"
			[global::Android.Runtime.Register ("Playing")]
			public const int Playing = (int) 3;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$State']/field[@name='Stopped']"
			[global::Android.Runtime.Register ("Stopped")]
			public const int Stopped = (int) 5;

			/// <summary>
			/// State's own cached class handle.
			/// </summary>
			new internal static nint java_class_handle;
			/// <summary>
			/// Resolves org/videolan/libvlc/Media$State, used here only for construction.
			/// </summary>
			internal static new nint class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/Media$State", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual target class for State.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Identifies the plain State binding type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (MediaLibVLC.State); }
			}

			/// <summary>
			/// Wraps an existing Java State object.
			/// </summary>
			protected State (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID of State's no-argument constructor.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$State']/constructor[@name='Media$State' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public State () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation for a peer that is already attached.
				if (Handle != IntPtr.Zero)
					return;

				// No arguments to marshal.
				try {

					// Subclass path using "()V".
					if (GetType () != typeof (State)) {
						// Allocates and attaches the subclass's Java object.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						// Runs the constructor after attaching.
						JNIEnv.FinishCreateInstance (Handle, "()V");
						// Ends subclass construction.
						return;
					}

					// Resolves the constructor once.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					// Allocates an exact Media$State.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					// Completes construction.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Stats']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/Media$Stats", DoNotGenerateAcw=true)]
		public class Stats : global::Java.Lang.Object
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Stats']/field[@name='decodedAudio']"
			[global::Android.Runtime.Register ("decodedAudio")]
			public int DecodedAudio {
				// Reads the Java int field decodedAudio, resolving its field ID against Stats'
				// class on first access.
				get {
					if (decodedAudio_jfieldId == IntPtr.Zero)
						decodedAudio_jfieldId = JNIEnv.GetFieldID (class_ref, "decodedAudio", "I");
					// A live read from the Java object, so two reads can differ if Java updates
					// the field in between.
					return JNIEnv.GetIntField (Handle, decodedAudio_jfieldId);
				}
				// Writes the Java field directly. The value is not checked.
				set {
					if (decodedAudio_jfieldId == IntPtr.Zero)
						decodedAudio_jfieldId = JNIEnv.GetFieldID (class_ref, "decodedAudio", "I");
					try {
						JNIEnv.SetField (Handle, decodedAudio_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Stats']/field[@name='decodedVideo']"
			[global::Android.Runtime.Register ("decodedVideo")]
			public int DecodedVideo {
				// Reads the Java int field decodedVideo through a cached field ID.
				get {
					if (decodedVideo_jfieldId == IntPtr.Zero)
						decodedVideo_jfieldId = JNIEnv.GetFieldID (class_ref, "decodedVideo", "I");
					// Reads the current value each time.
					return JNIEnv.GetIntField (Handle, decodedVideo_jfieldId);
				}
				// Writes the Java decodedVideo field in place.
				set {
					if (decodedVideo_jfieldId == IntPtr.Zero)
						decodedVideo_jfieldId = JNIEnv.GetFieldID (class_ref, "decodedVideo", "I");
					try {
						JNIEnv.SetField (Handle, decodedVideo_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Stats']/field[@name='demuxBitrate']"
			[global::Android.Runtime.Register ("demuxBitrate")]
			public float DemuxBitrate {
				// Reads demuxBitrate. Its descriptor is "F", so it uses GetFloatField rather than
				// the int getter.
				get {
					if (demuxBitrate_jfieldId == IntPtr.Zero)
						demuxBitrate_jfieldId = JNIEnv.GetFieldID (class_ref, "demuxBitrate", "F");
					// A float read; an int getter on this field ID would not match the field's
					// type.
					return JNIEnv.GetFloatField (Handle, demuxBitrate_jfieldId);
				}
				// Writes a float into demuxBitrate. SetField's float overload is chosen by value's
				// type.
				set {
					if (demuxBitrate_jfieldId == IntPtr.Zero)
						demuxBitrate_jfieldId = JNIEnv.GetFieldID (class_ref, "demuxBitrate", "F");
					try {
						JNIEnv.SetField (Handle, demuxBitrate_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Stats']/field[@name='demuxCorrupted']"
			[global::Android.Runtime.Register ("demuxCorrupted")]
			public int DemuxCorrupted {
				// Reads the Java int field demuxCorrupted through its cached ID.
				get {
					if (demuxCorrupted_jfieldId == IntPtr.Zero)
						demuxCorrupted_jfieldId = JNIEnv.GetFieldID (class_ref, "demuxCorrupted", "I");
					// Live read from the Java object.
					return JNIEnv.GetIntField (Handle, demuxCorrupted_jfieldId);
				}
				// Writes the Java int field directly.
				set {
					if (demuxCorrupted_jfieldId == IntPtr.Zero)
						demuxCorrupted_jfieldId = JNIEnv.GetFieldID (class_ref, "demuxCorrupted", "I");
					try {
						JNIEnv.SetField (Handle, demuxCorrupted_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Stats']/field[@name='demuxDiscontinuity']"
			[global::Android.Runtime.Register ("demuxDiscontinuity")]
			public int DemuxDiscontinuity {
				// Reads the Java int field demuxDiscontinuity.
				get {
					if (demuxDiscontinuity_jfieldId == IntPtr.Zero)
						demuxDiscontinuity_jfieldId = JNIEnv.GetFieldID (class_ref, "demuxDiscontinuity", "I");
					// Live read each time.
					return JNIEnv.GetIntField (Handle, demuxDiscontinuity_jfieldId);
				}
				// Writes the field in place.
				set {
					if (demuxDiscontinuity_jfieldId == IntPtr.Zero)
						demuxDiscontinuity_jfieldId = JNIEnv.GetFieldID (class_ref, "demuxDiscontinuity", "I");
					try {
						JNIEnv.SetField (Handle, demuxDiscontinuity_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Stats']/field[@name='demuxReadBytes']"
			[global::Android.Runtime.Register ("demuxReadBytes")]
			public int DemuxReadBytes {
				// Reads the Java int field demuxReadBytes. It is declared "I", so it is a 32-bit
				// int on both sides.
				get {
					if (demuxReadBytes_jfieldId == IntPtr.Zero)
						demuxReadBytes_jfieldId = JNIEnv.GetFieldID (class_ref, "demuxReadBytes", "I");
					// Live read each time.
					return JNIEnv.GetIntField (Handle, demuxReadBytes_jfieldId);
				}
				// Writes the int field directly.
				set {
					if (demuxReadBytes_jfieldId == IntPtr.Zero)
						demuxReadBytes_jfieldId = JNIEnv.GetFieldID (class_ref, "demuxReadBytes", "I");
					try {
						JNIEnv.SetField (Handle, demuxReadBytes_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Stats']/field[@name='displayedPictures']"
			[global::Android.Runtime.Register ("displayedPictures")]
			public int DisplayedPictures {
				// Reads the Java int field displayedPictures.
				get {
					if (displayedPictures_jfieldId == IntPtr.Zero)
						displayedPictures_jfieldId = JNIEnv.GetFieldID (class_ref, "displayedPictures", "I");
					// Live read from the Java object.
					return JNIEnv.GetIntField (Handle, displayedPictures_jfieldId);
				}
				// Writes the int field directly.
				set {
					if (displayedPictures_jfieldId == IntPtr.Zero)
						displayedPictures_jfieldId = JNIEnv.GetFieldID (class_ref, "displayedPictures", "I");
					try {
						JNIEnv.SetField (Handle, displayedPictures_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Stats']/field[@name='inputBitrate']"
			[global::Android.Runtime.Register ("inputBitrate")]
			public float InputBitrate {
				// Reads inputBitrate, a float field with descriptor "F".
				get {
					if (inputBitrate_jfieldId == IntPtr.Zero)
						inputBitrate_jfieldId = JNIEnv.GetFieldID (class_ref, "inputBitrate", "F");
					// Float read, matching the field's type.
					return JNIEnv.GetFloatField (Handle, inputBitrate_jfieldId);
				}
				// Writes a float into inputBitrate.
				set {
					if (inputBitrate_jfieldId == IntPtr.Zero)
						inputBitrate_jfieldId = JNIEnv.GetFieldID (class_ref, "inputBitrate", "F");
					try {
						JNIEnv.SetField (Handle, inputBitrate_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Stats']/field[@name='lostAbuffers']"
			[global::Android.Runtime.Register ("lostAbuffers")]
			public int LostAbuffers {
				// Reads the Java int field lostAbuffers; the property keeps the Java field's
				// spelling.
				get {
					if (lostAbuffers_jfieldId == IntPtr.Zero)
						lostAbuffers_jfieldId = JNIEnv.GetFieldID (class_ref, "lostAbuffers", "I");
					// Live read each time.
					return JNIEnv.GetIntField (Handle, lostAbuffers_jfieldId);
				}
				// Writes the int field directly.
				set {
					if (lostAbuffers_jfieldId == IntPtr.Zero)
						lostAbuffers_jfieldId = JNIEnv.GetFieldID (class_ref, "lostAbuffers", "I");
					try {
						JNIEnv.SetField (Handle, lostAbuffers_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Stats']/field[@name='lostPictures']"
			[global::Android.Runtime.Register ("lostPictures")]
			public int LostPictures {
				// Reads the Java int field lostPictures.
				get {
					if (lostPictures_jfieldId == IntPtr.Zero)
						lostPictures_jfieldId = JNIEnv.GetFieldID (class_ref, "lostPictures", "I");
					// Live read each time.
					return JNIEnv.GetIntField (Handle, lostPictures_jfieldId);
				}
				// Writes the int field directly.
				set {
					if (lostPictures_jfieldId == IntPtr.Zero)
						lostPictures_jfieldId = JNIEnv.GetFieldID (class_ref, "lostPictures", "I");
					try {
						JNIEnv.SetField (Handle, lostPictures_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Stats']/field[@name='playedAbuffers']"
			[global::Android.Runtime.Register ("playedAbuffers")]
			public int PlayedAbuffers {
				// Reads the Java int field playedAbuffers.
				get {
					if (playedAbuffers_jfieldId == IntPtr.Zero)
						playedAbuffers_jfieldId = JNIEnv.GetFieldID (class_ref, "playedAbuffers", "I");
					// Live read from the Java object.
					return JNIEnv.GetIntField (Handle, playedAbuffers_jfieldId);
				}
				// Writes the int field directly.
				set {
					if (playedAbuffers_jfieldId == IntPtr.Zero)
						playedAbuffers_jfieldId = JNIEnv.GetFieldID (class_ref, "playedAbuffers", "I");
					try {
						JNIEnv.SetField (Handle, playedAbuffers_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Stats']/field[@name='readBytes']"
			[global::Android.Runtime.Register ("readBytes")]
			public int ReadBytes {
				// Reads the Java int field readBytes, declared "I", so it is 32 bits wide.
				get {
					if (readBytes_jfieldId == IntPtr.Zero)
						readBytes_jfieldId = JNIEnv.GetFieldID (class_ref, "readBytes", "I");
					// Live read each time.
					return JNIEnv.GetIntField (Handle, readBytes_jfieldId);
				}
				// Writes the int field directly.
				set {
					if (readBytes_jfieldId == IntPtr.Zero)
						readBytes_jfieldId = JNIEnv.GetFieldID (class_ref, "readBytes", "I");
					try {
						JNIEnv.SetField (Handle, readBytes_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Stats']/field[@name='sendBitrate']"
			[global::Android.Runtime.Register ("sendBitrate")]
			public float SendBitrate {
				// Reads sendBitrate, a float field with descriptor "F".
				get {
					if (sendBitrate_jfieldId == IntPtr.Zero)
						sendBitrate_jfieldId = JNIEnv.GetFieldID (class_ref, "sendBitrate", "F");
					// Float read, matching the field's type.
					return JNIEnv.GetFloatField (Handle, sendBitrate_jfieldId);
				}
				// Writes a float into sendBitrate.
				set {
					if (sendBitrate_jfieldId == IntPtr.Zero)
						sendBitrate_jfieldId = JNIEnv.GetFieldID (class_ref, "sendBitrate", "F");
					try {
						JNIEnv.SetField (Handle, sendBitrate_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Stats']/field[@name='sentBytes']"
			[global::Android.Runtime.Register ("sentBytes")]
			public int SentBytes {
				// Reads the Java int field sentBytes.
				get {
					if (sentBytes_jfieldId == IntPtr.Zero)
						sentBytes_jfieldId = JNIEnv.GetFieldID (class_ref, "sentBytes", "I");
					// Live read each time.
					return JNIEnv.GetIntField (Handle, sentBytes_jfieldId);
				}
				// Writes the int field directly.
				set {
					if (sentBytes_jfieldId == IntPtr.Zero)
						sentBytes_jfieldId = JNIEnv.GetFieldID (class_ref, "sentBytes", "I");
					try {
						JNIEnv.SetField (Handle, sentBytes_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Stats']/field[@name='sentPackets']"
			[global::Android.Runtime.Register ("sentPackets")]
			public int SentPackets {
				// Reads the Java int field sentPackets.
				get {
					if (sentPackets_jfieldId == IntPtr.Zero)
						sentPackets_jfieldId = JNIEnv.GetFieldID (class_ref, "sentPackets", "I");
					// Live read each time.
					return JNIEnv.GetIntField (Handle, sentPackets_jfieldId);
				}
				// Writes the int field directly.
				set {
					if (sentPackets_jfieldId == IntPtr.Zero)
						sentPackets_jfieldId = JNIEnv.GetFieldID (class_ref, "sentPackets", "I");
					try {
						JNIEnv.SetField (Handle, sentPackets_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Field IDs for each Stats field follow, each zero until its property is first used,
			/// then shared by all Stats instances.
			/// </summary>
			static IntPtr decodedAudio_jfieldId;

			static IntPtr decodedVideo_jfieldId;

			static IntPtr demuxBitrate_jfieldId;

			static IntPtr demuxCorrupted_jfieldId;

			static IntPtr demuxDiscontinuity_jfieldId;

			static IntPtr demuxReadBytes_jfieldId;

			static IntPtr displayedPictures_jfieldId;

			static IntPtr inputBitrate_jfieldId;

			static IntPtr lostAbuffers_jfieldId;

			static IntPtr lostPictures_jfieldId;

			static IntPtr playedAbuffers_jfieldId;

			static IntPtr readBytes_jfieldId;

			static IntPtr sendBitrate_jfieldId;

			static IntPtr sentBytes_jfieldId;

			static IntPtr sentPackets_jfieldId;

			/// <summary>
			/// Stats' own cached class handle.
			/// </summary>
			new internal static nint java_class_handle;
			/// <summary>
			/// Resolves org/videolan/libvlc/Media$Stats. All fifteen field IDs above are looked up
			/// against this class.
			/// </summary>
			internal static new nint class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/Media$Stats", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual target class for Stats.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Identifies the plain Stats binding type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (MediaLibVLC.Stats); }
			}

			/// <summary>
			/// The only constructor wraps an existing Java Stats object, such as the one returned
			/// by GetStats; there is no public constructor.
			/// </summary>
			protected Stats (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$SubtitleTrack']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/Media$SubtitleTrack", DoNotGenerateAcw=true)]
		public class SubtitleTrack : global::Org.Videolan.Libvlc.MediaLibVLC.Track
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$SubtitleTrack']/field[@name='encoding']"
			[global::Android.Runtime.Register ("encoding")]
			public string Encoding {
				// Reads the Java String field encoding of this SubtitleTrack and converts it to a
				// managed string on every read.
				get {
					// Resolved against SubtitleTrack's class, which declares encoding; Track's
					// class_ref would not be used here because SubtitleTrack hides it.
					if (encoding_jfieldId == IntPtr.Zero)
						encoding_jfieldId = JNIEnv.GetFieldID (class_ref, "encoding", "Ljava/lang/String;");
					// Gets a new local reference to the Java string stored in the field.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, encoding_jfieldId);
					// Converts it and releases the local reference through TransferLocalRef.
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Replaces the Java encoding string with a conversion of value.
				set {
					if (encoding_jfieldId == IntPtr.Zero)
						encoding_jfieldId = JNIEnv.GetFieldID (class_ref, "encoding", "Ljava/lang/String;");
					// Creates the temporary Java string that SetField stores.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						// The Java object keeps its own reference after this call.
						JNIEnv.SetField (Handle, encoding_jfieldId, native_value);
					} finally {
						// Deletes the temporary local reference on every exit path.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Field ID for encoding, filled on first access.
			/// </summary>
			static IntPtr encoding_jfieldId;

			/// <summary>
			/// SubtitleTrack's own cached class handle.
			/// </summary>
			new internal static nint java_class_handle;
			/// <summary>
			/// Resolves org/videolan/libvlc/Media$SubtitleTrack.
			/// </summary>
			internal static new nint class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/Media$SubtitleTrack", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual target class for SubtitleTrack.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Identifies the plain SubtitleTrack binding type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (MediaLibVLC.SubtitleTrack); }
			}

			/// <summary>
			/// Wraps an existing Java SubtitleTrack; there is no public constructor.
			/// </summary>
			protected SubtitleTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		/// <summary>
		/// Registered under the same Java name as Track, so the runtime has a concrete managed type
		/// to create when it must wrap a Java Media$Track and the abstract Track cannot be
		/// instantiated.
		/// </summary>
		[global::Android.Runtime.Register ("org/videolan/libvlc/Media$Track", DoNotGenerateAcw=true)]
		internal class TrackInvoker : Track {

			/// <summary>
			/// Public so the runtime can construct it from a raw handle. It adds no behavior beyond
			/// Track's inherited field accessors.
			/// </summary>
			public TrackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			/// <summary>
			/// Returning its own type makes the runtime type and ThresholdType equal for every
			/// TrackInvoker.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (TrackInvoker); }
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Track']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/Media$Track", DoNotGenerateAcw=true)]
		public abstract class Track : global::Java.Lang.Object
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Track']/field[@name='bitrate']"
			[global::Android.Runtime.Register ("bitrate")]
			public int Bitrate {
				// Reads the Java int field bitrate. Within Track, class_ref is Track's own, and a
				// field ID from the declaring class also works on instances of its Java
				// subclasses.
				get {
					if (bitrate_jfieldId == IntPtr.Zero)
						bitrate_jfieldId = JNIEnv.GetFieldID (class_ref, "bitrate", "I");
					// Live read from the Java object, whichever Track subclass it is.
					return JNIEnv.GetIntField (Handle, bitrate_jfieldId);
				}
				// Writes the Java bitrate field directly.
				set {
					if (bitrate_jfieldId == IntPtr.Zero)
						bitrate_jfieldId = JNIEnv.GetFieldID (class_ref, "bitrate", "I");
					try {
						JNIEnv.SetField (Handle, bitrate_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Track']/field[@name='codec']"
			[global::Android.Runtime.Register ("codec")]
			public string Codec {
				// Reads the Java String field codec and converts it to a managed string on every
				// read.
				get {
					if (codec_jfieldId == IntPtr.Zero)
						codec_jfieldId = JNIEnv.GetFieldID (class_ref, "codec", "Ljava/lang/String;");
					// Gets a local reference to the stored Java string.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, codec_jfieldId);
					// Converts it and releases that local reference.
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Stores a Java copy of value into codec.
				set {
					if (codec_jfieldId == IntPtr.Zero)
						codec_jfieldId = JNIEnv.GetFieldID (class_ref, "codec", "Ljava/lang/String;");
					// Creates the temporary Java string.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, codec_jfieldId, native_value);
					} finally {
						// Deletes the temporary reference even if SetField throws.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Track']/field[@name='description']"
			[global::Android.Runtime.Register ("description")]
			public string Description {
				// Reads the Java String field description, converting it on every read.
				get {
					if (description_jfieldId == IntPtr.Zero)
						description_jfieldId = JNIEnv.GetFieldID (class_ref, "description", "Ljava/lang/String;");
					// Gets a local reference to the stored Java string.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, description_jfieldId);
					// Converts it and releases the local reference.
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Stores a Java copy of value into description.
				set {
					if (description_jfieldId == IntPtr.Zero)
						description_jfieldId = JNIEnv.GetFieldID (class_ref, "description", "Ljava/lang/String;");
					// Creates the temporary Java string for SetField.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, description_jfieldId, native_value);
					} finally {
						// Releases the temporary reference on every exit path.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Track']/field[@name='id']"
			[global::Android.Runtime.Register ("id")]
			public int Id {
				// Reads the Java int field id through a cached field ID.
				get {
					if (id_jfieldId == IntPtr.Zero)
						id_jfieldId = JNIEnv.GetFieldID (class_ref, "id", "I");
					// Live read from the Java object.
					return JNIEnv.GetIntField (Handle, id_jfieldId);
				}
				// Writes the Java id field directly. Nothing here checks whether the value is
				// unique.
				set {
					if (id_jfieldId == IntPtr.Zero)
						id_jfieldId = JNIEnv.GetFieldID (class_ref, "id", "I");
					try {
						JNIEnv.SetField (Handle, id_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Track']/field[@name='language']"
			[global::Android.Runtime.Register ("language")]
			public string Language {
				// Reads the Java String field language, converting it on every read.
				get {
					if (language_jfieldId == IntPtr.Zero)
						language_jfieldId = JNIEnv.GetFieldID (class_ref, "language", "Ljava/lang/String;");
					// Gets a local reference to the stored string.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, language_jfieldId);
					// Converts it and releases the local reference.
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Stores a Java copy of value into language.
				set {
					if (language_jfieldId == IntPtr.Zero)
						language_jfieldId = JNIEnv.GetFieldID (class_ref, "language", "Ljava/lang/String;");
					// Creates the temporary Java string.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, language_jfieldId, native_value);
					} finally {
						// Deletes the temporary reference on every exit path.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Track']/field[@name='level']"
			[global::Android.Runtime.Register ("level")]
			public int Level {
				// Reads the Java int field level.
				get {
					if (level_jfieldId == IntPtr.Zero)
						level_jfieldId = JNIEnv.GetFieldID (class_ref, "level", "I");
					// Live read each time.
					return JNIEnv.GetIntField (Handle, level_jfieldId);
				}
				// Writes the Java level field directly.
				set {
					if (level_jfieldId == IntPtr.Zero)
						level_jfieldId = JNIEnv.GetFieldID (class_ref, "level", "I");
					try {
						JNIEnv.SetField (Handle, level_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Track']/field[@name='originalCodec']"
			[global::Android.Runtime.Register ("originalCodec")]
			public string OriginalCodec {
				// Reads the Java String field originalCodec, converting it on every read.
				get {
					if (originalCodec_jfieldId == IntPtr.Zero)
						originalCodec_jfieldId = JNIEnv.GetFieldID (class_ref, "originalCodec", "Ljava/lang/String;");
					// Gets a local reference to the stored string.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, originalCodec_jfieldId);
					// Converts it and releases the local reference.
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Stores a Java copy of value into originalCodec.
				set {
					if (originalCodec_jfieldId == IntPtr.Zero)
						originalCodec_jfieldId = JNIEnv.GetFieldID (class_ref, "originalCodec", "Ljava/lang/String;");
					// Creates the temporary Java string.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, originalCodec_jfieldId, native_value);
					} finally {
						// Releases the temporary reference on every exit path.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Track']/field[@name='profile']"
			[global::Android.Runtime.Register ("profile")]
			public int Profile {
				// Reads the Java int field profile.
				get {
					if (profile_jfieldId == IntPtr.Zero)
						profile_jfieldId = JNIEnv.GetFieldID (class_ref, "profile", "I");
					// Live read each time.
					return JNIEnv.GetIntField (Handle, profile_jfieldId);
				}
				// Writes the Java profile field directly.
				set {
					if (profile_jfieldId == IntPtr.Zero)
						profile_jfieldId = JNIEnv.GetFieldID (class_ref, "profile", "I");
					try {
						JNIEnv.SetField (Handle, profile_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Track']/field[@name='type']"
			[global::Android.Runtime.Register ("type")]
			public int Type {
				// Reads the Java int field type. Because Track has a property named Type, the
				// nested Java class Media$Track$Type is bound as TrackType below, since two
				// members of one class cannot share a name.
				get {
					if (type_jfieldId == IntPtr.Zero)
						type_jfieldId = JNIEnv.GetFieldID (class_ref, "type", "I");
					// Live read of the raw int; it is not mapped to any constant here.
					return JNIEnv.GetIntField (Handle, type_jfieldId);
				}
				// Writes the Java type field directly.
				set {
					if (type_jfieldId == IntPtr.Zero)
						type_jfieldId = JNIEnv.GetFieldID (class_ref, "type", "I");
					try {
						JNIEnv.SetField (Handle, type_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Field IDs for Track's own Java fields follow, each resolved against Track's class on
			/// first use and shared by every subclass instance.
			/// </summary>
			static IntPtr bitrate_jfieldId;

			static IntPtr codec_jfieldId;

			static IntPtr description_jfieldId;

			static IntPtr id_jfieldId;

			static IntPtr language_jfieldId;

			static IntPtr level_jfieldId;

			static IntPtr originalCodec_jfieldId;

			static IntPtr profile_jfieldId;

			static IntPtr type_jfieldId;

			/// <summary>
			/// Track's own cached class handle, used by all of Track's field accessors.
			/// </summary>
			new internal static nint java_class_handle;
			/// <summary>
			/// Resolves org/videolan/libvlc/Media$Track. Subclasses hide this property, but code
			/// written inside Track always uses this one.
			/// </summary>
			internal static new nint class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/Media$Track", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual target class for Track-typed wrappers.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Identifies the plain Track binding type; TrackInvoker replaces this value with its
			/// own type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (MediaLibVLC.Track); }
			}

			/// <summary>
			/// Protected, so only subclasses such as TrackInvoker or AudioTrack can wrap a Java
			/// Track handle.
			/// </summary>
			protected Track (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Track$Type']"
			[global::Android.Runtime.Register ("org/videolan/libvlc/Media$Track$Type", DoNotGenerateAcw=true)]
			public class TrackType : global::Java.Lang.Object
			{
				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Track$Type']/field[@name='Audio']"
				[global::Android.Runtime.Register ("Audio")]
				public const int Audio = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Track$Type']/field[@name='Text']"
				[global::Android.Runtime.Register ("Text")]
				public const int Text = (int) 2;

				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Track$Type']/field[@name='Unknown']"
				[global::Android.Runtime.Register ("Unknown")]
				public const int Unknown = (int) -1;

				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Track$Type']/field[@name='Video']"
				[global::Android.Runtime.Register ("Video")]
				public const int Video = (int) 1;

				/// <summary>
				/// TrackType's own cached class handle.
				/// </summary>
				new internal static nint java_class_handle;
				/// <summary>
				/// Resolves org/videolan/libvlc/Media$Track$Type. The C# name differs from the Java
				/// name, but the JNI lookup uses the Java name.
				/// </summary>
				internal static new nint class_ref {
					get {
						return JNIEnv.FindClass ("org/videolan/libvlc/Media$Track$Type", ref java_class_handle);
					}
				}

				/// <summary>
				/// Non-virtual target class for TrackType.
				/// </summary>
				protected override nint ThresholdClass {
					get { return class_ref; }
				}

				/// <summary>
				/// Identifies the plain TrackType binding type.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return typeof (MediaLibVLC.Track.TrackType); }
				}

				/// <summary>
				/// Wraps an existing Java Track.Type object.
				/// </summary>
				protected TrackType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <summary>
				/// Cached ID of TrackType's no-argument constructor.
				/// </summary>
				static IntPtr id_ctor;
				// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Track$Type']/constructor[@name='Media$Track$Type' and count(parameter)=0]"
				[global::Android.Runtime.Register (".ctor", "()V", "")]
				public TrackType () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Guard for a peer that is already attached.
					if (Handle != IntPtr.Zero)
						return;

					// No arguments to marshal.
					try {

						// Subclass path using "()V" on the subclass's own Java class.
						if (GetType () != typeof (TrackType)) {
							// Allocates and attaches the subclass's Java object.
							SetHandle (
									JNIEnv.StartCreateInstance (GetType (), "()V"),
									JniHandleOwnership.TransferLocalRef);
							// Runs its constructor.
							JNIEnv.FinishCreateInstance (Handle, "()V");
							// Ends subclass construction.
							return;
						}

						// Resolves the constructor once.
						if (id_ctor == IntPtr.Zero)
							id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
						// Allocates an exact Media$Track$Type.
						SetHandle (
								JNIEnv.StartCreateInstance (class_ref, id_ctor),
								JniHandleOwnership.TransferLocalRef);
						// Completes construction.
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
					} finally {
					}
				}

			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Type']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/Media$Type", DoNotGenerateAcw=true)]
		public class Type : global::Java.Lang.Object
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Type']/field[@name='Directory']"
			[global::Android.Runtime.Register ("Directory")]
			public const int Directory = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Type']/field[@name='Disc']"
			[global::Android.Runtime.Register ("Disc")]
			public const int Disc = (int) 3;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Type']/field[@name='File']"
			[global::Android.Runtime.Register ("File")]
			public const int File = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Type']/field[@name='Playlist']"
			[global::Android.Runtime.Register ("Playlist")]
			public const int Playlist = (int) 5;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Type']/field[@name='Stream']"
			[global::Android.Runtime.Register ("Stream")]
			public const int Stream = (int) 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Type']/field[@name='Unknown']"
			[global::Android.Runtime.Register ("Unknown")]
			public const int Unknown = (int) 0;

			/// <summary>
			/// MediaLibVLC.Type's own cached class handle.
			/// </summary>
			new internal static nint java_class_handle;
			/// <summary>
			/// Resolves org/videolan/libvlc/Media$Type, used only for construction.
			/// </summary>
			internal static new nint class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/Media$Type", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual target class for this Type.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Written as MediaLibVLC.Type, since Slave.Type is a different class with the same
			/// short name.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (MediaLibVLC.Type); }
			}

			/// <summary>
			/// Wraps an existing Java Media$Type object.
			/// </summary>
			protected Type (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID of the no-argument constructor.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$Type']/constructor[@name='Media$Type' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public Type () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Guard for a peer that is already attached.
				if (Handle != IntPtr.Zero)
					return;

				// No arguments to marshal.
				try {

					// Here typeof (Type) names MediaLibVLC.Type, the enclosing class, so only its
					// managed subclasses take this path.
					if (GetType () != typeof (Type)) {
						// Allocates and attaches the subclass's Java object.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						// Runs its constructor.
						JNIEnv.FinishCreateInstance (Handle, "()V");
						// Ends subclass construction.
						return;
					}

					// Resolves the constructor once.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					// Allocates an exact Media$Type.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					// Completes construction.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$UnknownTrack']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/Media$UnknownTrack", DoNotGenerateAcw=true)]
		public class UnknownTrack : global::Org.Videolan.Libvlc.MediaLibVLC.Track
		{
			/// <summary>
			/// UnknownTrack's own cached class handle. It declares no fields of its own and uses
			/// Track's field accessors.
			/// </summary>
			new internal static nint java_class_handle;
			/// <summary>
			/// Resolves org/videolan/libvlc/Media$UnknownTrack.
			/// </summary>
			internal static new nint class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/Media$UnknownTrack", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual target class for UnknownTrack.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Identifies the plain UnknownTrack binding type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (MediaLibVLC.UnknownTrack); }
			}

			/// <summary>
			/// Wraps an existing Java UnknownTrack; there is no public constructor.
			/// </summary>
			protected UnknownTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/Media$VideoTrack", DoNotGenerateAcw=true)]
		public class VideoTrack : global::Org.Videolan.Libvlc.MediaLibVLC.Track
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack']/field[@name='frameRateDen']"
			[global::Android.Runtime.Register ("frameRateDen")]
			public int FrameRateDen {
				// Reads the Java int field frameRateDen, resolved against VideoTrack's class.
				get {
					if (frameRateDen_jfieldId == IntPtr.Zero)
						frameRateDen_jfieldId = JNIEnv.GetFieldID (class_ref, "frameRateDen", "I");
					// Live read each time. The value is returned as stored, so dividing
					// frameRateNum by it is up to the caller and is not guarded against zero here.
					return JNIEnv.GetIntField (Handle, frameRateDen_jfieldId);
				}
				// Writes the Java frameRateDen field directly.
				set {
					if (frameRateDen_jfieldId == IntPtr.Zero)
						frameRateDen_jfieldId = JNIEnv.GetFieldID (class_ref, "frameRateDen", "I");
					try {
						JNIEnv.SetField (Handle, frameRateDen_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack']/field[@name='frameRateNum']"
			[global::Android.Runtime.Register ("frameRateNum")]
			public int FrameRateNum {
				// Reads the Java int field frameRateNum. With FrameRateDen it gives a rate as a
				// fraction; for example 30000 over 1001 is about 29.97.
				get {
					if (frameRateNum_jfieldId == IntPtr.Zero)
						frameRateNum_jfieldId = JNIEnv.GetFieldID (class_ref, "frameRateNum", "I");
					// Live read each time.
					return JNIEnv.GetIntField (Handle, frameRateNum_jfieldId);
				}
				// Writes the Java frameRateNum field directly.
				set {
					if (frameRateNum_jfieldId == IntPtr.Zero)
						frameRateNum_jfieldId = JNIEnv.GetFieldID (class_ref, "frameRateNum", "I");
					try {
						JNIEnv.SetField (Handle, frameRateNum_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack']/field[@name='height']"
			[global::Android.Runtime.Register ("height")]
			public int Height {
				// Reads the Java int field height.
				get {
					if (height_jfieldId == IntPtr.Zero)
						height_jfieldId = JNIEnv.GetFieldID (class_ref, "height", "I");
					// Live read each time.
					return JNIEnv.GetIntField (Handle, height_jfieldId);
				}
				// Writes the Java height field directly.
				set {
					if (height_jfieldId == IntPtr.Zero)
						height_jfieldId = JNIEnv.GetFieldID (class_ref, "height", "I");
					try {
						JNIEnv.SetField (Handle, height_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack']/field[@name='sarDen']"
			[global::Android.Runtime.Register ("sarDen")]
			public int SarDen {
				// Reads the Java int field sarDen.
				get {
					if (sarDen_jfieldId == IntPtr.Zero)
						sarDen_jfieldId = JNIEnv.GetFieldID (class_ref, "sarDen", "I");
					// Live read; zero is passed through unchanged.
					return JNIEnv.GetIntField (Handle, sarDen_jfieldId);
				}
				// Writes the Java sarDen field directly.
				set {
					if (sarDen_jfieldId == IntPtr.Zero)
						sarDen_jfieldId = JNIEnv.GetFieldID (class_ref, "sarDen", "I");
					try {
						JNIEnv.SetField (Handle, sarDen_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack']/field[@name='sarNum']"
			[global::Android.Runtime.Register ("sarNum")]
			public int SarNum {
				// Reads the Java int field sarNum, read together with SarDen as a fraction.
				get {
					if (sarNum_jfieldId == IntPtr.Zero)
						sarNum_jfieldId = JNIEnv.GetFieldID (class_ref, "sarNum", "I");
					// Live read each time.
					return JNIEnv.GetIntField (Handle, sarNum_jfieldId);
				}
				// Writes the Java sarNum field directly.
				set {
					if (sarNum_jfieldId == IntPtr.Zero)
						sarNum_jfieldId = JNIEnv.GetFieldID (class_ref, "sarNum", "I");
					try {
						JNIEnv.SetField (Handle, sarNum_jfieldId, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack']/field[@name='width']"
			[global::Android.Runtime.Register ("width")]
			public int Width {
				// Reads the Java int field width.
				get {
					if (width_jfieldId == IntPtr.Zero)
						width_jfieldId = JNIEnv.GetFieldID (class_ref, "width", "I");
					// Live read each time.
					return JNIEnv.GetIntField (Handle, width_jfieldId);
				}
				// Writes the Java width field directly.
				set {
					if (width_jfieldId == IntPtr.Zero)
						width_jfieldId = JNIEnv.GetFieldID (class_ref, "width", "I");
					try {
						JNIEnv.SetField (Handle, width_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Field IDs for VideoTrack's own fields follow, each resolved against VideoTrack's
			/// class on first use.
			/// </summary>
			static IntPtr frameRateDen_jfieldId;

			static IntPtr frameRateNum_jfieldId;

			static IntPtr height_jfieldId;

			static IntPtr sarDen_jfieldId;

			static IntPtr sarNum_jfieldId;

			static IntPtr width_jfieldId;

			/// <summary>
			/// VideoTrack's own cached class handle, which the six field accessors above use.
			/// </summary>
			new internal static nint java_class_handle;
			/// <summary>
			/// Resolves org/videolan/libvlc/Media$VideoTrack.
			/// </summary>
			internal static new nint class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/Media$VideoTrack", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual target class for VideoTrack.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Identifies the plain VideoTrack binding type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (MediaLibVLC.VideoTrack); }
			}

			/// <summary>
			/// Wraps an existing Java VideoTrack; there is no public constructor.
			/// </summary>
			protected VideoTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack$Orientation']"
			[global::Android.Runtime.Register ("org/videolan/libvlc/Media$VideoTrack$Orientation", DoNotGenerateAcw=true)]
			public sealed class Orientation : global::Java.Lang.Object
			{
				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack$Orientation']/field[@name='BottomLeft']"
				[global::Android.Runtime.Register ("BottomLeft")]
				public const int BottomLeft = (int) 2;

				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack$Orientation']/field[@name='BottomRight']"
				[global::Android.Runtime.Register ("BottomRight")]
				public const int BottomRight = (int) 3;

				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack$Orientation']/field[@name='LeftBottom']"
				[global::Android.Runtime.Register ("LeftBottom")]
				public const int LeftBottom = (int) 5;

				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack$Orientation']/field[@name='LeftTop']"
				[global::Android.Runtime.Register ("LeftTop")]
				public const int LeftTop = (int) 4;

				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack$Orientation']/field[@name='RightBottom']"
				[global::Android.Runtime.Register ("RightBottom")]
				public const int RightBottom = (int) 7;

				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack$Orientation']/field[@name='RightTop']"
				[global::Android.Runtime.Register ("RightTop")]
				public const int RightTop = (int) 6;

				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack$Orientation']/field[@name='TopLeft']"
				[global::Android.Runtime.Register ("TopLeft")]
				public const int TopLeft = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack$Orientation']/field[@name='TopRight']"
				[global::Android.Runtime.Register ("TopRight")]
				public const int TopRight = (int) 1;

				/// <summary>
				/// Orientation's own cached class handle.
				/// </summary>
				new internal static nint java_class_handle;
				/// <summary>
				/// Resolves org/videolan/libvlc/Media$VideoTrack$Orientation.
				/// </summary>
				internal static new nint class_ref {
					get {
						return JNIEnv.FindClass ("org/videolan/libvlc/Media$VideoTrack$Orientation", ref java_class_handle);
					}
				}

				/// <summary>
				/// Non-virtual target class. Orientation is sealed, so no managed subclass can
				/// exist.
				/// </summary>
				protected override nint ThresholdClass {
					get { return class_ref; }
				}

				/// <summary>
				/// Identifies the Orientation binding type.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return typeof (MediaLibVLC.VideoTrack.Orientation); }
				}

				/// <summary>
				/// Internal rather than protected, because a sealed class has no subclasses that
				/// could call a protected constructor.
				/// </summary>
				internal Orientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <summary>
				/// Cached ID of Orientation's no-argument constructor.
				/// </summary>
				static IntPtr id_ctor;
				// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack$Orientation']/constructor[@name='Media$VideoTrack$Orientation' and count(parameter)=0]"
				[global::Android.Runtime.Register (".ctor", "()V", "")]
				public Orientation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Guard for a peer that is already attached.
					if (Handle != IntPtr.Zero)
						return;

					// No arguments to marshal.
					try {

						// The class is sealed, so GetType() always equals typeof (Orientation) and
						// this branch is never taken.
						if (GetType () != typeof (Orientation)) {
							// Allocation for the subclass case, which the sealed class rules out.
							SetHandle (
									JNIEnv.StartCreateInstance (GetType (), "()V"),
									JniHandleOwnership.TransferLocalRef);
							// Constructor call for that same subclass case.
							JNIEnv.FinishCreateInstance (Handle, "()V");
							// Return for the subclass case.
							return;
						}

						// Resolves Orientation's constructor once.
						if (id_ctor == IntPtr.Zero)
							id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
						// Allocates an exact Media$VideoTrack$Orientation.
						SetHandle (
								JNIEnv.StartCreateInstance (class_ref, id_ctor),
								JniHandleOwnership.TransferLocalRef);
						// Completes construction.
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
					} finally {
					}
				}

			}

			// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack$Projection']"
			[global::Android.Runtime.Register ("org/videolan/libvlc/Media$VideoTrack$Projection", DoNotGenerateAcw=true)]
			public sealed class Projection : global::Java.Lang.Object
			{
				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack$Projection']/field[@name='CubemapLayoutStandard']"
				[global::Android.Runtime.Register ("CubemapLayoutStandard")]
				public const int CubemapLayoutStandard = (int) 256;

				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack$Projection']/field[@name='EquiRectangular']"
				[global::Android.Runtime.Register ("EquiRectangular")]
				public const int EquiRectangular = (int) 1;

				// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack$Projection']/field[@name='Rectangular']"
				[global::Android.Runtime.Register ("Rectangular")]
				public const int Rectangular = (int) 0;

				/// <summary>
				/// Projection's own cached class handle.
				/// </summary>
				new internal static nint java_class_handle;
				/// <summary>
				/// Resolves org/videolan/libvlc/Media$VideoTrack$Projection.
				/// </summary>
				internal static new nint class_ref {
					get {
						return JNIEnv.FindClass ("org/videolan/libvlc/Media$VideoTrack$Projection", ref java_class_handle);
					}
				}

				/// <summary>
				/// Non-virtual target class. Projection is sealed as well.
				/// </summary>
				protected override nint ThresholdClass {
					get { return class_ref; }
				}

				/// <summary>
				/// Identifies the Projection binding type.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return typeof (MediaLibVLC.VideoTrack.Projection); }
				}

				/// <summary>
				/// Internal, as in Orientation, since a sealed class has no subclass to use a
				/// protected constructor.
				/// </summary>
				internal Projection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <summary>
				/// Cached ID of Projection's no-argument constructor.
				/// </summary>
				static IntPtr id_ctor;
				// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Media$VideoTrack$Projection']/constructor[@name='Media$VideoTrack$Projection' and count(parameter)=0]"
				[global::Android.Runtime.Register (".ctor", "()V", "")]
				public Projection () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Guard for a peer that is already attached.
					if (Handle != IntPtr.Zero)
						return;

					// No arguments to marshal.
					try {

						// Being sealed, Projection always has GetType() equal to typeof
						// (Projection), so this branch is never taken.
						if (GetType () != typeof (Projection)) {
							// Allocation for the subclass case, which the sealed class rules out.
							SetHandle (
									JNIEnv.StartCreateInstance (GetType (), "()V"),
									JniHandleOwnership.TransferLocalRef);
							// Constructor call for that case.
							JNIEnv.FinishCreateInstance (Handle, "()V");
							// Return for that case.
							return;
						}

						// Resolves Projection's constructor once.
						if (id_ctor == IntPtr.Zero)
							id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
						// Allocates an exact Media$VideoTrack$Projection.
						SetHandle (
								JNIEnv.StartCreateInstance (class_ref, id_ctor),
								JniHandleOwnership.TransferLocalRef);
						// Completes construction.
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
					} finally {
					}
				}

			}

		}
	}
}
