using System;
using Android.Runtime;

namespace Com.Tuya.Smart.Android.Device.Callback
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.android.device.callback']/interface[@name='ReadResponseDataCallback']"
	[Register ("com/tuya/smart/android/device/callback/ReadResponseDataCallback", "", "Com.Tuya.Smart.Android.Device.Callback.IReadResponseDataCallbackInvoker")]
	public partial interface IReadResponseDataCallback : IJavaObject, IDisposable {
		
		[Register ("OnResponseDataCallback", "(Ljava/lang/String;Lcom/tuya/smart/android/hardware/bean/TuyaFrame;)V", "GetOnResponseDataCallback_Ljava_lang_String_Lcom_tuya_smart_android_hardware_bean_TuyaFrame_Handler:Com.Tuya.Smart.Android.Device.Callback.IReadResponseDataCallbackInvoker, ZalsaTor.Droid.Tuya")]
		void OnResponseDataCallback (string p0, global::Com.Tuya.Smart.Android.Hardware.Bean.TuyaFrame p1);

		/// <summary>
		/// The argument layout of a string, an int and a string matches
		/// ILanHandShakeCallback.OnError, per (Ljava/lang/String;ILjava/lang/String;)V.
		/// </summary>
		[Register ("OnResponseExceptionCallback", "(Ljava/lang/String;ILjava/lang/String;)V", "GetOnResponseExceptionCallback_Ljava_lang_String_ILjava_lang_String_Handler:Com.Tuya.Smart.Android.Device.Callback.IReadResponseDataCallbackInvoker, ZalsaTor.Droid.Tuya")]
		void OnResponseExceptionCallback (string p0, int p1, string p2);

	}
}
