/*
 * Managed peer of a BLE scan record handed to the BLE config parameters.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api.bean']/class[@name='BLEScanBean']"
	[global::Android.Runtime.Register ("com/tuya/smart/sdk/config/ble/api/bean/BLEScanBean", DoNotGenerateAcw=true)]
	public class BLEScanBean : global::Java.Lang.Object {
		/// <summary>
		/// Names the Java class this peer binds to; the member lookups of BLEScanBean and the two
		/// threshold properties below take their values from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/sdk/config/ble/api/bean/BLEScanBean", typeof (BLEScanBean));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The only constructor: the runtime uses it to wrap a Java object that already exists, and
		/// transfer says how the handle reference is owned.
		/// </summary>
		protected BLEScanBean (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
