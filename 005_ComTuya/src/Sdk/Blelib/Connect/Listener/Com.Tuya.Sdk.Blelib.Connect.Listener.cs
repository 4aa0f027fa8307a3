/*
 * Listeners for the Bluetooth adapter state and for the connect status of one device.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Connect.Listener {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.listener']/class[@name='BleConnectStatusListener']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/listener/BleConnectStatusListener", DoNotGenerateAcw=true)]
	public abstract class BleConnectStatusListener : global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothClientListener {
		/// <summary>
		/// Member table for BleConnectStatusListener; the class adds no methods and inherits
		/// OnInvoke and OnSyncInvoke from AbsBluetoothListener through BluetoothClientListener.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/connect/listener/BleConnectStatusListener", typeof (BleConnectStatusListener));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		/// <summary>
		/// ThresholdType is this managed type; a C# subclass of the listener has a different type,
		/// which is how the runtime tells the two apart.
		/// </summary>
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java listener; transfer says whether this peer takes over the handle.
		/// </summary>
		protected BleConnectStatusListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.listener']/class[@name='BluetoothStateListener']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/listener/BluetoothStateListener", DoNotGenerateAcw=true)]
	public abstract class BluetoothStateListener : global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothClientListener {
		/// <summary>
		/// Same shape for BluetoothStateListener: its own class table, the same base and the same
		/// inherited invoke methods, so the two differ only in the Java class they bind.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/connect/listener/BluetoothStateListener", typeof (BluetoothStateListener));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Protected, like every constructor in this namespace, so C# obtains these only by
		/// subclassing or from Java.
		/// </summary>
		protected BluetoothStateListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
