using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect.Listener {
	/// <java-name>
	/// com/tuya/sdk/blelib/connect/listener/IBluetoothGattResponse
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/listener/IBluetoothGattResponse", "", "Com.Tuya.Sdk.Blelib.Connect.Listener.IBluetoothGattResponseInvoker")]
	public partial interface IBluetoothGattResponse : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// <para>Callback triggered as a result of a remote characteristic notification.</para>
		/// </summary>
		/// <java-name>
		/// onCharacteristicChanged
		/// </java-name>
		[Register ("onCharacteristicChanged", "(Landroid/bluetooth/BluetoothGattCharacteristic;[B)V", "GetOnCharacteristicChanged_Landroid_bluetooth_BluetoothGattCharacteristic_arrayBHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IBluetoothGattResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnCharacteristicChanged (global::Android.Bluetooth.BluetoothGattCharacteristic p0, byte[] p1);

		/// <summary>
		/// <para>Callback reporting the result of a characteristic read operation.</para>
		/// </summary>
		/// <java-name>
		/// onCharacteristicRead
		/// </java-name>
		[Register ("onCharacteristicRead", "(Landroid/bluetooth/BluetoothGattCharacteristic;I[B)V", "GetOnCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayBHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IBluetoothGattResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnCharacteristicRead (global::Android.Bluetooth.BluetoothGattCharacteristic p0, int p1, byte[] p2);

		/// <summary>
		/// <para>Callback indicating the result of a characteristic write operation.</para>
		/// </summary>
		/// <java-name>
		/// onCharacteristicWrite
		/// </java-name>
		[Register ("onCharacteristicWrite", "(Landroid/bluetooth/BluetoothGattCharacteristic;I[B)V", "GetOnCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayBHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IBluetoothGattResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnCharacteristicWrite (global::Android.Bluetooth.BluetoothGattCharacteristic p0, int p1, byte[] p2);

		/// <java-name>
		/// onConnectionStateChange
		/// </java-name>
		[Register ("onConnectionStateChange", "(II)V", "GetOnConnectionStateChange_IIHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IBluetoothGattResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnConnectionStateChange (int p0, int p1);

		/// <summary>
		/// <para>Callback reporting the result of a descriptor read operation.</para>
		/// </summary>
		/// <java-name>
		/// onDescriptorRead
		/// </java-name>
		[Register ("onDescriptorRead", "(Landroid/bluetooth/BluetoothGattDescriptor;I[B)V", "GetOnDescriptorRead_Landroid_bluetooth_BluetoothGattDescriptor_IarrayBHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IBluetoothGattResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnDescriptorRead (global::Android.Bluetooth.BluetoothGattDescriptor p0, int p1, byte[] p2);

		/// <summary>
		/// <para>Callback indicating the result of a descriptor write operation.</para>
		/// </summary>
		/// <java-name>
		/// onDescriptorWrite
		/// </java-name>
		[Register ("onDescriptorWrite", "(Landroid/bluetooth/BluetoothGattDescriptor;I)V", "GetOnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_IHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IBluetoothGattResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnDescriptorWrite (global::Android.Bluetooth.BluetoothGattDescriptor p0, int p1);

		/// <summary>
		/// <para>Callback indicating the MTU for a given device connection has changed.</para>
		/// </summary>
		/// <java-name>
		/// onMtuChanged
		/// </java-name>
		[Register ("onMtuChanged", "(II)V", "GetOnMtuChanged_IIHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IBluetoothGattResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnMtuChanged (int p0, int p1);

		/// <summary>
		/// <para>Callback reporting the RSSI for a remote device connection.</para>
		/// </summary>
		/// <java-name>
		/// onReadRemoteRssi
		/// </java-name>
		[Register ("onReadRemoteRssi", "(II)V", "GetOnReadRemoteRssi_IIHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IBluetoothGattResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnReadRemoteRssi (int p0, int p1);

		/// <summary>
		/// <para>Callback invoked when the list of remote services, characteristics and descriptors for the remote device have been updated, ie new services have been discovered.</para>
		/// </summary>
		/// <java-name>
		/// onServicesDiscovered
		/// </java-name>
		[Register ("onServicesDiscovered", "(I)V", "GetOnServicesDiscovered_IHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IBluetoothGattResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnServicesDiscovered (int p0);
	}
}
