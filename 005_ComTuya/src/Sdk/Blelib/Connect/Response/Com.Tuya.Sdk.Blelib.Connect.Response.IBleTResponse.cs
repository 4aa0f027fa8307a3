using System;
using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect.Response {

	/// <java-name>
	/// com/tuya/sdk/blelib/connect/response/BleTResponse
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/response/BleTResponse", "", "Com.Tuya.Sdk.Blelib.Connect.Response.IBleTResponseInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public partial interface IBleTResponse : global::Android.Runtime.IJavaObject {

		/// <java-name>
		/// onResponse
		/// </java-name>
		[Register ("onResponse", "(ILjava/lang/Object;)V", "GetOnResponse_ILjava_lang_Object_Handler:Com.Tuya.Sdk.Blelib.Connect.Response.IBleTResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnResponse (int p0, global::Java.Lang.Object p1);
	}
}
