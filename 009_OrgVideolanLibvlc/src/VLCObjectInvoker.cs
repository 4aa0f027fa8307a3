/*
 * Gives abstract VLCObject a concrete type for wrapping an existing Java reference. It implements
 * the abstract OnReleaseNative by calling the Java onReleaseNative method through JNI.
 */
using System;
using Android.Runtime;

namespace Org.Videolan.Libvlc
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='VLCObject']"
	[global::Android.Runtime.Register ("org/videolan/libvlc/VLCObject", DoNotGenerateAcw=true)]
	internal partial class VLCObjectInvoker : VLCObject {
		public VLCObjectInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static IntPtr id_onReleaseNative;
		[global::Android.Runtime.Register ("onReleaseNative", "()V", "GetOnReleaseNativeHandler")]
		protected override void OnReleaseNative ()
		{
			// Method ID, looked up once. The call that follows is a plain virtual one, so the Java
			// object's own implementation runs.
			if (id_onReleaseNative == IntPtr.Zero)
				id_onReleaseNative = JNIEnv.GetMethodID (class_ref, "onReleaseNative", "()V");
			try {
				JNIEnv.CallVoidMethod (Handle, id_onReleaseNative);
			} finally {
			}
		}

		/// <summary>
		/// Returning this type makes GetType() equal ThresholdType, so the base IsReleased takes
		/// the direct virtual-call branch for these wrappers.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VLCObjectInvoker); }
		}
	}
}
