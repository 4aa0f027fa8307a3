/*
 * Binds a Java interface that extends Android's IInterface, the base type for Binder interfaces,
 * so implementations also provide AsBinder. Its methods take HgwBean values for on and off events,
 * log entries, binary responses and a close request. A read-only AppId property maps to the Java
 * getter getAppId.
 */
using System;
using Android.Runtime;

namespace Com.Tuya.Smart.Android.Hardware
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='ITransferAidlInterface']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/hardware/ITransferAidlInterface", "", "Com.Tuya.Smart.Android.Hardware.ITransferAidlInterfaceInvoker")]
	public partial interface ITransferAidlInterface : global::Android.OS.IInterface {
		
		/// <summary>
		/// This takes no arguments and returns nothing, per ()V.
		/// </summary>
		[global::Android.Runtime.Register ("closeService", "()V", "GetCloseServiceHandler:Com.Tuya.Smart.Android.Hardware.ITransferAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void CloseService ();

		[global::Android.Runtime.Register ("gwOff", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", "GetGwOff_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler:Com.Tuya.Smart.Android.Hardware.ITransferAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void GwOff (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0);

		[global::Android.Runtime.Register ("gwOn", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", "GetGwOn_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler:Com.Tuya.Smart.Android.Hardware.ITransferAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void GwOn (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0);

		/// <summary>
		/// This has the same name and JNI signature as IHardwareLogListener.HardwareLog: an int, a
		/// string and two ints.
		/// </summary>
		[global::Android.Runtime.Register ("hardwareLog", "(ILjava/lang/String;II)V", "GetHardwareLog_ILjava_lang_String_IIHandler:Com.Tuya.Smart.Android.Hardware.ITransferAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void HardwareLog (int p0, string p1, int p2, int p3);

		/// <summary>
		/// The signature (Ljava/lang/String;Ljava/lang/String;III[B)V means two strings, three ints
		/// and a byte array, in that order, with [B marking the byte array.
		/// </summary>
		[global::Android.Runtime.Register ("responseByBinary", "(Ljava/lang/String;Ljava/lang/String;III[B)V", "GetResponseByBinary_Ljava_lang_String_Ljava_lang_String_IIIarrayBHandler:Com.Tuya.Smart.Android.Hardware.ITransferAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void ResponseByBinary (string p0, string p1, int p2, int p3, int p4, byte[] p5);

		/// <summary>
		/// Only a getter is registered, so AppId is read-only from .NET, and it returns a Java
		/// string.
		/// </summary>
		string AppId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='ITransferAidlInterface']/method[@name='getAppId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler:Com.Tuya.Smart.Android.Hardware.ITransferAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")] get;
			}
	}
}
