/*
 * Wraps the Java VLCObject, a native-backed library object that can be retained, released and
 * checked for release. The constructors create the Java instance in two steps. When a C# subclass
 * is being built, they use its runtime type so the Java peer matches it. Otherwise they use
 * VLCObject's own constructor ID. The n_ methods and their handler getters let Java call back into
 * C# overrides of IsReleased and OnReleaseNative. Release and Retain call straight into Java
 * through method IDs cached in statics.
 */
using System;
using Android.Runtime;

namespace Org.Videolan.Libvlc
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='VLCObject']"
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends org.videolan.libvlc.VLCEvent"})]
	[global::Android.Runtime.Register("org/videolan/libvlc/VLCObject", DoNotGenerateAcw = true)]
	public abstract partial class VLCObject : global::Java.Lang.Object {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/videolan/libvlc/VLCObject", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VLCObject); }
		}

		protected VLCObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='VLCObject']/constructor[@name='VLCObject' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		protected unsafe VLCObject () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer that is already attached means a Java instance exists, so returning here
			// prevents creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a C# subclass, the Java object is created from GetType(), so the Java side
				// is an instance matching that subclass and can reach its overrides.
				if (GetType () != typeof (VLCObject)) {
					// StartCreateInstance allocates the Java object. TransferLocalRef hands the
					// returned local reference to this wrapper as its Handle.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the allocated object. Handle must already be
					// set when this runs, which is why SetHandle comes first.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Constructor method ID, looked up once and then reused by later constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_ctor_Lorg_videolan_libvlc_VLCObject_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='VLCObject']/constructor[@name='VLCObject' and count(parameter)=1 and parameter[1][@type='org.videolan.libvlc.VLCObject']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/videolan/libvlc/VLCObject;)V", "")]
		protected unsafe VLCObject (global::Org.Videolan.Libvlc.VLCObject p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A single-slot argument array on the stack holds p0. It only needs to live
				// through the Start and Finish calls, which both happen inside this constructor.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () != typeof (VLCObject)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lorg/videolan/libvlc/VLCObject;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lorg/videolan/libvlc/VLCObject;)V", __args);
					return;
				}

				if (id_ctor_Lorg_videolan_libvlc_VLCObject_ == IntPtr.Zero)
					id_ctor_Lorg_videolan_libvlc_VLCObject_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/videolan/libvlc/VLCObject;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_videolan_libvlc_VLCObject_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_videolan_libvlc_VLCObject_, __args);
			} finally {
			}
		}

		// The C# parameter type LibVLCLibVLC is bound to the Java class
		// org/videolan/libvlc/LibVLC, as the signature strings show.
		static IntPtr id_ctor_Lorg_videolan_libvlc_LibVLC_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='VLCObject']/constructor[@name='VLCObject' and count(parameter)=1 and parameter[1][@type='org.videolan.libvlc.LibVLC']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/videolan/libvlc/LibVLC;)V", "")]
		protected unsafe VLCObject (global::Org.Videolan.Libvlc.LibVLCLibVLC p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () != typeof (VLCObject)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lorg/videolan/libvlc/LibVLC;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lorg/videolan/libvlc/LibVLC;)V", __args);
					return;
				}

				if (id_ctor_Lorg_videolan_libvlc_LibVLC_ == IntPtr.Zero)
					id_ctor_Lorg_videolan_libvlc_LibVLC_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/videolan/libvlc/LibVLC;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_videolan_libvlc_LibVLC_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_videolan_libvlc_LibVLC_, __args);
			} finally {
			}
		}

		static Delegate cb_isReleased;
#pragma warning disable 0169
		// The Register attribute on IsReleased names this getter, so the runtime calls it when
		// binding the Java native method. It builds the delegate once and returns the same one
		// afterwards.
		static Delegate GetIsReleasedHandler ()
		{
			if (cb_isReleased == null)
				cb_isReleased = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReleased);
			return cb_isReleased;
		}

		static bool n_IsReleased (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the C# wrapper for the Java this without taking ownership of the reference
			// (DoNotTransfer). Reading the virtual IsReleased then lets a C# override answer
			// Java's call.
			VLCObject __this = global::Java.Lang.Object.GetObject<Org.Videolan.Libvlc.VLCObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsReleased;
		}
#pragma warning restore 0169

		static IntPtr id_isReleased;
		public virtual unsafe bool IsReleased {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='VLCObject']/method[@name='isReleased' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isReleased", "()Z", "GetIsReleasedHandler")]
			get {
				if (id_isReleased == IntPtr.Zero)
					id_isReleased = JNIEnv.GetMethodID (class_ref, "isReleased", "()Z");
				try {
					// When the runtime type is exactly the threshold type, this makes a normal
					// virtual Java call. For a C# subclass it makes a nonvirtual call to the Java
					// implementation, so a C# override that reaches base does not dispatch back
					// into itself through Java and loop. The method ID for that branch is looked
					// up again on every call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isReleased);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isReleased", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_onReleaseNative;
#pragma warning disable 0169
		static Delegate GetOnReleaseNativeHandler ()
		{
			if (cb_onReleaseNative == null)
				cb_onReleaseNative = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnReleaseNative);
			return cb_onReleaseNative;
		}

		// Entry point for Java's onReleaseNative. It forwards to the abstract OnReleaseNative, so
		// the C# subclass's implementation runs.
		static void n_OnReleaseNative (IntPtr jnienv, IntPtr native__this)
		{
			VLCObject __this = global::Java.Lang.Object.GetObject<Org.Videolan.Libvlc.VLCObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnReleaseNative ();
		}
#pragma warning restore 0169

		// Every C# subclass must supply this. VLCObjectInvoker supplies it by calling back into
		// Java.
		[global::Android.Runtime.Register ("onReleaseNative", "()V", "GetOnReleaseNativeHandler")]
		protected abstract void OnReleaseNative ();

		static IntPtr id_release;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='VLCObject']/method[@name='release' and count(parameter)=0]"
		[global::Android.Runtime.Register ("release", "()V", "")]
		public unsafe void Release ()
		{
			// Release has no nonvirtual branch and no callback handler, so it always runs the Java
			// method and cannot be overridden from C#.
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
			try {
				JNIEnv.CallVoidMethod (Handle, id_release);
			} finally {
			}
		}

		static IntPtr id_retain;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='VLCObject']/method[@name='retain' and count(parameter)=0]"
		[global::Android.Runtime.Register ("retain", "()Z", "")]
		public unsafe bool Retain ()
		{
			if (id_retain == IntPtr.Zero)
				id_retain = JNIEnv.GetMethodID (class_ref, "retain", "()Z");
			try {
				// Returns the Java retain method's boolean result unchanged.
				return JNIEnv.CallBooleanMethod (Handle, id_retain);
			} finally {
			}
		}

	}
}
