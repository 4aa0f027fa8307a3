using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect.Request {
	/// <summary>
	/// <para>request action .</para>
	/// </summary>
	/// <java-name>
	/// com/tuya/sdk/blelib/connect/request/IBleRequest
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/request/IBleRequest", "", "Com.Tuya.Sdk.Blelib.Connect.Request.IBleRequestInvoker")]
	public partial interface IBleRequest : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// <para>cancel request action.</para>
		/// </summary>
		/// <java-name>
		/// cancel
		/// </java-name>
		[Register ("cancel", "()V", "GetCancelHandler:Com.Tuya.Sdk.Blelib.Connect.Request.IBleRequestInvoker, ZalsaTor.Droid.Tuya")]
		void Cancel ();

		/// <summary>
		/// <para>process request action.</para>
		/// </summary>
		/// <java-name>
		/// process
		/// </java-name>
		[Register ("process", "(Lcom/tuya/sdk/blelib/connect/IBleConnectDispatcher;)V", "GetProcess_Lcom_tuya_sdk_blelib_connect_IBleConnectDispatcher_Handler:Com.Tuya.Sdk.Blelib.Connect.Request.IBleRequestInvoker, ZalsaTor.Droid.Tuya")]
		void Process (global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectDispatcher p0);
	}
}
