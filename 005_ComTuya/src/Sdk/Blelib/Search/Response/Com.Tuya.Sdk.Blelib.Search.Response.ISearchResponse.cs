using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Search.Response {
	/// <java-name>
	/// com/tuya/sdk/blelib/search/response/SearchResponse
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/search/response/SearchResponse", "", "Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponseInvoker")]
	public partial interface ISearchResponse : global::Android.Runtime.IJavaObject {

		/// <java-name>
		/// onDeviceFounded
		/// </java-name>
		[Register ("onDeviceFounded", "(Lcom/tuya/sdk/blelib/search/SearchResult;)V", "GetOnDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_Handler:Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnDeviceFounded (global::Com.Tuya.Sdk.Blelib.Search.SearchResult p0);

		/// <java-name>
		/// onSearchCanceled
		/// </java-name>
		[Register ("onSearchCanceled", "()V", "GetOnSearchCanceledHandler:Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnSearchCanceled ();

		/// <java-name>
		/// onSearchStarted
		/// </java-name>
		[Register ("onSearchStarted", "()V", "GetOnSearchStartedHandler:Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnSearchStarted ();

		/// <java-name>
		/// onSearchStopped
		/// </java-name>
		[Register ("onSearchStopped", "()V", "GetOnSearchStoppedHandler:Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnSearchStopped ();
	}
}
