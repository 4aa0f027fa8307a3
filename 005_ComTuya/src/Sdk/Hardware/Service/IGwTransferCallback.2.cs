using System;
using Android.Runtime;

namespace Com.Tuya.Sdk.Hardware.Service
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.hardware.service']/interface[@name='IGwTransferCallback']"
	[Register ("com/tuya/sdk/hardware/service/IGwTransferCallback", "", "Com.Tuya.Sdk.Hardware.Service.IGwTransferCallbackInvoker")]
	public partial interface IGwTransferCallback : IJavaObject, IDisposable {
		
		[Register ("onGwOnlineChanged", "(Ljava/lang/String;Z)V", "GetOnGwOnlineChanged_Ljava_lang_String_ZHandler:Com.Tuya.Sdk.Hardware.Service.IGwTransferCallbackInvoker, ZalsaTor.Droid.Tuya")]
		void OnGwOnlineChanged (string p0, bool p1);

		[Register ("onResult", "(Lcom/tuya/sdk/hardware/bean/HResponse;)V", "GetOnResult_Lcom_tuya_sdk_hardware_bean_HResponse_Handler:Com.Tuya.Sdk.Hardware.Service.IGwTransferCallbackInvoker, ZalsaTor.Droid.Tuya")]
		void OnResult (global::Com.Tuya.Sdk.Hardware.Bean.HResponse p0);

	}
}
