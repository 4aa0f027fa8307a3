/*
 * Declares two Xamarin.Android binding interfaces over Java types that extend
 * Android.OS.IInterface. The Register attribute on each member links it to a Java method by name
 * and JNI signature. It also names a connector handler on an Invoker class in the
 * ZalsaTor.Droid.Tuya assembly. IUDPBroadcastAidlInterface exposes start, stop and close calls,
 * and takes an IUDPMonitorAidlInterface through RegisterCallback. The monitor type receives
 * OnConfigResult strings and Update calls carrying a list of HgwBean, which the binding surfaces
 * as IList. The shown code imposes no call order; any sequencing is left to the Java
 * implementation behind these bindings.
 */
using System;
using Android.Content;

namespace Com.Tuya.Smart.Android.Hardware
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPBroadcastAidlInterface']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/hardware/IUDPBroadcastAidlInterface", "", "Com.Tuya.Smart.Android.Hardware.IUDPBroadcastAidlInterfaceInvoker")]
	public interface IUDPBroadcastAidlInterface : global::Android.OS.IInterface {

		// Metadata.xml XPath property reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPBroadcastAidlInterface']/method[@name='getServiceVersion' and count(parameter)=0]"
		string ServiceVersion {
			// The Java getter getServiceVersion is bound as a read-only C# property rather than a
			// method. "()Ljava/lang/String;" is its JNI signature: no arguments and a
			// java.lang.String return, which arrives as a C# string. The connector
			// "GetGetServiceVersionHandler:…Invoker, ZalsaTor.Droid.Tuya" tells the binding
			// runtime which static method supplies the native callback when a managed class
			// implements this interface. The Java name, the signature, the handler name and the
			// assembly name must all match what exists at runtime. If any of them changes on one
			// side only, method lookup fails when the member is first reached.
			[global::Android.Runtime.Register ("getServiceVersion", "()Ljava/lang/String;", "GetGetServiceVersionHandler:Com.Tuya.Smart.Android.Hardware.IUDPBroadcastAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPBroadcastAidlInterface']/method[@name='closeService' and count(parameter)=0]"
		[global::Android.Runtime.Register ("closeService", "()V", "GetCloseServiceHandler:Com.Tuya.Smart.Android.Hardware.IUDPBroadcastAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void CloseService ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPBroadcastAidlInterface']/method[@name='registerCallback' and count(parameter)=1 and parameter[1][@type='com.tuya.smart.android.hardware.IUDPMonitorAidlInterface']]"
		[global::Android.Runtime.Register ("registerCallback", "(Lcom/tuya/smart/android/hardware/IUDPMonitorAidlInterface;)V", "GetRegisterCallback_Lcom_tuya_smart_android_hardware_IUDPMonitorAidlInterface_Handler:Com.Tuya.Smart.Android.Hardware.IUDPBroadcastAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void RegisterCallback (global::Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterface p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPBroadcastAidlInterface']/method[@name='removeGwBean' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("removeGwBean", "(Ljava/lang/String;)V", "GetRemoveGwBean_Ljava_lang_String_Handler:Com.Tuya.Smart.Android.Hardware.IUDPBroadcastAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void RemoveGwBean (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPBroadcastAidlInterface']/method[@name='start' and count(parameter)=0]"
		[global::Android.Runtime.Register ("start", "()V", "GetStartHandler:Com.Tuya.Smart.Android.Hardware.IUDPBroadcastAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void Start ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPBroadcastAidlInterface']/method[@name='stop' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stop", "()V", "GetStopHandler:Com.Tuya.Smart.Android.Hardware.IUDPBroadcastAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void Stop ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPBroadcastAidlInterface']/method[@name='unRegisterCallback' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("unRegisterCallback", "(Ljava/lang/String;)V", "GetUnRegisterCallback_Ljava_lang_String_Handler:Com.Tuya.Smart.Android.Hardware.IUDPBroadcastAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void UnRegisterCallback (string p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPMonitorAidlInterface']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/hardware/IUDPMonitorAidlInterface", "", "Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterfaceInvoker")]
	public interface IUDPMonitorAidlInterface : global::Android.OS.IInterface {

		// Metadata.xml XPath property reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPMonitorAidlInterface']/method[@name='getAppId' and count(parameter)=0]"
		string AppId {
			// This getter follows the same pattern as ServiceVersion: the Java getAppId with
			// signature "()Ljava/lang/String;" becomes a get-only string property. This interface
			// is the parameter type of IUDPBroadcastAidlInterface.RegisterCallback, so a managed
			// implementation handed to RegisterCallback can be called back from Java. Resolving
			// that callback depends on GetGetAppIdHandler existing on
			// IUDPMonitorAidlInterfaceInvoker in the named assembly. Renaming the property alone
			// is harmless, because Java reaches it through the registered name. Renaming the
			// handler or changing the assembly name without updating this string leaves the
			// callback unresolved.
			[global::Android.Runtime.Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler:Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPMonitorAidlInterface']/method[@name='closeService' and count(parameter)=0]"
		[global::Android.Runtime.Register ("closeService", "()V", "GetCloseServiceHandler:Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void CloseService ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPMonitorAidlInterface']/method[@name='onConfigResult' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onConfigResult", "(Ljava/lang/String;)V", "GetOnConfigResult_Ljava_lang_String_Handler:Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void OnConfigResult (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@name='IUDPMonitorAidlInterface']/method[@name='update' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[global::Android.Runtime.Register ("update", "(Ljava/util/List;)V", "GetUpdate_Ljava_util_List_Handler:Com.Tuya.Smart.Android.Hardware.IUDPMonitorAidlInterfaceInvoker, ZalsaTor.Droid.Tuya")]
		void Update (global::System.Collections.Generic.IList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> p0);
	}
}
