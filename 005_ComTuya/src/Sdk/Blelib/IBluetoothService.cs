using Android.Runtime;
using Java.Interop;
using Android.OS;

namespace Com.Tuya.Sdk.Blelib {
    partial interface IBluetoothService {}

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothService']"
    [Register ("com/tuya/sdk/blelib/IBluetoothService", "", "Com.Tuya.Sdk.Blelib.IBluetoothServiceInvoker")]
    public partial interface IBluetoothService : Android.OS.IInterface {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothService']/method[@name='callBluetoothApi' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='android.os.Bundle'] and parameter[3][@type='com.tuya.sdk.blelib.IResponse']]"
        [Register ("callBluetoothApi", "(ILandroid/os/Bundle;Lcom/tuya/sdk/blelib/IResponse;)V", "GetCallBluetoothApi_ILandroid_os_Bundle_Lcom_tuya_sdk_blelib_IResponse_Handler:Com.Tuya.Sdk.Blelib.IBluetoothServiceInvoker, ZalsaTor.Droid.Tuya")]
        void CallBluetoothApi (int p0, Android.OS.Bundle p1, Com.Tuya.Sdk.Blelib.IResponse p2);
    }
}
