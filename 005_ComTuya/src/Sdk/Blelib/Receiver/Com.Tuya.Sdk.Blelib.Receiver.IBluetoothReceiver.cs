using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Receiver {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.receiver']/interface[@name='IBluetoothReceiver']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/receiver/IBluetoothReceiver", "", "Com.Tuya.Sdk.Blelib.Receiver.IBluetoothReceiverInvoker")]
	public partial interface IBluetoothReceiver : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.receiver']/interface[@name='IBluetoothReceiver']/method[@name='register' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.receiver.listener.BluetoothReceiverListener']]"
		[Register ("register", "(Lcom/tuya/sdk/blelib/receiver/listener/BluetoothReceiverListener;)V", "GetRegister_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothReceiverListener_Handler:Com.Tuya.Sdk.Blelib.Receiver.IBluetoothReceiverInvoker, ZalsaTor.Droid.Tuya")]
		void Register (global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothReceiverListener p0);
	}
}
