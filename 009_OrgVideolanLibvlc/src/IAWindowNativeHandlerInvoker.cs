/*
 * Wraps a Java object that implements the IAWindowNativeHandler interface so that managed code can
 * call its methods through JNI. It also routes calls made from Java back into a managed
 * implementation of the interface. Construction checks the handle against the interface class,
 * then holds the object's own runtime class through a global reference that Dispose later
 * releases. Each public member looks up its Java method ID on first use against that class, caches
 * it per instance, packs its arguments into a stack JValue array and invokes the method on Handle.
 * Each static n_ method is the reverse path: it resolves the managed object for the incoming
 * handle and calls the matching interface member, with its delegate built once and kept in a
 * static cb_ field.
 */
using System;
using Android.Runtime;

namespace Org.Videolan.Libvlc {
	[global::Android.Runtime.Register ("org/videolan/libvlc/IAWindowNativeHandler", DoNotGenerateAcw=true)]
	internal class IAWindowNativeHandlerInvoker : global::Java.Lang.Object, global::Org.Videolan.Libvlc.IAWindowNativeHandler {

		/// <summary>
		/// Interface class looked up once for the type; only Validate uses it, for the instance
		/// check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/videolan/libvlc/IAWindowNativeHandler");

		/// <summary>
		/// Hands the base the instance's own runtime class from class_ref, not the interface class
		/// held in java_class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAWindowNativeHandlerInvoker); }
		}

		public static new global::Org.Videolan.Libvlc.IAWindowNativeHandler GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.IAWindowNativeHandler> (handle, transfer);
		}
		/// <summary>
		/// Runs inside the base constructor's argument list, so a handle whose object does not
		/// implement the interface throws InvalidCastException before the base takes it; the
		/// message names the object's actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.videolan.libvlc.IAWindowNativeHandler"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and then zeroes it, so a second Dispose finds zero
		/// and does not delete it again; the base dispose runs last.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first; the body then takes the object's class as a local reference,
		/// promotes it to a global one that outlives the current JNI frame, and frees the local
		/// one.
		/// </summary>
		public IAWindowNativeHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Global reference to the object's runtime class, owned by this instance and released in
		/// Dispose; every method ID below is looked up in this class.
		/// </summary>
		IntPtr class_ref;

		static Delegate cb_getSubtitlesSurface;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and returns the same one afterwards, since the
		/// static field is never cleared here.
		/// </summary>
		static Delegate GetGetSubtitlesSurfaceHandler ()
		{
			if (cb_getSubtitlesSurface == null)
				cb_getSubtitlesSurface = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubtitlesSurface);
			return cb_getSubtitlesSurface;
		}

		/// <summary>
		/// Entered from Java with the caller's JNI environment and object handle; DoNotTransfer
		/// leaves that reference owned by Java, and the returned Surface is converted to a new
		/// local handle for Java to receive.
		/// </summary>
		static IntPtr n_GetSubtitlesSurface (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.IAWindowNativeHandler __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.IAWindowNativeHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SubtitlesSurface);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until first use and cached per instance, so each wrapper calls GetMethodID at most
		/// once for this method.
		/// </summary>
		IntPtr id_getSubtitlesSurface;
		public unsafe global::Android.Views.Surface SubtitlesSurface {
			get {
				if (id_getSubtitlesSurface == IntPtr.Zero)
					id_getSubtitlesSurface = JNIEnv.GetMethodID (class_ref, "getSubtitlesSurface", "()Landroid/view/Surface;");
				// TransferLocalRef gives the local reference returned by the call to the managed
				// Surface wrapper, which then owns it.
				return global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (JNIEnv.CallObjectMethod (Handle, id_getSubtitlesSurface), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getVideoSurface;
#pragma warning disable 0169
		static Delegate GetGetVideoSurfaceHandler ()
		{
			if (cb_getVideoSurface == null)
				cb_getVideoSurface = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVideoSurface);
			return cb_getVideoSurface;
		}

		/// <summary>
		/// Same path as n_GetSubtitlesSurface, but returns the video surface.
		/// </summary>
		static IntPtr n_GetVideoSurface (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Videolan.Libvlc.IAWindowNativeHandler __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.IAWindowNativeHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.VideoSurface);
		}
#pragma warning restore 0169

		IntPtr id_getVideoSurface;
		public unsafe global::Android.Views.Surface VideoSurface {
			get {
				if (id_getVideoSurface == IntPtr.Zero)
					id_getVideoSurface = JNIEnv.GetMethodID (class_ref, "getVideoSurface", "()Landroid/view/Surface;");
				return global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (JNIEnv.CallObjectMethod (Handle, id_getVideoSurface), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_nativeOnMouseEvent_JIIII;
#pragma warning disable 0169
		static Delegate GetNativeOnMouseEvent_JIIIIHandler ()
		{
			if (cb_nativeOnMouseEvent_JIIII == null)
				cb_nativeOnMouseEvent_JIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, int, int, int, int>) n_NativeOnMouseEvent_JIIII);
			return cb_nativeOnMouseEvent_JIIII;
		}

		/// <summary>
		/// The long and the four ints arrive in Java signature order and are passed through
		/// unchanged.
		/// </summary>
		static void n_NativeOnMouseEvent_JIIII (IntPtr jnienv, IntPtr native__this, long p0, int p1, int p2, int p3, int p4)
		{
			global::Org.Videolan.Libvlc.IAWindowNativeHandler __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.IAWindowNativeHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NativeOnMouseEvent (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		IntPtr id_nativeOnMouseEvent_JIIII;
		/// <summary>
		/// Signature (JIIII)V means one long, then four ints, with no return value; the JValue
		/// slots must follow that order, so a change to the parameters needs a matching change to
		/// the signature string.
		/// </summary>
		public unsafe void NativeOnMouseEvent (long p0, int p1, int p2, int p3, int p4)
		{
			if (id_nativeOnMouseEvent_JIIII == IntPtr.Zero)
				id_nativeOnMouseEvent_JIIII = JNIEnv.GetMethodID (class_ref, "nativeOnMouseEvent", "(JIIII)V");
			// The argument block lives on the stack for this call only; its length equals the
			// parameter count, here 5.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod (Handle, id_nativeOnMouseEvent_JIIII, __args);
		}

		static Delegate cb_nativeOnWindowSize_JII;
#pragma warning disable 0169
		static Delegate GetNativeOnWindowSize_JIIHandler ()
		{
			if (cb_nativeOnWindowSize_JII == null)
				cb_nativeOnWindowSize_JII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, int, int>) n_NativeOnWindowSize_JII);
			return cb_nativeOnWindowSize_JII;
		}

		/// <summary>
		/// Same bridging as the mouse event, with one long and two ints.
		/// </summary>
		static void n_NativeOnWindowSize_JII (IntPtr jnienv, IntPtr native__this, long p0, int p1, int p2)
		{
			global::Org.Videolan.Libvlc.IAWindowNativeHandler __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.IAWindowNativeHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NativeOnWindowSize (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_nativeOnWindowSize_JII;
		/// <summary>
		/// Signature (JII)V, so slot 0 holds the long and slots 1 and 2 hold the ints.
		/// </summary>
		public unsafe void NativeOnWindowSize (long p0, int p1, int p2)
		{
			if (id_nativeOnWindowSize_JII == IntPtr.Zero)
				id_nativeOnWindowSize_JII = JNIEnv.GetMethodID (class_ref, "nativeOnWindowSize", "(JII)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_nativeOnWindowSize_JII, __args);
		}

		static Delegate cb_setBuffersGeometry_Landroid_view_Surface_III;
#pragma warning disable 0169
		static Delegate GetSetBuffersGeometry_Landroid_view_Surface_IIIHandler ()
		{
			if (cb_setBuffersGeometry_Landroid_view_Surface_III == null)
				cb_setBuffersGeometry_Landroid_view_Surface_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, bool>) n_SetBuffersGeometry_Landroid_view_Surface_III);
			return cb_setBuffersGeometry_Landroid_view_Surface_III;
		}

		/// <summary>
		/// The Surface argument is also wrapped with DoNotTransfer, since Java still owns that
		/// reference; the managed bool becomes the JNI boolean result.
		/// </summary>
		static bool n_SetBuffersGeometry_Landroid_view_Surface_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			global::Org.Videolan.Libvlc.IAWindowNativeHandler __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.IAWindowNativeHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.Surface p0 = global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetBuffersGeometry (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_setBuffersGeometry_Landroid_view_Surface_III;
		/// <summary>
		/// Signature (Landroid/view/Surface;III)Z takes a Surface object, then three ints, and
		/// returns a boolean; p0 goes into slot 0 as an object reference.
		/// </summary>
		public unsafe bool SetBuffersGeometry (global::Android.Views.Surface p0, int p1, int p2, int p3)
		{
			if (id_setBuffersGeometry_Landroid_view_Surface_III == IntPtr.Zero)
				id_setBuffersGeometry_Landroid_view_Surface_III = JNIEnv.GetMethodID (class_ref, "setBuffersGeometry", "(Landroid/view/Surface;III)Z");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			bool __ret =  JNIEnv.CallBooleanMethod (Handle, id_setBuffersGeometry_Landroid_view_Surface_III, __args);
			return __ret;
		}

		static Delegate cb_setCallback_J;
#pragma warning disable 0169
		static Delegate GetSetCallback_JHandler ()
		{
			if (cb_setCallback_J == null)
				cb_setCallback_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, bool>) n_SetCallback_J);
			return cb_setCallback_J;
		}

		/// <summary>
		/// Passes the long straight to the managed SetCallback and returns its result to Java.
		/// </summary>
		static bool n_SetCallback_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Org.Videolan.Libvlc.IAWindowNativeHandler __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.IAWindowNativeHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetCallback (p0);
		}
#pragma warning restore 0169

		IntPtr id_setCallback_J;
		/// <summary>
		/// One long argument with signature (J)Z; the JNI boolean result is returned directly.
		/// </summary>
		public unsafe bool SetCallback (long p0)
		{
			if (id_setCallback_J == IntPtr.Zero)
				id_setCallback_J = JNIEnv.GetMethodID (class_ref, "setCallback", "(J)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_setCallback_J, __args);
		}

		static Delegate cb_setWindowLayout_IIIIII;
#pragma warning disable 0169
		static Delegate GetSetWindowLayout_IIIIIIHandler ()
		{
			if (cb_setWindowLayout_IIIIII == null)
				cb_setWindowLayout_IIIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int, int, int>) n_SetWindowLayout_IIIIII);
			return cb_setWindowLayout_IIIIII;
		}

		/// <summary>
		/// Forwards all six ints, in order, to the managed SetWindowLayout.
		/// </summary>
		static void n_SetWindowLayout_IIIIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4, int p5)
		{
			global::Org.Videolan.Libvlc.IAWindowNativeHandler __this = global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.IAWindowNativeHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetWindowLayout (p0, p1, p2, p3, p4, p5);
		}
#pragma warning restore 0169

		IntPtr id_setWindowLayout_IIIIII;
		/// <summary>
		/// Copies the six ints in order into slots 0 to 5 to match signature (IIIIII)V; the Java
		/// method returns nothing.
		/// </summary>
		public unsafe void SetWindowLayout (int p0, int p1, int p2, int p3, int p4, int p5)
		{
			if (id_setWindowLayout_IIIIII == IntPtr.Zero)
				id_setWindowLayout_IIIIII = JNIEnv.GetMethodID (class_ref, "setWindowLayout", "(IIIIII)V");
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			JNIEnv.CallVoidMethod (Handle, id_setWindowLayout_IIIIII, __args);
		}
	}
}
