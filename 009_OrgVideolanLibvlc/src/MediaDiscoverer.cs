/*
 * Wraps the Java MediaDiscoverer, a libVLC service that finds media (network shares, devices);
 * a MediaList can be built from one.
 */
using System;
using Android.Runtime;

namespace Org.Videolan.Libvlc {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='MediaDiscoverer']"
	[global::Android.Runtime.Register ("org/videolan/libvlc/MediaDiscoverer", DoNotGenerateAcw=true)]
	public class MediaDiscoverer : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/videolan/libvlc/MediaDiscoverer", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MediaDiscoverer); }
		}

		protected MediaDiscoverer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
