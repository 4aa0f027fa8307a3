using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect.Response {
	/// <java-name>
	/// com/tuya/sdk/blelib/connect/response/BleNotifyResponse
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/response/BleNotifyResponse", "", "Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponseInvoker")]
	public partial interface IBleNotifyResponse : global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleResponse {

		/// <java-name>
		/// onNotify
		/// </java-name>
		[Register ("onNotify", "(Ljava/util/UUID;Ljava/util/UUID;[B)V", "GetOnNotify_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler:Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnNotify (global::Java.Util.UUID p0, global::Java.Util.UUID p1, byte[] p2);
	}
}
