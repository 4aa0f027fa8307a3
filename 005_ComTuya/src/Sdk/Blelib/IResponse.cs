using Android.Runtime;
using Java.Interop;
using Android.OS;

namespace Com.Tuya.Sdk.Blelib {
    partial interface IResponse {}

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IResponse']"
    [Register ("com/tuya/sdk/blelib/IResponse", "", "Com.Tuya.Sdk.Blelib.IResponseInvoker")]
    public partial interface IResponse : Android.OS.IInterface {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IResponse']/method[@name='onResponse' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.os.Bundle']]"
        [Register ("onResponse", "(ILandroid/os/Bundle;)V", "GetOnResponse_ILandroid_os_Bundle_Handler:Com.Tuya.Sdk.Blelib.IResponseInvoker, ZalsaTor.Droid.Tuya")]
        void OnResponse (int p0, Android.OS.Bundle p1);
    }
}
