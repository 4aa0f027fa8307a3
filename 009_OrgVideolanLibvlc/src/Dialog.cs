/*
 * Wraps the Java Dialog, a question or login request libVLC raises while playing; Java instances
 * reach C# through DialogInvoker.
 */
using System;
using Android.Runtime;

namespace Org.Videolan.Libvlc {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='Dialog']"
	[global::Android.Runtime.Register ("org/videolan/libvlc/Dialog", DoNotGenerateAcw=true)]
	public abstract class Dialog : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/videolan/libvlc/Dialog", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Dialog); }
		}

		protected Dialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
