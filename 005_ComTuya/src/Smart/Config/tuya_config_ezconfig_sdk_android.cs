using System;
using Android.Content;

namespace Com.Tuya.Smart.Config
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.config']/interface[@name='ITuyaEZConfig']"
	[global::Android.Runtime.Register ("com/tuya/smart/config/ITuyaEZConfig", "", "Com.Tuya.Smart.Config.ITuyaEZConfigInvoker")]
	public interface ITuyaEZConfig : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.config']/interface[@name='ITuyaEZConfig']/method[@name='startConfig' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("startConfig", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetStartConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tuya.Smart.Config.ITuyaEZConfigInvoker, ZalsaTor.Droid.Tuya")]
		void StartConfig (string p0, string p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.config']/interface[@name='ITuyaEZConfig']/method[@name='stopConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stopConfig", "()V", "GetStopConfigHandler:Com.Tuya.Smart.Config.ITuyaEZConfigInvoker, ZalsaTor.Droid.Tuya")]
		void StopConfig ();
	}
}
