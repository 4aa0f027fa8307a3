using System;
using Android.Runtime;

namespace Com.Tuya.Sdk.Hardware.Service
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.hardware.service']/interface[@name='IBroadcastMonitor']"
	[Register ("com/tuya/sdk/hardware/service/IBroadcastMonitor", "", "Com.Tuya.Sdk.Hardware.Service.IBroadcastMonitorInvoker")]
	public partial interface IBroadcastMonitor : IJavaObject, IDisposable {
		
		[Register ("dataReceived", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", "GetDataReceived_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler:Com.Tuya.Sdk.Hardware.Service.IBroadcastMonitorInvoker, ZalsaTor.Droid.Tuya")]
		void DataReceived (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0);

	}
}
