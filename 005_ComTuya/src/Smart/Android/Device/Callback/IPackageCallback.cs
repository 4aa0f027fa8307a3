/*
 * Binds the Java interface PackageCallback as IPackageCallback with two callbacks, one that
 * receives an int and a string and one that receives an HgwBean.
 */
using System;
using Android.Runtime;

namespace Com.Tuya.Smart.Android.Device.Callback
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.android.device.callback']/interface[@name='PackageCallback']"
	[Register ("com/tuya/smart/android/device/callback/PackageCallback", "", "Com.Tuya.Smart.Android.Device.Callback.IPackageCallbackInvoker")]
	public partial interface IPackageCallback : IJavaObject, IDisposable {
		
		[Register ("OnSmartConfigResultCallback", "(ILjava/lang/String;)V", "GetOnSmartConfigResultCallback_ILjava_lang_String_Handler:Com.Tuya.Smart.Android.Device.Callback.IPackageCallbackInvoker, ZalsaTor.Droid.Tuya")]
		void OnSmartConfigResultCallback (int p0, string p1);

		/// <summary>
		/// Although it is named GetGWBean, this is a void callback that receives an HgwBean, per
		/// (Lcom/tuya/smart/android/hardware/bean/HgwBean;)V, and it hands nothing back to the Java
		/// caller.
		/// </summary>
		[Register ("getGWBean", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", "GetGetGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler:Com.Tuya.Smart.Android.Device.Callback.IPackageCallbackInvoker, ZalsaTor.Droid.Tuya")]
		void GetGWBean (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0);

	}
}
