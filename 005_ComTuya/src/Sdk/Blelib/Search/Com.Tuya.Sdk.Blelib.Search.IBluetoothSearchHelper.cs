using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Search {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/interface[@name='IBluetoothSearchHelper']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/search/IBluetoothSearchHelper", "", "Com.Tuya.Sdk.Blelib.Search.IBluetoothSearchHelperInvoker")]
	public partial interface IBluetoothSearchHelper : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/interface[@name='IBluetoothSearchHelper']/method[@name='startSearch' and count(parameter)=2 and parameter[1][@type='com.tuya.sdk.blelib.search.BluetoothSearchRequest'] and parameter[2][@type='com.tuya.sdk.blelib.search.response.BluetoothSearchResponse']]"
		[Register ("startSearch", "(Lcom/tuya/sdk/blelib/search/BluetoothSearchRequest;Lcom/tuya/sdk/blelib/search/response/BluetoothSearchResponse;)V", "GetStartSearch_Lcom_tuya_sdk_blelib_search_BluetoothSearchRequest_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_Handler:Com.Tuya.Sdk.Blelib.Search.IBluetoothSearchHelperInvoker, ZalsaTor.Droid.Tuya")]
		void StartSearch (global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearchRequest p0, global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/interface[@name='IBluetoothSearchHelper']/method[@name='stopSearch' and count(parameter)=0]"
		[Register ("stopSearch", "()V", "GetStopSearchHandler:Com.Tuya.Sdk.Blelib.Search.IBluetoothSearchHelperInvoker, ZalsaTor.Droid.Tuya")]
		void StopSearch ();
	}
}
