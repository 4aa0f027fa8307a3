/*
 * Declares the managed face of the Java interface
 * com/tuya/smart/android/hardware/IUDPMonitorAidlInterface, which also extends Android's
 * IInterface. Each member's Register attribute ties it to a Java method name and JNI signature,
 * such as "(Ljava/lang/String;)V" for OnConfigResult. It also names a static handler on
 * IUDPMonitorAidlInterfaceInvoker that Java uses to reach managed implementations. When a Java
 * object of this interface enters managed code, it is wrapped by that invoker class.
 * DoNotGenerateAcw=true stops the build from emitting a Java callable wrapper for this interface.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Tuya.Smart.Android.Hardware {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPMonitorAidlInterface']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/hardware/IUDPMonitorAidlInterface", DoNotGenerateAcw=true)]
	public partial interface IUDPMonitorAidlInterface : global::Android.OS.IInterface, IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPMonitorAidlInterface']/method[@name='getAppId' and count(parameter)=0]"
		[Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler:Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		string? AppId {
			// Maps to the Java getter getAppId, so AppId is read-only. It is nullable because the
			// Java String it comes from may be null.
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPMonitorAidlInterface']/method[@name='closeService' and count(parameter)=0]"
		[Register ("closeService", "()V", "GetCloseServiceHandler:Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void CloseService ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPMonitorAidlInterface']/method[@name='onConfigResult' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onConfigResult", "(Ljava/lang/String;)V", "GetOnConfigResult_Ljava_lang_String_Handler:Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void OnConfigResult (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPMonitorAidlInterface']/method[@name='update' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.tuya.smart.android.hardware.bean.HgwBean&gt;']]"
		[Register ("update", "(Ljava/util/List;)V", "GetUpdate_Ljava_util_List_Handler:Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void Update (global::System.Collections.Generic.IList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPMonitorAidlInterface']/method[@name='asBinder' and count(parameter)=0]"
		[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler:Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		global::Android.OS.IBinder? AsBinder ();

	}
}
