/*
 * Binds the hardware service's Java API to .NET, and each member's Register attribute names the
 * Java method, its JNI signature and the Invoker handler that carries the call. HgwBean values are
 * added through AddHgw, listed by QueryDev, looked up by GetDevId and removed by DeleteDev or
 * RemoveHgwFromMonitorService by a string argument. Control sends a byte payload and takes an
 * ITransferResultCallback for its outcome. The service is started and stopped with an Android
 * Context, and five listener types are attached through register methods, four of which have a
 * matching unregister method.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Tuya.Sdk.Hardware.Api
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITuyaHardwareService']"
	[Register ("com/tuya/sdk/hardware/api/ITuyaHardwareService", "", "Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker")]
	public partial interface ITuyaHardwareService : IJavaObject, IDisposable {
		
		/// <summary>
		/// Both AddHgw overloads bind to the same Java method, addHgw, and JNI tells them apart by
		/// signature; this one takes only the HgwBean.
		/// </summary>
		[Register ("addHgw", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", "GetAddHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void AddHgw (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0);

		/// <summary>
		/// The signature ends in Ljava/lang/String;)V, so this overload passes one extra Java
		/// string after the HgwBean.
		/// </summary>
		[Register ("addHgw", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;Ljava/lang/String;)V", "GetAddHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void AddHgw (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0, string p1);

		/// <summary>
		/// The signature reads as a string (Ljava/lang/String;), an int (I), a byte array ([B) and
		/// the callback, with no return value (V); because the method returns void, the outcome is
		/// left to p3's OnSuccess and OnError.
		/// </summary>
		[Register ("control", "(Ljava/lang/String;I[BLcom/tuya/sdk/hardware/api/ITransferResultCallback;)V", "GetControl_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void Control (string p0, int p1, byte[] p2, global::Com.Tuya.Sdk.Hardware.Api.ITransferResultCallback p3);

		[Register ("deleteDev", "(Ljava/lang/String;)V", "GetDeleteDev_Ljava_lang_String_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void DeleteDev (string p0);

		/// <summary>
		/// Despite the name, the signature shows that this takes a string and returns an HgwBean,
		/// not an id; what comes back when nothing matches is decided on the Java side.
		/// </summary>
		[Register ("getDevId", "(Ljava/lang/String;)Lcom/tuya/smart/android/hardware/bean/HgwBean;", "GetGetDevId_Ljava_lang_String_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean GetDevId (string p0);

		/// <summary>
		/// JustStopService, StartService and StopService each take an Android Context, which
		/// appears as Landroid/content/Context; in their signatures.
		/// </summary>
		[Register ("justStopService", "(Landroid/content/Context;)V", "GetJustStopService_Landroid_content_Context_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void JustStopService (global::Android.Content.Context p0);

		/// <summary>
		/// The Java return type, java.util.List, is surfaced in .NET as an IList of HgwBean values.
		/// </summary>
		[Register ("queryDev", "()Ljava/util/List;", "GetQueryDevHandler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		IList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> QueryDev ();

		[Register ("registerDevConfigListener", "(Lcom/tuya/sdk/hardware/api/IDevConfigResultListener;)V", "GetRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void RegisterDevConfigListener (global::Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener p0);

		[Register ("registerDevFindListener", "(Lcom/tuya/sdk/hardware/api/IDevFindListener;)V", "GetRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void RegisterDevFindListener (global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener p0);

		[Register ("registerDevResponseListener", "(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V", "GetRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void RegisterDevResponseListener (global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener p0);

		/// <summary>
		/// The hardware log listener has a register method but no unregister method in this
		/// interface, unlike the other four listener types.
		/// </summary>
		[Register ("registerHardwareLogListener", "(Lcom/tuya/sdk/hardware/api/IHardwareLogListener;)V", "GetRegisterHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void RegisterHardwareLogListener (global::Com.Tuya.Sdk.Hardware.Api.IHardwareLogListener p0);

		/// <summary>
		/// The Java method name has the TCP prefix while the listener type is
		/// IServiceStatusListener; it pairs with UnRegisterTCPServiceStatusListener below.
		/// </summary>
		[Register ("registerTCPServiceStatusListener", "(Lcom/tuya/sdk/hardware/api/IServiceStatusListener;)V", "GetRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void RegisterTCPServiceStatusListener (global::Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener p0);

		/// <summary>
		/// This takes a single string rather than a whole HgwBean as AddHgw does, and the string is
		/// passed through to the Java method.
		/// </summary>
		[Register ("removeHgwFromMonitorService", "(Ljava/lang/String;)V", "GetRemoveHgwFromMonitorService_Ljava_lang_String_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void RemoveHgwFromMonitorService (string p0);

		[Register ("startService", "(Landroid/content/Context;)V", "GetStartService_Landroid_content_Context_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void StartService (global::Android.Content.Context p0);

		[Register ("stopService", "(Landroid/content/Context;)V", "GetStopService_Landroid_content_Context_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void StopService (global::Android.Content.Context p0);

		/// <summary>
		/// Each unregister method takes the same listener type as its register counterpart, so the
		/// caller passes the listener type it registered.
		/// </summary>
		[Register ("unRegisterDevConfigListener", "(Lcom/tuya/sdk/hardware/api/IDevConfigResultListener;)V", "GetUnRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void UnRegisterDevConfigListener (global::Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener p0);

		[Register ("unRegisterDevFindListener", "(Lcom/tuya/sdk/hardware/api/IDevFindListener;)V", "GetUnRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void UnRegisterDevFindListener (global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener p0);

		[Register ("unRegisterDevResponseListener", "(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V", "GetUnRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void UnRegisterDevResponseListener (global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener p0);

		[Register ("unRegisterTCPServiceStatusListener", "(Lcom/tuya/sdk/hardware/api/IServiceStatusListener;)V", "GetUnRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_Handler:Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareServiceInvoker, ZalsaTor.Droid.Tuya")]
		void UnRegisterTCPServiceStatusListener (global::Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener p0);

	}
}
