using System;
using Android.Runtime;

namespace Com.Tuya.Sdk.Hardware.Service
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.hardware.service']/interface[@name='PackageCallback']"
	[Register ("com/tuya/sdk/hardware/service/PackageCallback", "", "Com.Tuya.Sdk.Hardware.Service.IPackageCallbackInvoker")]
	public partial interface IPackageCallback : IJavaObject, IDisposable {
		
		[Register ("getGWBean", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", "GetGetGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler:Com.Tuya.Sdk.Hardware.Service.IPackageCallbackInvoker, ZalsaTor.Droid.Tuya")]
		void GetGWBean (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0);

	}
}
