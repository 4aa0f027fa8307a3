/*
 * Managed peer of the options a BLE connect request carries.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Connect.Options {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.options']/class[@name='BleConnectOptions']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/options/BleConnectOptions", DoNotGenerateAcw=true)]
	public class BleConnectOptions : global::Java.Lang.Object {
		/// <summary>
		/// Member table keyed on com/tuya/sdk/blelib/connect/options/BleConnectOptions; the C#
		/// namespace keeps this peer apart from the com.calrebex class of the same name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/connect/options/BleConnectOptions", typeof (BleConnectOptions));

		/// <summary>
		/// Overrides the base table so lookups on this object use this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps a Java object given by handle; transfer says whether the handle is taken over.
		/// </summary>
		protected BleConnectOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
