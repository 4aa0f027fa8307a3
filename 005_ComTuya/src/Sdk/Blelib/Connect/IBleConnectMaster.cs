using Android.Runtime;
using Java.Interop;
using Java.Util;

namespace Com.Tuya.Sdk.Blelib.Connect {
    partial interface IBleConnectMaster {}

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']"
    [Register ("com/tuya/sdk/blelib/connect/IBleConnectMaster", "", "Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker")]
    public partial interface IBleConnectMaster : IJavaObject {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='clearRequest' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("clearRequest", "(I)V", "GetClearRequest_IHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void ClearRequest (int p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='configMtu' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [Register ("configMtu", "(ILcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetConfigMtu_ILcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void ConfigMtu (int p0, Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='connect' and count(parameter)=2 and parameter[1][@type='com.tuya.sdk.blelib.connect.options.BleConnectOptions'] and parameter[2][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [Register ("connect", "(Lcom/tuya/sdk/blelib/connect/options/BleConnectOptions;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetConnect_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void Connect (Com.Tuya.Sdk.Blelib.Connect.Options.BleConnectOptions p0, Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='disconnect' and count(parameter)=0]"
        [Register ("disconnect", "()V", "GetDisconnectHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void Disconnect ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='discoveryService' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [Register ("discoveryService", "(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetDiscoveryService_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void DiscoveryService (Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='indicate' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [Register ("indicate", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetIndicate_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void Indicate (Java.Util.UUID p0, Java.Util.UUID p1, Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse p2);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='notify' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [Register ("notify", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetNotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void Notify (Java.Util.UUID p0, Java.Util.UUID p1, Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse p2);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='notifyMesh' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [Register ("notifyMesh", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetNotifyMesh_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void NotifyMesh (Java.Util.UUID p0, Java.Util.UUID p1, Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse p2);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='onlyDisconnect' and count(parameter)=0]"
        [Register ("onlyDisconnect", "()V", "GetOnlyDisconnectHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void OnlyDisconnect ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='read' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [Register ("read", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetRead_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void Read (Java.Util.UUID p0, Java.Util.UUID p1, Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse p2);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='readDescriptor' and count(parameter)=4 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [Register ("readDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void ReadDescriptor (Java.Util.UUID p0, Java.Util.UUID p1, Java.Util.UUID p2, Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse p3);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='readRssi' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [Register ("readRssi", "(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetReadRssi_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void ReadRssi (Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='refreshCache' and count(parameter)=0]"
        [Register ("refreshCache", "()V", "GetRefreshCacheHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void RefreshCache ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='requestPriority' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("requestPriority", "(I)V", "GetRequestPriority_IHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void RequestPriority (int p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='unnotify' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [Register ("unnotify", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetUnnotify_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void Unnotify (Java.Util.UUID p0, Java.Util.UUID p1, Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse p2);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='write' and count(parameter)=4 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [Register ("write", "(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetWrite_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void Write (Java.Util.UUID p0, Java.Util.UUID p1, byte[] p2, Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse p3);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='writeDescriptor' and count(parameter)=5 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [Register ("writeDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetWriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void WriteDescriptor (Java.Util.UUID p0, Java.Util.UUID p1, Java.Util.UUID p2, byte[] p3, Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse p4);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectMaster']/method[@name='writeNoRsp' and count(parameter)=4 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
        [Register ("writeNoRsp", "(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "GetWriteNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleGeneralResponse_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectMasterInvoker, ZalsaTor.Droid.Tuya")]
        void WriteNoRsp (Java.Util.UUID p0, Java.Util.UUID p1, byte[] p2, Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse p3);
    }
}
