using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect.Response {
	/// <summary>
	/// <para>Interface definition for callbacks invoked request.</para>
	/// </summary>
	/// <java-name>
	/// com/tuya/sdk/blelib/connect/response/BleResponse
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/response/BleResponse", "", "Com.Tuya.Sdk.Blelib.Connect.Response.IBleResponseInvoker")]
	public partial interface IBleResponse : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// <para>On aysnc response</para>
		/// </summary>
		/// <java-name>
		/// onResponse
		/// </java-name>
		[Register ("onResponse", "(I)V", "GetOnResponse_IHandler:Com.Tuya.Sdk.Blelib.Connect.Response.IBleResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnResponse (int p0);
	}
}
