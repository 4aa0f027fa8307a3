/*
 * Managed peer of the GATT profile (services and characteristics) found on a BLE device.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.model']/class[@name='BleGattProfile']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/model/BleGattProfile", DoNotGenerateAcw=true)]
	public class BleGattProfile : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/model/BleGattProfile", typeof (BleGattProfile));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected BleGattProfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
