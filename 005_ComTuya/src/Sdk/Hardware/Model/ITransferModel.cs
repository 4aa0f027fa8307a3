/*
 * Declares nine Java methods, each of which matches a member of ITuyaHardwareService by Java name
 * and JNI signature; together they cover control, lookup, listing and removal, service start and
 * stop, and two listener registrations. Its Register attributes point at ITransferModelInvoker
 * instead, so Java objects that implement this interface are called through a separate Invoker
 * type.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Tuya.Sdk.Hardware.Model
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/interface[@name='ITransferModel']"
	[Register ("com/tuya/sdk/hardware/model/ITransferModel", "", "Com.Tuya.Sdk.Hardware.Model.ITransferModelInvoker")]
	public partial interface ITransferModel : IJavaObject {
		
		/// <summary>
		/// This has the same signature as ITuyaHardwareService.Control: a string, an int, a byte
		/// array and a result callback, with the outcome left to the callback.
		/// </summary>
		[Register ("control", "(Ljava/lang/String;I[BLcom/tuya/sdk/hardware/api/ITransferResultCallback;)V", "GetControl_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_Handler:Com.Tuya.Sdk.Hardware.Model.ITransferModelInvoker, ZalsaTor.Droid.Tuya")]
		void Control (string p0, int p1, byte[] p2, global::Com.Tuya.Sdk.Hardware.Api.ITransferResultCallback p3);

		[Register ("deleteDev", "(Ljava/lang/String;)V", "GetDeleteDev_Ljava_lang_String_Handler:Com.Tuya.Sdk.Hardware.Model.ITransferModelInvoker, ZalsaTor.Droid.Tuya")]
		void DeleteDev (string p0);

		/// <summary>
		/// As in ITuyaHardwareService.GetDevId, a string argument returns an HgwBean rather than an
		/// id.
		/// </summary>
		[Register ("getDevId", "(Ljava/lang/String;)Lcom/tuya/smart/android/hardware/bean/HgwBean;", "GetGetDevId_Ljava_lang_String_Handler:Com.Tuya.Sdk.Hardware.Model.ITransferModelInvoker, ZalsaTor.Droid.Tuya")]
		global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean GetDevId (string p0);

		/// <summary>
		/// The Java java.util.List of HgwBean comes back as an IList of HgwBean.
		/// </summary>
		[Register ("queryDev", "()Ljava/util/List;", "GetQueryDevHandler:Com.Tuya.Sdk.Hardware.Model.ITransferModelInvoker, ZalsaTor.Droid.Tuya")]
		IList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> QueryDev ();

		[Register ("registerDevResponseListener", "(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V", "GetRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler:Com.Tuya.Sdk.Hardware.Model.ITransferModelInvoker, ZalsaTor.Droid.Tuya")]
		void RegisterDevResponseListener (global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener p0);

		/// <summary>
		/// The log listener has no unregister method here either, while the response listener has
		/// both.
		/// </summary>
		[Register ("registerHardwareLogListener", "(Lcom/tuya/sdk/hardware/api/IHardwareLogListener;)V", "GetRegisterHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_Handler:Com.Tuya.Sdk.Hardware.Model.ITransferModelInvoker, ZalsaTor.Droid.Tuya")]
		void RegisterHardwareLogListener (global::Com.Tuya.Sdk.Hardware.Api.IHardwareLogListener p0);

		/// <summary>
		/// StartService and StopService take an Android Context, and this interface has no
		/// JustStopService counterpart.
		/// </summary>
		[Register ("startService", "(Landroid/content/Context;)V", "GetStartService_Landroid_content_Context_Handler:Com.Tuya.Sdk.Hardware.Model.ITransferModelInvoker, ZalsaTor.Droid.Tuya")]
		void StartService (global::Android.Content.Context p0);

		[Register ("stopService", "(Landroid/content/Context;)V", "GetStopService_Landroid_content_Context_Handler:Com.Tuya.Sdk.Hardware.Model.ITransferModelInvoker, ZalsaTor.Droid.Tuya")]
		void StopService (global::Android.Content.Context p0);

		[Register ("unRegisterDevResponseListener", "(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V", "GetUnRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler:Com.Tuya.Sdk.Hardware.Model.ITransferModelInvoker, ZalsaTor.Droid.Tuya")]
		void UnRegisterDevResponseListener (global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener p0);

	}
}
