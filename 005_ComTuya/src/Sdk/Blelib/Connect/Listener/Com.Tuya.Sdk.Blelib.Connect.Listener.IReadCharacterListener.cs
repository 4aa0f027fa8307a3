using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect.Listener {
	/// <summary>
	/// <para>Interface reading character data use for callbacks invoked.</para>
	/// </summary>
	/// <java-name>
	/// com/tuya/sdk/blelib/connect/listener/ReadCharacterListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/listener/ReadCharacterListener", "", "Com.Tuya.Sdk.Blelib.Connect.Listener.IReadCharacterListenerInvoker")]
	public partial interface IReadCharacterListener : global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener {

		/// <summary>
		/// <para>Callback reporting the result of a characteristic read operation.</para>
		/// </summary>
		/// <java-name>
		/// onCharacteristicRead
		/// </java-name>
		[Register ("onCharacteristicRead", "(Landroid/bluetooth/BluetoothGattCharacteristic;I[B)V", "GetOnCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayBHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IReadCharacterListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnCharacteristicRead (global::Android.Bluetooth.BluetoothGattCharacteristic p0, int p1, byte[] p2);
	}
}
