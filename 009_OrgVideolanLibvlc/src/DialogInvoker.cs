/*
 * Wraps a Java Dialog object, held by its JNI handle, as the managed Dialog type, and reports
 * DialogInvoker as its threshold type.
 */
using System;

namespace Org.Videolan.Libvlc {
	[global::Android.Runtime.Register ("org/videolan/libvlc/Dialog", DoNotGenerateAcw=true)]
	internal class DialogInvoker : global::Org.Videolan.Libvlc.Dialog {
		public DialogInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}
		protected override global::System.Type ThresholdType {
			get { return typeof (DialogInvoker); }
		}
	}
}
