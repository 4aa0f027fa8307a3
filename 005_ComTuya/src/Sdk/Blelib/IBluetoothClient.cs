using System;
using Android.Runtime;
using Java.Interop;
using Java.Util;

namespace Com.Tuya.Sdk.Blelib {

    partial interface IBluetoothClient {}

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']"
    [Register ("com/tuya/sdk/blelib/IBluetoothClient", "", "Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker")]
    public partial interface IBluetoothClient : IJavaObject {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='clearRequest' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
        [Register ("clearRequest", "(Ljava/lang/String;I)V", "GetClearRequest_Ljava_lang_String_IHandler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void ClearRequest (string p0, int p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='configMtu' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleMtuResponse']]"
        [Register ("configMtu", "(Ljava/lang/String;ILcom/tuya/sdk/blelib/connect/response/BleMtuResponse;)V", "GetConfigMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void ConfigMtu (string p0, int p1, Com.Tuya.Sdk.Blelib.Connect.Response.IBleMtuResponse p2);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='connect' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tuya.sdk.blelib.connect.options.BleConnectOptions'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleConnectResponse']]"
        [Register ("connect", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/options/BleConnectOptions;Lcom/tuya/sdk/blelib/connect/response/BleConnectResponse;)V", "GetConnect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void Connect (string p0, Com.Tuya.Sdk.Blelib.Connect.Options.BleConnectOptions p1, Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse p2);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='disconnect' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("disconnect", "(Ljava/lang/String;)V", "GetDisconnect_Ljava_lang_String_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void Disconnect (string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='discoveryServices' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tuya.sdk.blelib.connect.response.BleConnectResponse']]"
        [Register ("discoveryServices", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/response/BleConnectResponse;)V", "GetDiscoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void DiscoveryServices (string p0, Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='indicate' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleNotifyResponse']]"
        [Register ("indicate", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleNotifyResponse;)V", "GetIndicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void Indicate (string p0, Java.Util.UUID p1, Java.Util.UUID p2, Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse p3);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='notify' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleNotifyResponse']]"
        [Register ("notify", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleNotifyResponse;)V", "GetNotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void Notify (string p0, Java.Util.UUID p1, Java.Util.UUID p2, Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse p3);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='notifyMesh' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleNotifyResponse']]"
        [Register ("notifyMesh", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleNotifyResponse;)V", "GetNotifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void NotifyMesh (string p0, Java.Util.UUID p1, Java.Util.UUID p2, Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse p3);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='onlyDisconnect' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("onlyDisconnect", "(Ljava/lang/String;)V", "GetOnlyDisconnect_Ljava_lang_String_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void OnlyDisconnect (string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='read' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleReadResponse']]"
        [Register ("read", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleReadResponse;)V", "GetRead_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void Read (string p0, Java.Util.UUID p1, Java.Util.UUID p2, Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadResponse p3);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='readDescriptor' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='java.util.UUID'] and parameter[5][@type='com.tuya.sdk.blelib.connect.response.BleReadResponse']]"
        [Register ("readDescriptor", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleReadResponse;)V", "GetReadDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void ReadDescriptor (string p0, Java.Util.UUID p1, Java.Util.UUID p2, Java.Util.UUID p3, Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadResponse p4);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='readRssi' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tuya.sdk.blelib.connect.response.BleReadRssiResponse']]"
        [Register ("readRssi", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/response/BleReadRssiResponse;)V", "GetReadRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void ReadRssi (string p0, Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadRssiResponse p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='refreshCache' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("refreshCache", "(Ljava/lang/String;)V", "GetRefreshCache_Ljava_lang_String_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void RefreshCache (string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='registerBluetoothBondListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.receiver.listener.BluetoothBondListener']]"
        [Register ("registerBluetoothBondListener", "(Lcom/tuya/sdk/blelib/receiver/listener/BluetoothBondListener;)V", "GetRegisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void RegisterBluetoothBondListener (Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothBondListener p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='registerBluetoothStateListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.connect.listener.BluetoothStateListener']]"
        [Register ("registerBluetoothStateListener", "(Lcom/tuya/sdk/blelib/connect/listener/BluetoothStateListener;)V", "GetRegisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void RegisterBluetoothStateListener (Com.Tuya.Sdk.Blelib.Connect.Listener.BluetoothStateListener p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='registerConnectStatusListener' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tuya.sdk.blelib.connect.listener.BleConnectStatusListener']]"
        [Register ("registerConnectStatusListener", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/listener/BleConnectStatusListener;)V", "GetRegisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void RegisterConnectStatusListener (string p0, Com.Tuya.Sdk.Blelib.Connect.Listener.BleConnectStatusListener p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='requestConnectionPriority' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
        [Register ("requestConnectionPriority", "(ILjava/lang/String;)V", "GetRequestConnectionPriority_ILjava_lang_String_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void RequestConnectionPriority (int p0, string p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='search' and count(parameter)=2 and parameter[1][@type='com.tuya.sdk.blelib.search.SearchRequest'] and parameter[2][@type='com.tuya.sdk.blelib.search.response.SearchResponse']]"
        [Register ("search", "(Lcom/tuya/sdk/blelib/search/SearchRequest;Lcom/tuya/sdk/blelib/search/response/SearchResponse;)V", "GetSearch_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void Search (Com.Tuya.Sdk.Blelib.Search.SearchRequest p0, Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='stopSearch' and count(parameter)=0]"
        [Register ("stopSearch", "()V", "GetStopSearchHandler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void StopSearch ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='unindicate' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleUnnotifyResponse']]"
        [Register ("unindicate", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleUnnotifyResponse;)V", "GetUnindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void Unindicate (string p0, Java.Util.UUID p1, Java.Util.UUID p2, Com.Tuya.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse p3);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='unnotify' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleUnnotifyResponse']]"
        [Register ("unnotify", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleUnnotifyResponse;)V", "GetUnnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void Unnotify (string p0, Java.Util.UUID p1, Java.Util.UUID p2, Com.Tuya.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse p3);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='unregisterBluetoothBondListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.receiver.listener.BluetoothBondListener']]"
        [Register ("unregisterBluetoothBondListener", "(Lcom/tuya/sdk/blelib/receiver/listener/BluetoothBondListener;)V", "GetUnregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void UnregisterBluetoothBondListener (Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothBondListener p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='unregisterBluetoothStateListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.connect.listener.BluetoothStateListener']]"
        [Register ("unregisterBluetoothStateListener", "(Lcom/tuya/sdk/blelib/connect/listener/BluetoothStateListener;)V", "GetUnregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void UnregisterBluetoothStateListener (Com.Tuya.Sdk.Blelib.Connect.Listener.BluetoothStateListener p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='unregisterConnectStatusListener' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tuya.sdk.blelib.connect.listener.BleConnectStatusListener']]"
        [Register ("unregisterConnectStatusListener", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/listener/BleConnectStatusListener;)V", "GetUnregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void UnregisterConnectStatusListener (string p0, Com.Tuya.Sdk.Blelib.Connect.Listener.BleConnectStatusListener p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='write' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.tuya.sdk.blelib.connect.response.BleWriteResponse']]"
        [Register ("write", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleWriteResponse;)V", "GetWrite_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void Write (string p0, Java.Util.UUID p1, Java.Util.UUID p2, byte[] p3, Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse p4);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='writeDescriptor' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='java.util.UUID'] and parameter[5][@type='byte[]'] and parameter[6][@type='com.tuya.sdk.blelib.connect.response.BleWriteResponse']]"
        [Register ("writeDescriptor", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleWriteResponse;)V", "GetWriteDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void WriteDescriptor (string p0, Java.Util.UUID p1, Java.Util.UUID p2, Java.Util.UUID p3, byte[] p4, Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse p5);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='IBluetoothClient']/method[@name='writeNoRsp' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.tuya.sdk.blelib.connect.response.BleWriteResponse']]"
        [Register ("writeNoRsp", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleWriteResponse;)V", "GetWriteNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_Handler:Com.Tuya.Sdk.Blelib.IBluetoothClientInvoker, ZalsaTor.Droid.Tuya")]
        void WriteNoRsp (string p0, Java.Util.UUID p1, Java.Util.UUID p2, byte[] p3, Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse p4);
    }
}
