using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/IBleConnectWorker", "", "Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker")]
	public partial interface IBleConnectWorker : global::Android.Runtime.IJavaObject {

		int CurrentStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='getCurrentStatus' and count(parameter)=0]"
			[Register ("getCurrentStatus", "()I", "GetGetCurrentStatusHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='clearGattResponseListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.connect.listener.GattResponseListener']]"
		[Register ("clearGattResponseListener", "(Lcom/tuya/sdk/blelib/connect/listener/GattResponseListener;)V", "GetClearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		void ClearGattResponseListener (global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='closeGatt' and count(parameter)=0]"
		[Register ("closeGatt", "()V", "GetCloseGattHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		void CloseGatt ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='disconnect' and count(parameter)=0]"
		[Register ("disconnect", "()V", "GetDisconnectHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		void Disconnect ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='discoverService' and count(parameter)=0]"
		[Register ("discoverService", "()Z", "GetDiscoverServiceHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool DiscoverService ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='openGatt' and count(parameter)=0]"
		[Register ("openGatt", "()Z", "GetOpenGattHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool OpenGatt ();

		global::Com.Tuya.Sdk.Blelib.Model.BleGattProfile GattProfile {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='getGattProfile' and count(parameter)=0]"
			[Register ("getGattProfile", "()Lcom/tuya/sdk/blelib/model/BleGattProfile;", "GetGetGattProfileHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='readCharacteristic' and count(parameter)=2 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID']]"
		[Register ("readCharacteristic", "(Ljava/util/UUID;Ljava/util/UUID;)Z", "GetReadCharacteristic_Ljava_util_UUID_Ljava_util_UUID_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool ReadCharacteristic (global::Java.Util.UUID p0, global::Java.Util.UUID p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='readDescriptor' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID']]"
		[Register ("readDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;)Z", "GetReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool ReadDescriptor (global::Java.Util.UUID p0, global::Java.Util.UUID p1, global::Java.Util.UUID p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='readRemoteRssi' and count(parameter)=0]"
		[Register ("readRemoteRssi", "()Z", "GetReadRemoteRssiHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool ReadRemoteRssi ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='refreshDeviceCache' and count(parameter)=0]"
		[Register ("refreshDeviceCache", "()Z", "GetRefreshDeviceCacheHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool RefreshDeviceCache ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='registerGattResponseListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.connect.listener.GattResponseListener']]"
		[Register ("registerGattResponseListener", "(Lcom/tuya/sdk/blelib/connect/listener/GattResponseListener;)V", "GetRegisterGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_Handler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		void RegisterGattResponseListener (global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='requestConnectionPriority' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("requestConnectionPriority", "(I)V", "GetRequestConnectionPriority_IHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		void RequestConnectionPriority (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='requestMTU' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("requestMTU", "(I)Z", "GetRequestMTU_IHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool RequestMTU (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='setCharacteristicIndication' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='boolean']]"
		[Register ("setCharacteristicIndication", "(Ljava/util/UUID;Ljava/util/UUID;Z)Z", "GetSetCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_ZHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool SetCharacteristicIndication (global::Java.Util.UUID p0, global::Java.Util.UUID p1, bool p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='setCharacteristicNotification' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='boolean']]"
		[Register ("setCharacteristicNotification", "(Ljava/util/UUID;Ljava/util/UUID;Z)Z", "GetSetCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_ZHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool SetCharacteristicNotification (global::Java.Util.UUID p0, global::Java.Util.UUID p1, bool p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='writeCharacteristic' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='byte[]']]"
		[Register ("writeCharacteristic", "(Ljava/util/UUID;Ljava/util/UUID;[B)Z", "GetWriteCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool WriteCharacteristic (global::Java.Util.UUID p0, global::Java.Util.UUID p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='writeCharacteristicWithNoRsp' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='byte[]']]"
		[Register ("writeCharacteristicWithNoRsp", "(Ljava/util/UUID;Ljava/util/UUID;[B)Z", "GetWriteCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool WriteCharacteristicWithNoRsp (global::Java.Util.UUID p0, global::Java.Util.UUID p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect']/interface[@name='IBleConnectWorker']/method[@name='writeDescriptor' and count(parameter)=4 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='byte[]']]"
		[Register ("writeDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[B)Z", "GetWriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler:Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorkerInvoker, ZalsaTor.Droid.Tuya")]
		bool WriteDescriptor (global::Java.Util.UUID p0, global::Java.Util.UUID p1, global::Java.Util.UUID p2, byte[] p3);
	}
}
