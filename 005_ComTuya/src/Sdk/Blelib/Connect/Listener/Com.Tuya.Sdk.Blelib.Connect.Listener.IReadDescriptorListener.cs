using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect.Listener {
	/// <summary>
	/// <para>Interface reading descriptor information use for callbacks invoked.</para>
	/// </summary>
	/// <java-name>
	/// com/tuya/sdk/blelib/connect/listener/ReadDescriptorListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/listener/ReadDescriptorListener", "", "Com.Tuya.Sdk.Blelib.Connect.Listener.IReadDescriptorListenerInvoker")]
	public partial interface IReadDescriptorListener : global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener {

		/// <summary>
		/// <para>Callback indicating the result of a descriptor read operation.</para>
		/// </summary>
		/// <java-name>
		/// onDescriptorRead
		/// </java-name>
		[Register ("onDescriptorRead", "(Landroid/bluetooth/BluetoothGattDescriptor;I[B)V", "GetOnDescriptorRead_Landroid_bluetooth_BluetoothGattDescriptor_IarrayBHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IReadDescriptorListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnDescriptorRead (global::Android.Bluetooth.BluetoothGattDescriptor p0, int p1, byte[] p2);
	}
}
