using System;
using Android.Content;

namespace Com.Tuya.Smart.Sdk.Config.Ble.Api
{
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='BleConnectStatusListener']"
	[global::Android.Runtime.Register ("com/tuya/smart/sdk/config/ble/api/BleConnectStatusListener", "", "Com.Tuya.Smart.Sdk.Config.Ble.Api.IBleConnectStatusListenerInvoker")]
	public interface IBleConnectStatusListener : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='BleConnectStatusListener']/method[@name='onConnectStatusChanged' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onConnectStatusChanged", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnConnectStatusChanged_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tuya.Smart.Sdk.Config.Ble.Api.IBleConnectStatusListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnConnectStatusChanged (string p0, string p1);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='DataChannelListener']"
	[global::Android.Runtime.Register ("com/tuya/smart/sdk/config/ble/api/DataChannelListener", "", "Com.Tuya.Smart.Sdk.Config.Ble.Api.IDataChannelListenerInvoker")]
	public interface IDataChannelListener : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='DataChannelListener']/method[@name='onFail' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onFail", "(ILjava/lang/String;)V", "GetOnFail_ILjava_lang_String_Handler:Com.Tuya.Smart.Sdk.Config.Ble.Api.IDataChannelListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnFail (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='DataChannelListener']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Handler:Com.Tuya.Smart.Sdk.Config.Ble.Api.IDataChannelListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnSuccess (string p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='TuyaBleConfigListener']"
	[global::Android.Runtime.Register ("com/tuya/smart/sdk/config/ble/api/TuyaBleConfigListener", "", "Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleConfigListenerInvoker")]
	public interface ITuyaBleConfigListener : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='TuyaBleConfigListener']/method[@name='onFail' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onFail", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnFailBle_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleConfigListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnFailBle (string p0, string p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='TuyaBleConfigListener']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/String;)V", "GetOnSuccessBle_Ljava_lang_String_Handler:Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleConfigListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnSuccessBle (string p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='TuyaBleScanCallback']"
	[global::Android.Runtime.Register ("com/tuya/smart/sdk/config/ble/api/TuyaBleScanCallback", "", "Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleScanCallbackInvoker")]
	public interface ITuyaBleScanCallback : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='TuyaBleScanCallback']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='com.tuya.smart.sdk.config.ble.api.bean.BLEScanBean']]"
		[global::Android.Runtime.Register ("onResult", "(Lcom/tuya/smart/sdk/config/ble/api/bean/BLEScanBean;)V", "GetOnResult_Lcom_tuya_smart_sdk_config_ble_api_bean_BLEScanBean_Handler:Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleScanCallbackInvoker, ZalsaTor.Droid.Tuya")]
		void OnResult (global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.BLEScanBean p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='ITuyaBleWifiConfig']"
	[global::Android.Runtime.Register ("com/tuya/smart/sdk/config/ble/api/ITuyaBleWifiConfig", "", "Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfigInvoker")]
	public interface ITuyaBleWifiConfig : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='ITuyaBleWifiConfig']/method[@name='debug' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("debug", "(Z)V", "GetDebug_ZHandler:Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfigInvoker, ZalsaTor.Droid.Tuya")]
		void Debug (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='ITuyaBleWifiConfig']/method[@name='startConfig' and count(parameter)=2 and parameter[1][@type='com.tuya.smart.sdk.config.ble.api.bean.ConfigParams'] and parameter[2][@type='com.tuya.smart.sdk.config.ble.api.TuyaBleConfigListener']]"
		[global::Android.Runtime.Register ("startConfig", "(Lcom/tuya/smart/sdk/config/ble/api/bean/ConfigParams;Lcom/tuya/smart/sdk/config/ble/api/TuyaBleConfigListener;)V", "GetStartConfig_Lcom_tuya_smart_sdk_config_ble_api_bean_ConfigParams_Lcom_tuya_smart_sdk_config_ble_api_TuyaBleConfigListener_Handler:Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfigInvoker, ZalsaTor.Droid.Tuya")]
		void StartConfig (global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParams p0, global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleConfigListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='ITuyaBleWifiConfig']/method[@name='startScan' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.tuya.smart.sdk.config.ble.api.TuyaBleScanCallback']]"
		[global::Android.Runtime.Register ("startScan", "(ILcom/tuya/smart/sdk/config/ble/api/TuyaBleScanCallback;)V", "GetStartScan_ILcom_tuya_smart_sdk_config_ble_api_TuyaBleScanCallback_Handler:Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfigInvoker, ZalsaTor.Droid.Tuya")]
		void StartScan (int p0, global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleScanCallback p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='ITuyaBleWifiConfig']/method[@name='stopConfig' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("stopConfig", "(Ljava/lang/String;)V", "GetStopConfig_Ljava_lang_String_Handler:Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfigInvoker, ZalsaTor.Droid.Tuya")]
		void StopConfig (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/interface[@name='ITuyaBleWifiConfig']/method[@name='stopScan' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stopScan", "()V", "GetStopScanHandler:Com.Tuya.Smart.Sdk.Config.Ble.Api.ITuyaBleWifiConfigInvoker, ZalsaTor.Droid.Tuya")]
		void StopScan ();
	}
}
