using System;
using Android.Runtime;

namespace Com.Tuya.Sdk.Hardware.Api {

	/// <java-name>
	/// com/tuya/sdk/hardware/api/IDevConfigResultListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/hardware/api/IDevConfigResultListener", "", "Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListenerInvoker")]
	public partial interface IDevConfigResultListener : global::Android.Runtime.IJavaObject {

		/// <java-name>
		/// onDevConfigResultCallBack
		/// </java-name>
		[Register ("onDevConfigResultCallBack", "(Ljava/lang/String;)V", "GetOnDevConfigResultCallBack_Ljava_lang_String_Handler:Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnDevConfigResultCallBack (string p0);
	}
}
