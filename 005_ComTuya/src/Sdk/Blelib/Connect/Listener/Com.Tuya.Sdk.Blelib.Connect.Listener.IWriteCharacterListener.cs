using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect.Listener {
	/// <summary>
	/// <para>Interface writhing character data use for callbacks invoked.</para>
	/// </summary>
	/// <java-name>
	/// com/tuya/sdk/blelib/connect/listener/WriteCharacterListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/listener/WriteCharacterListener", "", "Com.Tuya.Sdk.Blelib.Connect.Listener.IWriteCharacterListenerInvoker")]
	public partial interface IWriteCharacterListener : global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener {

		/// <summary>
		/// <para>Callback indicating the result of a characteristic write operation.</para>
		/// </summary>
		/// <java-name>
		/// onCharacteristicWrite
		/// </java-name>
		[Register ("onCharacteristicWrite", "(Landroid/bluetooth/BluetoothGattCharacteristic;I[B)V", "GetOnCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayBHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IWriteCharacterListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnCharacteristicWrite (global::Android.Bluetooth.BluetoothGattCharacteristic p0, int p1, byte[] p2);
	}
}
