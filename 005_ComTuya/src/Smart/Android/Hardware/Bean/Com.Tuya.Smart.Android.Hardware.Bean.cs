/*
 * Managed peers of the gateway beans the hardware API passes around: a LAN gateway (HgwBean) and a
 * protocol frame (TuyaFrame). The binding only hands them between Java calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Hardware.Bean {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.hardware.bean']/class[@name='HgwBean']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/hardware/bean/HgwBean", DoNotGenerateAcw=true)]
	public class HgwBean : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/android/hardware/bean/HgwBean", typeof (HgwBean));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected HgwBean (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.hardware.bean']/class[@name='TuyaFrame']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/hardware/bean/TuyaFrame", DoNotGenerateAcw=true)]
	public class TuyaFrame : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/android/hardware/bean/TuyaFrame", typeof (TuyaFrame));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected TuyaFrame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
