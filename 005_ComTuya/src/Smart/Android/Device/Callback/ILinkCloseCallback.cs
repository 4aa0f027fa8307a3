/*
 * Binds the Java interface LinkCloseCallback as ILinkCloseCallback; its single method keeps the
 * Java name OnLinkCloseCallback, starting with an uppercase letter, and receives a string and an
 * int, per (Ljava/lang/String;I)V.
 */
using System;
using Android.Runtime;

namespace Com.Tuya.Smart.Android.Device.Callback
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.android.device.callback']/interface[@name='LinkCloseCallback']"
	[Register ("com/tuya/smart/android/device/callback/LinkCloseCallback", "", "Com.Tuya.Smart.Android.Device.Callback.ILinkCloseCallbackInvoker")]
	public partial interface ILinkCloseCallback : IJavaObject, IDisposable {
		
		[Register ("OnLinkCloseCallback", "(Ljava/lang/String;I)V", "GetOnLinkCloseCallback_Ljava_lang_String_IHandler:Com.Tuya.Smart.Android.Device.Callback.ILinkCloseCallbackInvoker, ZalsaTor.Droid.Tuya")]
		void OnLinkCloseCallback (string p0, int p1);

	}
}
