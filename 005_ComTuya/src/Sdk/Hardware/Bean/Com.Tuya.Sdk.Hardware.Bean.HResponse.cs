/*
 * Managed peer of the response a gateway sends back to a transfer request.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Hardware.Bean {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.hardware.bean']/class[@name='HResponse']"
	[global::Android.Runtime.Register ("com/tuya/sdk/hardware/bean/HResponse", DoNotGenerateAcw=true)]
	public class HResponse : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/hardware/bean/HResponse", typeof (HResponse));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected HResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
