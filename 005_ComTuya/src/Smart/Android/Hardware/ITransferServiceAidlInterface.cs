/*
 * Exposes a Java AIDL service interface to .NET so the same contract can be called from either
 * side of the JNI boundary. Each member's Register attribute gives the Java method name, its JNI
 * signature, and the handler getter and type that the Android runtime uses to wire Java calls to a
 * .NET implementation. The handler strings name ITransferServiceAidlInterfaceInvoker in the
 * ZalsaTor.Droid.Tuya assembly, so renaming that type or assembly breaks the lookup. Java
 * getServiceVersion appears as the read-only ServiceVersion property. AsBinder is redeclared with
 * new over IInterface.AsBinder, and OnTransact mirrors the Binder dispatch method of the Stub
 * class.
 */
using System;
using Android.Runtime;

namespace Com.Tuya.Smart.Android.Hardware
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/hardware/ITransferServiceAidlInterface", "", "Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker")]
	public interface ITransferServiceAidlInterface : global::Android.OS.IInterface
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/method[@abstract='true'][@name='addGw' and count(parameter)=2 and parameter[1][@type='com.tuya.smart.android.hardware.bean.HgwBean'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("addGw", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;Ljava/lang/String;)V", "GetAddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_Handler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void AddGw (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/method[@abstract='true'][@name='closeService' and count(parameter)=0]"
		[global::Android.Runtime.Register ("closeService", "()V", "GetCloseServiceHandler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void CloseService ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/method[@abstract='true'][@name='controlByBinary' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[global::Android.Runtime.Register ("controlByBinary", "(Ljava/lang/String;I[B)Z", "GetControlByBinary_Ljava_lang_String_IarrayBHandler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		bool ControlByBinary (string p0, int p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/method[@abstract='true'][@name='deleteGw' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("deleteGw", "(Ljava/lang/String;)V", "GetDeleteGw_Ljava_lang_String_Handler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void DeleteGw (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/method[@abstract='true'][@name='getGw' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getGw", "(Ljava/lang/String;)Lcom/tuya/smart/android/hardware/bean/HgwBean;", "GetGetGw_Ljava_lang_String_Handler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean GetGw (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/method[@abstract='true'][@name='getServiceVersion' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getServiceVersion", "()Ljava/lang/String;", "GetGetServiceVersionHandler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		global::System.String ServiceVersion {
			// Only a getter exists because the Java side has getServiceVersion and no setter. The
			// Register attribute sits on the property, so the Java name and the
			// "()Ljava/lang/String;" signature must stay exact for JNI lookup, even though the
			// .NET name differs from the Java one.
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/method[@abstract='true'][@name='queryGw' and count(parameter)=0]"
		[global::Android.Runtime.Register ("queryGw", "()Ljava/util/List;", "GetQueryGwHandler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		global::System.Collections.Generic.IList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> QueryGw ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/method[@abstract='true'][@name='registerCallback' and count(parameter)=1 and parameter[1][@type='com.tuya.smart.android.hardware.ITransferAidlInterface']]"
		[global::Android.Runtime.Register ("registerCallback", "(Lcom/tuya/smart/android/hardware/ITransferAidlInterface;)V", "GetRegisterCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_Handler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void RegisterCallback (global::Com.Tuya.Smart.Android.Hardware.ITransferAidlInterface p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/method[@abstract='true'][@name='unRegisterCallback' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("unRegisterCallback", "(Ljava/lang/String;)V", "GetUnRegisterCallback_Ljava_lang_String_Handler:Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void UnRegisterCallback (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/class[@abstract='true'][@name='Stub'][@static='true']/method[@abstract='true'][@name='asBinder' and count(parameter)=0]"
		[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		new global::Android.OS.IBinder AsBinder ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/class[@abstract='true'][@name='Stub'][@static='true']/method[@abstract='true'][@name='onTransact' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='android.os.Parcel'] and parameter[3][@type='android.os.Parcel'] and parameter[4][@type='int']]"
		[Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		bool OnTransact (int p0, global::Android.OS.Parcel p1, global::Android.OS.Parcel p2, int p3);

	}
}
