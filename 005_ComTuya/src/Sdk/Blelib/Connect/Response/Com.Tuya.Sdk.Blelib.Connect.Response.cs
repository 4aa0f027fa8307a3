/*
 * Callback interfaces through which the BLE client reports the outcome of a request.
 */
using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect.Response {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.response']/interface[@name='BleGeneralResponse']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/response/BleGeneralResponse", "", "Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponseInvoker")]
	public partial interface IBleGeneralResponse : global::Android.Runtime.IJavaObject {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.response']/interface[@name='BleConnectResponse']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/response/BleConnectResponse", "", "Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponseInvoker")]
	public partial interface IBleConnectResponse : global::Android.Runtime.IJavaObject {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.response']/interface[@name='BleMtuResponse']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/response/BleMtuResponse", "", "Com.Tuya.Sdk.Blelib.Connect.Response.IBleMtuResponseInvoker")]
	public partial interface IBleMtuResponse : global::Android.Runtime.IJavaObject {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.response']/interface[@name='BleReadResponse']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/response/BleReadResponse", "", "Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadResponseInvoker")]
	public partial interface IBleReadResponse : global::Android.Runtime.IJavaObject {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.response']/interface[@name='BleReadRssiResponse']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/response/BleReadRssiResponse", "", "Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadRssiResponseInvoker")]
	public partial interface IBleReadRssiResponse : global::Android.Runtime.IJavaObject {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.response']/interface[@name='BleUnnotifyResponse']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/response/BleUnnotifyResponse", "", "Com.Tuya.Sdk.Blelib.Connect.Response.IBleUnnotifyResponseInvoker")]
	public partial interface IBleUnnotifyResponse : global::Android.Runtime.IJavaObject {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.response']/interface[@name='BleWriteResponse']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/response/BleWriteResponse", "", "Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponseInvoker")]
	public partial interface IBleWriteResponse : global::Android.Runtime.IJavaObject {
	}
}
