/*
 * Callback interfaces through which the BLE client (com.calrebex build) reports request outcomes.
 */
using Android.Runtime;

namespace Com.Calrebex.Sdk.Blelib.Connect.Response {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrebex.sdk.blelib.connect.response']/interface[@name='BleConnectResponse']"
	[global::Android.Runtime.Register ("com/calrebex/sdk/blelib/connect/response/BleConnectResponse", "", "Com.Calrebex.Sdk.Blelib.Connect.Response.IBleConnectResponseInvoker")]
	public partial interface IBleConnectResponse : global::Android.Runtime.IJavaObject {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrebex.sdk.blelib.connect.response']/interface[@name='BleMtuResponse']"
	[global::Android.Runtime.Register ("com/calrebex/sdk/blelib/connect/response/BleMtuResponse", "", "Com.Calrebex.Sdk.Blelib.Connect.Response.IBleMtuResponseInvoker")]
	public partial interface IBleMtuResponse : global::Android.Runtime.IJavaObject {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrebex.sdk.blelib.connect.response']/interface[@name='BleNotifyResponse']"
	[global::Android.Runtime.Register ("com/calrebex/sdk/blelib/connect/response/BleNotifyResponse", "", "Com.Calrebex.Sdk.Blelib.Connect.Response.IBleNotifyResponseInvoker")]
	public partial interface IBleNotifyResponse : global::Android.Runtime.IJavaObject {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrebex.sdk.blelib.connect.response']/interface[@name='BleReadResponse']"
	[global::Android.Runtime.Register ("com/calrebex/sdk/blelib/connect/response/BleReadResponse", "", "Com.Calrebex.Sdk.Blelib.Connect.Response.IBleReadResponseInvoker")]
	public partial interface IBleReadResponse : global::Android.Runtime.IJavaObject {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrebex.sdk.blelib.connect.response']/interface[@name='BleReadRssiResponse']"
	[global::Android.Runtime.Register ("com/calrebex/sdk/blelib/connect/response/BleReadRssiResponse", "", "Com.Calrebex.Sdk.Blelib.Connect.Response.IBleReadRssiResponseInvoker")]
	public partial interface IBleReadRssiResponse : global::Android.Runtime.IJavaObject {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrebex.sdk.blelib.connect.response']/interface[@name='BleUnnotifyResponse']"
	[global::Android.Runtime.Register ("com/calrebex/sdk/blelib/connect/response/BleUnnotifyResponse", "", "Com.Calrebex.Sdk.Blelib.Connect.Response.IBleUnnotifyResponseInvoker")]
	public partial interface IBleUnnotifyResponse : global::Android.Runtime.IJavaObject {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrebex.sdk.blelib.connect.response']/interface[@name='BleWriteResponse']"
	[global::Android.Runtime.Register ("com/calrebex/sdk/blelib/connect/response/BleWriteResponse", "", "Com.Calrebex.Sdk.Blelib.Connect.Response.IBleWriteResponseInvoker")]
	public partial interface IBleWriteResponse : global::Android.Runtime.IJavaObject {
	}
}
