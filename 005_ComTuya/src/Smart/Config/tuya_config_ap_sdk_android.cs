using System;
using Android.Content;

namespace Com.Tuya.Smart.Config
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.config']/interface[@name='ITuyaAPConfig']"
	[global::Android.Runtime.Register ("com/tuya/smart/config/ITuyaAPConfig", "", "Com.Tuya.Smart.Config.ITuyaAPConfigInvoker")]
	public interface ITuyaAPConfig : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.config']/interface[@name='ITuyaAPConfig']/method[@name='ackUpdate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("ackUpdate", "(Ljava/lang/String;)V", "GetAckUpdate_Ljava_lang_String_Handler:Com.Tuya.Smart.Config.ITuyaAPConfigInvoker, ZalsaTor.Droid.Tuya")]
		void AckUpdate (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.config']/interface[@name='ITuyaAPConfig']/method[@name='startConfig' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("startConfig", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetStartConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tuya.Smart.Config.ITuyaAPConfigInvoker, ZalsaTor.Droid.Tuya")]
		void StartConfig (global::Android.Content.Context p0, string p1, string p2, string p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.config']/interface[@name='ITuyaAPConfig']/method[@name='startConfig' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[System.Obsolete ("deprecated"), global::Android.Runtime.Register ("startConfig", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetStartConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tuya.Smart.Config.ITuyaAPConfigInvoker, ZalsaTor.Droid.Tuya")]
		void StartConfig (string p0, string p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.config']/interface[@name='ITuyaAPConfig']/method[@name='stopConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stopConfig", "()V", "GetStopConfigHandler:Com.Tuya.Smart.Config.ITuyaAPConfigInvoker, ZalsaTor.Droid.Tuya")]
		void StopConfig ();
	}
}
