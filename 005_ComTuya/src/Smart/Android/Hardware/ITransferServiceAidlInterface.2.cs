using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Tuya.Smart.Android.Hardware
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='ITransferServiceAidlInterface']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/hardware/ITransferServiceAidlInterface", "", "Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker")]
	public partial interface ITransferServiceAidlInterface : global::Android.OS.IInterface {
		
		[global::Android.Runtime.Register ("addGw", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;Ljava/lang/String;)V", "GetAddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_Handler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void AddGw (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0, string p1);

		[global::Android.Runtime.Register ("closeService", "()V", "GetCloseServiceHandler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void CloseService ();

		[global::Android.Runtime.Register ("controlByBinary", "(Ljava/lang/String;I[B)Z", "GetControlByBinary_Ljava_lang_String_IarrayBHandler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		bool ControlByBinary (string p0, int p1, byte[] p2);

		[global::Android.Runtime.Register ("deleteGw", "(Ljava/lang/String;)V", "GetDeleteGw_Ljava_lang_String_Handler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void DeleteGw (string p0);

		[global::Android.Runtime.Register ("getGw", "(Ljava/lang/String;)Lcom/tuya/smart/android/hardware/bean/HgwBean;", "GetGetGw_Ljava_lang_String_Handler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean GetGw (string p0);

		[global::Android.Runtime.Register ("queryGw", "()Ljava/util/List;", "GetQueryGwHandler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		IList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> QueryGw ();

		[global::Android.Runtime.Register ("registerCallback", "(Lcom/tuya/smart/android/hardware/ITransferAidlInterface;)V", "GetRegisterCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_Handler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void RegisterCallback (global::Com.Tuya.Smart.Android.Hardware.ITransferAidlInterface p0);

		[global::Android.Runtime.Register ("unRegisterCallback", "(Ljava/lang/String;)V", "GetUnRegisterCallback_Ljava_lang_String_Handler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void UnRegisterCallback (string p0);

		string ServiceVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='ITransferServiceAidlInterface']/method[@name='getServiceVersion' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getServiceVersion", "()Ljava/lang/String;", "GetGetServiceVersionHandler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")] get;
			}
	}
}
