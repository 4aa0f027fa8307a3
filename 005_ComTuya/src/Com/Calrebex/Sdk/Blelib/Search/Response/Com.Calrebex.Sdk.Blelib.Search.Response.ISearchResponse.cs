/*
 * Callback interface of a device search (com.calrebex build).
 */
using Android.Runtime;

namespace Com.Calrebex.Sdk.Blelib.Search.Response {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrebex.sdk.blelib.search.response']/interface[@name='SearchResponse']"
	[global::Android.Runtime.Register ("com/calrebex/sdk/blelib/search/response/SearchResponse", "", "Com.Calrebex.Sdk.Blelib.Search.Response.ISearchResponseInvoker")]
	public partial interface ISearchResponse : global::Android.Runtime.IJavaObject {
	}
}
