using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Connect {
    partial interface IBleConnectDispatcher {}

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectDispatcher']"
    [Register ("com/tuya/sdk/blelib/connect/IBleConnectDispatcher", "", "Com.Tuya.Sdk.Blelib.Connect.IBleConnectDispatcherInvoker")]
    public partial interface IBleConnectDispatcher : IJavaObject {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectDispatcher']/method[@name='onRequestCompleted' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.connect.request.BleRequest']]"
        [Register ("onRequestCompleted", "(Lcom/tuya/sdk/blelib/connect/request/BleRequest;)V", "GetOnRequestCompleted_Lcom_tuya_sdk_blelib_connect_request_BleRequest_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectDispatcherInvoker, ZalsaTor.Droid.Tuya")]
        void OnRequestCompleted (Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest p0);
    }
}
