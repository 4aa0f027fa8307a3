/*
 * Binds the Java interface LanHandShakeCallback under the .NET name ILanHandShakeCallback, with
 * one success callback and one error callback that implementers supply.
 */
using System;
using Android.Runtime;

namespace Com.Tuya.Smart.Android.Device.Callback
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.android.device.callback']/interface[@name='LanHandShakeCallback']"
	[Register ("com/tuya/smart/android/device/callback/LanHandShakeCallback", "", "Com.Tuya.Smart.Android.Device.Callback.ILanHandShakeCallbackInvoker")]
	public partial interface ILanHandShakeCallback : IJavaObject, IDisposable {
		
		/// <summary>
		/// The error callback carries a string, an int and a string, per
		/// (Ljava/lang/String;ILjava/lang/String;)V, while OnSuccess below carries a single string.
		/// </summary>
		[Register ("onError", "(Ljava/lang/String;ILjava/lang/String;)V", "GetOnError_Ljava_lang_String_ILjava_lang_String_Handler:Com.Tuya.Smart.Android.Device.Callback.ILanHandShakeCallbackInvoker, ZalsaTor.Droid.Tuya")]
		void OnError (string p0, int p1, string p2);

		[Register ("onSuccess", "(Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Handler:Com.Tuya.Smart.Android.Device.Callback.ILanHandShakeCallbackInvoker, ZalsaTor.Droid.Tuya")]
		void OnSuccess (string p0);

	}
}
