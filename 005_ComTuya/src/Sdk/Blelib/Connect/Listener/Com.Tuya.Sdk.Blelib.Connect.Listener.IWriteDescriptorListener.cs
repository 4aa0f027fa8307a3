using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect.Listener {
	/// <summary>
	/// <para>Interface writhing descriptor information use for callbacks invoked.</para>
	/// </summary>
	/// <java-name>
	/// com/tuya/sdk/blelib/connect/listener/WriteDescriptorListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/listener/WriteDescriptorListener", "", "Com.Tuya.Sdk.Blelib.Connect.Listener.IWriteDescriptorListenerInvoker")]
	public partial interface IWriteDescriptorListener : global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener {

		/// <summary>
		/// <para>Callback indicating the result of descriptor write operation.</para>
		/// </summary>
		/// <java-name>
		/// onDescriptorWrite
		/// </java-name>
		[Register ("onDescriptorWrite", "(Landroid/bluetooth/BluetoothGattDescriptor;I)V", "GetOnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_IHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IWriteDescriptorListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnDescriptorWrite (global::Android.Bluetooth.BluetoothGattDescriptor p0, int p1);
	}
}
