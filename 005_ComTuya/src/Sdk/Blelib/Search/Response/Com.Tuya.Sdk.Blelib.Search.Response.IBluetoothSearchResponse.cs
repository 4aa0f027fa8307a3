using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Search.Response {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.search.response']/interface[@name='BluetoothSearchResponse']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/search/response/BluetoothSearchResponse", "", "Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponseInvoker")]
	public partial interface IBluetoothSearchResponse : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search.response']/interface[@name='BluetoothSearchResponse']/method[@name='onDeviceFounded' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.search.SearchResult']]"
		[Register ("onDeviceFounded", "(Lcom/tuya/sdk/blelib/search/SearchResult;)V", "GetOnDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_Handler:Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnDeviceFounded (global::Com.Tuya.Sdk.Blelib.Search.SearchResult p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search.response']/interface[@name='BluetoothSearchResponse']/method[@name='onSearchCanceled' and count(parameter)=0]"
		[Register ("onSearchCanceled", "()V", "GetOnSearchCanceledHandler:Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnSearchCanceled ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search.response']/interface[@name='BluetoothSearchResponse']/method[@name='onSearchStarted' and count(parameter)=0]"
		[Register ("onSearchStarted", "()V", "GetOnSearchStartedHandler:Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnSearchStarted ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search.response']/interface[@name='BluetoothSearchResponse']/method[@name='onSearchStopped' and count(parameter)=0]"
		[Register ("onSearchStopped", "()V", "GetOnSearchStoppedHandler:Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnSearchStopped ();
	}
}
