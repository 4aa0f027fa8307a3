using System;
using Android.Content;

namespace Com.Tuya.Smart.Config
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.config']/interface[@name='ITuyaWiredConfig']"
	[global::Android.Runtime.Register ("com/tuya/smart/config/ITuyaWiredConfig", "", "Com.Tuya.Smart.Config.ITuyaWiredConfigInvoker")]
	public interface ITuyaWiredConfig : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.config']/interface[@name='ITuyaWiredConfig']/method[@name='startConfig' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("startConfig", "(Landroid/content/Context;Ljava/lang/String;)V", "GetStartConfig_Landroid_content_Context_Ljava_lang_String_Handler:Com.Tuya.Smart.Config.ITuyaWiredConfigInvoker, ZalsaTor.Droid.Tuya")]
		void StartConfig (global::Android.Content.Context p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.config']/interface[@name='ITuyaWiredConfig']/method[@name='startConfig' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("startConfig", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "GetStartConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tuya.Smart.Config.ITuyaWiredConfigInvoker, ZalsaTor.Droid.Tuya")]
		void StartConfig (global::Android.Content.Context p0, string p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.config']/interface[@name='ITuyaWiredConfig']/method[@name='stopConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stopConfig", "()V", "GetStopConfigHandler:Com.Tuya.Smart.Config.ITuyaWiredConfigInvoker, ZalsaTor.Droid.Tuya")]
		void StopConfig ();
	}
}
