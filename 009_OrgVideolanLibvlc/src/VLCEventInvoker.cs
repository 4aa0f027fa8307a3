/*
 * Gives abstract VLCEvent a concrete type that can be built around an existing Java event
 * reference, because the abstract class itself cannot be instantiated.
 */
using System;
using Android.Runtime;

namespace Org.Videolan.Libvlc
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='VLCEvent']"
	[global::Android.Runtime.Register ("org/videolan/libvlc/VLCEvent", DoNotGenerateAcw=true)]
	internal partial class VLCEventInvoker : VLCEvent {
		public VLCEventInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VLCEventInvoker); }
		}
	}
}
