/*
 * Wraps the Java LibVLC object, the libVLC instance that media, media lists and players are
 * created from. Only handed to their constructors here; its native side is released through
 * onReleaseNative like every VLCObject.
 */
using System;
using Android.Runtime;

namespace Org.Videolan.Libvlc {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='LibVLC']"
	[global::Android.Runtime.Register ("org/videolan/libvlc/LibVLC", DoNotGenerateAcw=true)]
	public class LibVLCLibVLC : global::Org.Videolan.Libvlc.VLCObject {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/videolan/libvlc/LibVLC", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LibVLCLibVLC); }
		}

		protected LibVLCLibVLC (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_onReleaseNative;
		[global::Android.Runtime.Register ("onReleaseNative", "()V", "GetOnReleaseNativeHandler")]
		protected override void OnReleaseNative ()
		{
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
	}
}
