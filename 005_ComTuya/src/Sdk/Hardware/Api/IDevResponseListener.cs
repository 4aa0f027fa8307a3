/*
 * Declares the callbacks the hardware library calls with device results. The Register attribute on
 * the interface binds it to the Java interface at the path shown and names the Invoker type that
 * wraps Java instances. Each method attribute binds one Java callback by its name and JNI
 * signature.
 */
using Android.Runtime;

namespace Com.Tuya.Sdk.Hardware.Api
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='IDevResponseListener']"
	[Register ("com/tuya/sdk/hardware/api/IDevResponseListener", "", "Com.Tuya.Sdk.Hardware.Api.IDevResponseListenerInvoker")]
	public partial interface IDevResponseListener : IJavaObject {
		
		[Register ("onDevResponse", "(Lcom/tuya/sdk/hardware/bean/HResponse;)V", "GetOnDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_Handler:Com.Tuya.Sdk.Hardware.Api.IDevResponseListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnDevResponse (global::Com.Tuya.Sdk.Hardware.Bean.HResponse p0);

		/// <summary>
		/// The JNI signature ends in Z)V, so the second argument arrives as a Java boolean after
		/// the HgwBean, and the callback returns nothing.
		/// </summary>
		[Register ("onDevUpdate", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;Z)V", "GetOnDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_ZHandler:Com.Tuya.Sdk.Hardware.Api.IDevResponseListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnDevUpdate (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0, bool p1);

	}
}
