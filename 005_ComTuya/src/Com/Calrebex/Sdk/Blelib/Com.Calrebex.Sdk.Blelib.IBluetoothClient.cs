/*
 * The BLE client interface of the com.calrebex build of the BLE library (BluetoothClientImpl).
 */
using Android.Runtime;

namespace Com.Calrebex.Sdk.Blelib {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrebex.sdk.blelib']/interface[@name='IBluetoothClient']"
	[global::Android.Runtime.Register ("com/calrebex/sdk/blelib/IBluetoothClient", "", "Com.Calrebex.Sdk.Blelib.IBluetoothClientInvoker")]
	public partial interface IBluetoothClient : global::Android.Runtime.IJavaObject {
	}
}
