/*
 * Managed peer of the options of a BLE connect request (com.calrebex build).
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Calrebex.Sdk.Blelib.Connect.Options {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrebex.sdk.blelib.connect.options']/class[@name='BleConnectOptions']"
	[global::Android.Runtime.Register ("com/calrebex/sdk/blelib/connect/options/BleConnectOptions", DoNotGenerateAcw=true)]
	public class BleConnectOptions : global::Java.Lang.Object {
		/// <summary>
		/// JNI member table for the com.calrebex BleConnectOptions Java class; lookups for this
		/// peer resolve there, never against the com.tuya class of the same simple name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrebex/sdk/blelib/connect/options/BleConnectOptions", typeof (BleConnectOptions));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		/// <summary>
		/// Handle of that Java class; with ThresholdType it marks where this binding stops, so a
		/// managed subclass is recognised by its differing type.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java object; transfer tells whether the handle is taken over or
		/// copied.
		/// </summary>
		protected BleConnectOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
