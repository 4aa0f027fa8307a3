/*
 * Exposes the Java class org/videolan/libvlc/MediaList to .NET code, so that code can create a
 * list, read its item count, lock state and release state, fetch items by index, and receive
 * native events. Calls from .NET to Java look up a JNI method ID once, keep it in a static field,
 * and then call the Java method. The call is virtual when the runtime type is exactly MediaList;
 * when it is a .NET subclass, the call goes non-virtually through ThresholdClass, so the Java
 * implementation runs without dispatching back into the override. Calls from Java to .NET go
 * through the n_ methods, which find the .NET object for the Java `this` and call its virtual
 * member. The nested Event class reads and writes the Java fields index and media through cached
 * field IDs.
 */
using System;
using Android.Runtime;

namespace Org.Videolan.Libvlc {
	[global::Android.Runtime.Register ("org/videolan/libvlc/MediaList", DoNotGenerateAcw=true)]
	public class MediaList : global::Org.Videolan.Libvlc.VLCObject {
		/// <summary>
		/// Cache that FindClass fills on first use; `new` hides the base class's field of the same
		/// name, so this class keeps its own class reference.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/videolan/libvlc/MediaList", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class used for non-virtual calls when the runtime type is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares GetType() with this value to choose between a virtual call and a
		/// non-virtual call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MediaList); }
		}

		/// <summary>
		/// Wraps an existing Java reference rather than creating a Java object; transfer states
		/// what the wrapper does with that reference.
		/// </summary>
		protected MediaList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static IntPtr id_ctor_Lorg_videolan_libvlc_MediaDiscoverer_;
		[Register (".ctor", "(Lorg/videolan/libvlc/MediaDiscoverer;)V", "")]
		protected unsafe MediaList (global::Org.Videolan.Libvlc.MediaDiscoverer p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor or an activation path has already attached a Java object,
			// creating another one would replace it, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JValue holds the single constructor argument for the JNI signature
				// (MediaDiscoverer)V.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// For a .NET subclass, the Java object is created from the managed type, so the
				// subclass's own Java peer is built instead of a plain MediaList.
				if (GetType () != typeof (MediaList)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lorg/videolan/libvlc/MediaDiscoverer;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Creation happens in two steps: StartCreateInstance allocates the object and
					// SetHandle takes ownership of the returned local reference;
					// FinishCreateInstance then runs the Java constructor with the same arguments.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lorg/videolan/libvlc/MediaDiscoverer;)V", __args);
					return;
				}

				// The constructor ID is looked up once and kept for every later MediaList created
				// this way.
				if (id_ctor_Lorg_videolan_libvlc_MediaDiscoverer_ == IntPtr.Zero)
					id_ctor_Lorg_videolan_libvlc_MediaDiscoverer_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/videolan/libvlc/MediaDiscoverer;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_videolan_libvlc_MediaDiscoverer_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_videolan_libvlc_MediaDiscoverer_, __args);
			} finally {
			}
		}

		static IntPtr id_ctor_Lorg_videolan_libvlc_LibVLC_;
		[Register (".ctor", "(Lorg/videolan/libvlc/LibVLC;)V", "")]
		public unsafe MediaList (global::Org.Videolan.Libvlc.LibVLCLibVLC p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same creation sequence as the MediaDiscoverer constructor, for a list built from a
			// LibVLCLibVLC instance; this overload is public and the other two are protected.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () != typeof (MediaList)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lorg/videolan/libvlc/LibVLC;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lorg/videolan/libvlc/LibVLC;)V", __args);
					return;
				}

				if (id_ctor_Lorg_videolan_libvlc_LibVLC_ == IntPtr.Zero)
					id_ctor_Lorg_videolan_libvlc_LibVLC_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/videolan/libvlc/LibVLC;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_videolan_libvlc_LibVLC_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_videolan_libvlc_LibVLC_, __args);
			} finally {
			}
		}

		static IntPtr id_ctor_Lorg_videolan_libvlc_Media_;
		[Register (".ctor", "(Lorg/videolan/libvlc/Media;)V", "")]
		protected unsafe MediaList (global::Org.Videolan.Libvlc.MediaLibVLC p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same creation sequence again, with a MediaLibVLC argument matching the signature
			// (Media)V.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () != typeof (MediaList)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lorg/videolan/libvlc/Media;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lorg/videolan/libvlc/Media;)V", __args);
					return;
				}

				if (id_ctor_Lorg_videolan_libvlc_Media_ == IntPtr.Zero)
					id_ctor_Lorg_videolan_libvlc_Media_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/videolan/libvlc/Media;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_videolan_libvlc_Media_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_videolan_libvlc_Media_, __args);
			} finally {
			}
		}

		public virtual int Count {
			[global::Android.Runtime.Register ("getCount", "()I", "GetGetCountHandler")]
			get {
				// The ID is cached for the virtual path only; the non-virtual path below looks up
				// the method on ThresholdClass again on every call.
				if (id_getCount == IntPtr.Zero)
					id_getCount = JNIEnv.GetMethodID (class_ref, "getCount", "()I");
				try {
					// Example: a plain MediaList calls getCount virtually through id_getCount,
					// while a subclass calls MediaList's own Java getCount non-virtually.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getCount);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCount", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Protected, so only subclasses can read it; n_IsLocked also reads it when Java calls
		/// isLocked on a .NET subclass.
		/// </summary>
		protected virtual bool IsLocked {
			[global::Android.Runtime.Register ("isLocked", "()Z", "GetIsLockedHandler")]
			get {
				if (id_isLocked == IntPtr.Zero)
					id_isLocked = JNIEnv.GetMethodID (class_ref, "isLocked", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isLocked);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isLocked", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Overrides the base IsReleased so the value comes from this class's Java isReleased.
		/// </summary>
		public override bool IsReleased {
			[global::Android.Runtime.Register ("isReleased", "()Z", "GetIsReleasedHandler")]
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

		[global::Android.Runtime.Register ("getMediaAt", "(I)Lorg/videolan/libvlc/Media;", "GetGetMediaAt_IHandler")]
		public virtual unsafe global::Org.Videolan.Libvlc.MediaLibVLC GetMediaAt (int p0)
		{
			// p0 is passed straight to Java as the index; this wrapper does no range check.
			if (id_getMediaAt_I == IntPtr.Zero)
				id_getMediaAt_I = JNIEnv.GetMethodID (class_ref, "getMediaAt", "(I)Lorg/videolan/libvlc/Media;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The returned local reference is given to GetObject with TransferLocalRef, so the
				// wrapper takes that reference over rather than leaving it open.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (JNIEnv.CallObjectMethod  (Handle, id_getMediaAt_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMediaAt", "(I)Lorg/videolan/libvlc/Media;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("onEventNative", "(IJJF)Lorg/videolan/libvlc/MediaList$Event;", "GetOnEventNative_IJJFHandler")]
		protected virtual unsafe global::Org.Videolan.Libvlc.MediaList.Event OnEventNative (int p0, long p1, long p2, float p3)
		{
			// Signature (IJJF) takes an int, two longs and a float, in that order, and returns a
			// MediaList$Event.
			if (id_onEventNative_IJJF == IntPtr.Zero)
				id_onEventNative_IJJF = JNIEnv.GetMethodID (class_ref, "onEventNative", "(IJJF)Lorg/videolan/libvlc/MediaList$Event;");
			try {
				// The four JValues must follow the signature order, or Java would read them as the
				// wrong types.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaList.Event> (JNIEnv.CallObjectMethod  (Handle, id_onEventNative_IJJF, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaList.Event> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onEventNative", "(IJJF)Lorg/videolan/libvlc/MediaList$Event;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("onReleaseNative", "()V", "GetOnReleaseNativeHandler")]
		protected override void OnReleaseNative ()
		{
			// Overrides the base release hook so the release call reaches MediaList's Java
			// onReleaseNative.
			if (id_onReleaseNative == IntPtr.Zero)
				id_onReleaseNative = JNIEnv.GetMethodID (class_ref, "onReleaseNative", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onReleaseNative);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onReleaseNative", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Keeps the delegate in a static field so it is built once and stays reachable for as long
		/// as Java can call it.
		/// </summary>
		static Delegate cb_getCount;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on Count; it hands Java a delegate that routes getCount
		/// into n_GetCount.
		/// </summary>
		static Delegate GetGetCountHandler ()
		{
			if (cb_getCount == null)
				cb_getCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCount);
			return cb_getCount;
		}

		static int n_GetCount (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference with the JNI caller; the wrapper only
			// borrows it for the length of this call.
			global::Org.Videolan.Libvlc.MediaList __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property lets a .NET override answer a call made from Java.
			return __this.Count;
		}
#pragma warning restore 0169

		static IntPtr id_getCount;
		static Delegate cb_isLocked;
#pragma warning disable 0169
		static Delegate GetIsLockedHandler ()
		{
			if (cb_isLocked == null)
				cb_isLocked = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLocked);
			return cb_isLocked;
		}

		static bool n_IsLocked (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the .NET object for the Java `this`, then reads its protected IsLocked, which
			// a subclass may override.
			global::Org.Videolan.Libvlc.MediaList __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLocked;
		}
#pragma warning restore 0169

		static IntPtr id_isLocked;
		static Delegate cb_isReleased;
#pragma warning disable 0169
		static Delegate GetIsReleasedHandler ()
		{
			if (cb_isReleased == null)
				cb_isReleased = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReleased);
			return cb_isReleased;
		}

		static bool n_IsReleased (IntPtr jnienv, IntPtr native__this)
		{
			// Borrows the Java `this` and reads the overridable IsReleased.
			global::Org.Videolan.Libvlc.MediaList __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReleased;
		}
#pragma warning restore 0169

		static IntPtr id_isReleased;
		static Delegate cb_getMediaAt_I;
#pragma warning disable 0169
		static Delegate GetGetMediaAt_IHandler ()
		{
			// Delegate type (env, this, int) → IntPtr matches getMediaAt's int parameter and its
			// object result.
			if (cb_getMediaAt_I == null)
				cb_getMediaAt_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetMediaAt_I);
			return cb_getMediaAt_I;
		}

		static IntPtr n_GetMediaAt_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Videolan.Libvlc.MediaList __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the .NET result into a local reference that Java receives as
			// the return value.
			return JNIEnv.ToLocalJniHandle (__this.GetMediaAt (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getMediaAt_I;
		static Delegate cb_onEventNative_IJJF;
#pragma warning disable 0169
		static Delegate GetOnEventNative_IJJFHandler ()
		{
			// The Func type lists int, long, long and float in the order of the (IJJF) signature,
			// followed by the IntPtr result.
			if (cb_onEventNative_IJJF == null)
				cb_onEventNative_IJJF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long, long, float, IntPtr>) n_OnEventNative_IJJF);
			return cb_onEventNative_IJJF;
		}

		static IntPtr n_OnEventNative_IJJF (IntPtr jnienv, IntPtr native__this, int p0, long p1, long p2, float p3)
		{
			global::Org.Videolan.Libvlc.MediaList __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards all four values unchanged and returns the event as a local JNI reference.
			return JNIEnv.ToLocalJniHandle (__this.OnEventNative (p0, p1, p2, p3));
		}
#pragma warning restore 0169

		static IntPtr id_onEventNative_IJJF;
		static Delegate cb_onReleaseNative;
#pragma warning disable 0169
		static Delegate GetOnReleaseNativeHandler ()
		{
			if (cb_onReleaseNative == null)
				cb_onReleaseNative = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnReleaseNative);
			return cb_onReleaseNative;
		}

		static void n_OnReleaseNative (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.MediaList __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the override, so a subclass's release logic runs when Java triggers the
			// release.
			__this.OnReleaseNative ();
		}
#pragma warning restore 0169

		static IntPtr id_onReleaseNative;

		[global::Android.Runtime.Register ("org/videolan/libvlc/MediaList$Event", DoNotGenerateAcw=true)]
		public class Event : global::Org.Videolan.Libvlc.VLCEvent {
			[global::Android.Runtime.Register ("EndReached")]
			public const int EndReached = (int) 516;
			[global::Android.Runtime.Register ("ItemAdded")]
			public const int ItemAdded = (int) 512;
			[global::Android.Runtime.Register ("ItemDeleted")]
			public const int ItemDeleted = (int) 514;
			/// <summary>
			/// Field ID for index, looked up on first access and then reused by the getter and the
			/// setter.
			/// </summary>
			static IntPtr index_jfieldId;

			[global::Android.Runtime.Register ("index")]
			public int Index {
				get {
					// Inside Event, class_ref means Event's own reference to MediaList$Event, not
					// the outer MediaList's, so the field is resolved on the right class.
					if (index_jfieldId == IntPtr.Zero)
						index_jfieldId = JNIEnv.GetFieldID (class_ref, "index", "I");
					return JNIEnv.GetIntField (Handle, index_jfieldId);
				}
				set {
					if (index_jfieldId == IntPtr.Zero)
						index_jfieldId = JNIEnv.GetFieldID (class_ref, "index", "I");
					try {
						// Writes the Java int field directly; no range check is made here.
						JNIEnv.SetField (Handle, index_jfieldId, value);
					} finally {
					}
				}
			}

			static IntPtr media_jfieldId;

			[global::Android.Runtime.Register ("media")]
			public global::Org.Videolan.Libvlc.MediaLibVLC Media {
				get {
					if (media_jfieldId == IntPtr.Zero)
						media_jfieldId = JNIEnv.GetFieldID (class_ref, "media", "Lorg/videolan/libvlc/Media;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, media_jfieldId);
					// GetObject takes over the local reference returned by GetObjectField.
					return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.MediaLibVLC> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (media_jfieldId == IntPtr.Zero)
						media_jfieldId = JNIEnv.GetFieldID (class_ref, "media", "Lorg/videolan/libvlc/Media;");
					// Converts the .NET value to a local reference for SetField.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, media_jfieldId, native_value);
					} finally {
						// Deleting the reference in finally frees it whether SetField succeeds or
						// throws.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			internal static new IntPtr java_class_handle;
			/// <summary>
			/// `new` hides the base class's class_ref, so Event's field lookups and ThresholdClass
			/// use MediaList$Event.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/MediaList$Event", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (MediaList.Event); }
			}

			protected Event (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			static IntPtr id_ctor_ILorg_videolan_libvlc_Media_ZI;
			[Register (".ctor", "(ILorg/videolan/libvlc/Media;ZI)V", "")]
			protected unsafe Event (int p0, global::Org.Videolan.Libvlc.MediaLibVLC p1, bool p2, int p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Four arguments: an int, a Media, a bool and an int, matching
					// (ILorg/videolan/libvlc/Media;ZI)V.
					JValue* __args = stackalloc JValue [4];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					__args [3] = new JValue (p3);
					// The same two-path creation as MediaList: subclasses are created by type,
					// while a plain Event uses the cached constructor ID.
					if (GetType () != typeof (Event)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(ILorg/videolan/libvlc/Media;ZI)V", __args),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(ILorg/videolan/libvlc/Media;ZI)V", __args);
						return;
					}

					if (id_ctor_ILorg_videolan_libvlc_Media_ZI == IntPtr.Zero)
						id_ctor_ILorg_videolan_libvlc_Media_ZI = JNIEnv.GetMethodID (class_ref, "<init>", "(ILorg/videolan/libvlc/Media;ZI)V");
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_ILorg_videolan_libvlc_Media_ZI, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_ILorg_videolan_libvlc_Media_ZI, __args);
				} finally {
				}
			}
		}

	}
}
