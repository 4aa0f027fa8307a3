using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Tuya.Sdk.Blelib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/Constants", DoNotGenerateAcw=true)]
	public class Constants : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/Constants", typeof (Constants));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected Constants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe Constants () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		public static global::Java.Util.UUID Client2CharacteristicConfig {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CLIENT_2_CHARACTERISTIC_CONFIG']"
			[Register ("CLIENT_2_CHARACTERISTIC_CONFIG")]
			get {
				const string __id = "CLIENT_2_CHARACTERISTIC_CONFIG.Ljava/util/UUID;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static global::Java.Util.UUID ClientCharacteristicConfig {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CLIENT_CHARACTERISTIC_CONFIG']"
			[Register ("CLIENT_CHARACTERISTIC_CONFIG")]
			get {
				const string __id = "CLIENT_CHARACTERISTIC_CONFIG.Ljava/util/UUID;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/method[@name='getStatusText' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getStatusText", "(I)Ljava/lang/String;", "")]
		public static unsafe string GetStatusText (int status)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (status);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getStatusText.(I)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='ACTION_CHARACTER_CHANGED']"
		[Register ("ACTION_CHARACTER_CHANGED")]
		public const string ActionCharacterChanged = (string) "action.character_changed";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='ACTION_CONNECT_STATUS_CHANGED']"
		[Register ("ACTION_CONNECT_STATUS_CHANGED")]
		public const string ActionConnectStatusChanged = (string) "action.connect_status_changed";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='BLE_NOT_SUPPORTED']"
		[Register ("BLE_NOT_SUPPORTED")]
		public const int BleNotSupported = (int) -4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='BLUETOOTH_DISABLED']"
		[Register ("BLUETOOTH_DISABLED")]
		public const int BluetoothDisabled = (int) -5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='BOND_BONDED']"
		[Register ("BOND_BONDED")]
		public const int BondBonded = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='BOND_BONDING']"
		[Register ("BOND_BONDING")]
		public const int BondBonding = (int) 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='BOND_NONE']"
		[Register ("BOND_NONE")]
		public const int BondNone = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_CLEAR_REQUEST']"
		[Register ("CODE_CLEAR_REQUEST")]
		public const int CodeClearRequest = (int) 20;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_CONFIG_MTU']"
		[Register ("CODE_CONFIG_MTU")]
		public const int CodeConfigMtu = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_CONNECT']"
		[Register ("CODE_CONNECT")]
		public const int CodeConnect = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_DISCONNECT']"
		[Register ("CODE_DISCONNECT")]
		public const int CodeDisconnect = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_DISCOVERY_SERVICE']"
		[Register ("CODE_DISCOVERY_SERVICE")]
		public const int CodeDiscoveryService = (int) 24;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_INDICATE']"
		[Register ("CODE_INDICATE")]
		public const int CodeIndicate = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_NOTIFY']"
		[Register ("CODE_NOTIFY")]
		public const int CodeNotify = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_NOTIFY_MESH']"
		[Register ("CODE_NOTIFY_MESH")]
		public const int CodeNotifyMesh = (int) 22;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_ONLY_DISCONNECT']"
		[Register ("CODE_ONLY_DISCONNECT")]
		public const int CodeOnlyDisconnect = (int) 23;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_READ']"
		[Register ("CODE_READ")]
		public const int CodeRead = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_READ_DESCRIPTOR']"
		[Register ("CODE_READ_DESCRIPTOR")]
		public const int CodeReadDescriptor = (int) 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_READ_RSSI']"
		[Register ("CODE_READ_RSSI")]
		public const int CodeReadRssi = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_REFRESH_CACHE']"
		[Register ("CODE_REFRESH_CACHE")]
		public const int CodeRefreshCache = (int) 21;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_REQUEST_PRIORITY']"
		[Register ("CODE_REQUEST_PRIORITY")]
		public const int CodeRequestPriority = (int) 25;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_SEARCH']"
		[Register ("CODE_SEARCH")]
		public const int CodeSearch = (int) 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_STOP_SESARCH']"
		[Register ("CODE_STOP_SESARCH")]
		public const int CodeStopSesarch = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_UNNOTIFY']"
		[Register ("CODE_UNNOTIFY")]
		public const int CodeUnnotify = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_WRITE']"
		[Register ("CODE_WRITE")]
		public const int CodeWrite = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_WRITE_DESCRIPTOR']"
		[Register ("CODE_WRITE_DESCRIPTOR")]
		public const int CodeWriteDescriptor = (int) 14;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='CODE_WRITE_NORSP']"
		[Register ("CODE_WRITE_NORSP")]
		public const int CodeWriteNorsp = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='DEVICE_FOUND']"
		[Register ("DEVICE_FOUND")]
		public const int DeviceFound = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_BYTE_VALUE']"
		[Register ("EXTRA_BYTE_VALUE")]
		public const string ExtraByteValue = (string) "extra.byte.value";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_CHARACTER_UUID']"
		[Register ("EXTRA_CHARACTER_UUID")]
		public const string ExtraCharacterUuid = (string) "extra.character.uuid";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_CODE']"
		[Register ("EXTRA_CODE")]
		public const string ExtraCode = (string) "extra.code";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_DESCRIPTOR_UUID']"
		[Register ("EXTRA_DESCRIPTOR_UUID")]
		public const string ExtraDescriptorUuid = (string) "extra.descriptor.uuid";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_GATT_PROFILE']"
		[Register ("EXTRA_GATT_PROFILE")]
		public const string ExtraGattProfile = (string) "extra.gatt.profile";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_MAC']"
		[Register ("EXTRA_MAC")]
		public const string ExtraMac = (string) "extra.mac";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_MTU']"
		[Register ("EXTRA_MTU")]
		public const string ExtraMtu = (string) "extra.mtu";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_OPTIONS']"
		[Register ("EXTRA_OPTIONS")]
		public const string ExtraOptions = (string) "extra.options";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_PRIORITY']"
		[Register ("EXTRA_PRIORITY")]
		public const string ExtraPriority = (string) "extra.priority";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_REQUEST']"
		[Register ("EXTRA_REQUEST")]
		public const string ExtraRequest = (string) "extra.request";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_RSSI']"
		[Register ("EXTRA_RSSI")]
		public const string ExtraRssi = (string) "extra.rssi";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_SEARCH_RESULT']"
		[Register ("EXTRA_SEARCH_RESULT")]
		public const string ExtraSearchResult = (string) "extra.search.result";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_SERVICE_UUID']"
		[Register ("EXTRA_SERVICE_UUID")]
		public const string ExtraServiceUuid = (string) "extra.service.uuid";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_STATE']"
		[Register ("EXTRA_STATE")]
		public const string ExtraState = (string) "extra.state";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_STATUS']"
		[Register ("EXTRA_STATUS")]
		public const string ExtraStatus = (string) "extra.status";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_TYPE']"
		[Register ("EXTRA_TYPE")]
		public const string ExtraType = (string) "extra.type";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='EXTRA_VERSION']"
		[Register ("EXTRA_VERSION")]
		public const string ExtraVersion = (string) "extra.version";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='ILLEGAL_ARGUMENT']"
		[Register ("ILLEGAL_ARGUMENT")]
		public const int IllegalArgument = (int) -3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='REQUEST_CANCELED']"
		[Register ("REQUEST_CANCELED")]
		public const int RequestCanceled = (int) -2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='REQUEST_DENIED']"
		[Register ("REQUEST_DENIED")]
		public const int RequestDenied = (int) -9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='REQUEST_EXCEPTION']"
		[Register ("REQUEST_EXCEPTION")]
		public const int RequestException = (int) -10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='REQUEST_FAILED']"
		[Register ("REQUEST_FAILED")]
		public const int RequestFailed = (int) -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='REQUEST_NOTIFY']"
		[Register ("REQUEST_NOTIFY")]
		public const int RequestNotify = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='REQUEST_OVERFLOW']"
		[Register ("REQUEST_OVERFLOW")]
		public const int RequestOverflow = (int) -8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='REQUEST_READ']"
		[Register ("REQUEST_READ")]
		public const int RequestRead = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='REQUEST_RSSI']"
		[Register ("REQUEST_RSSI")]
		public const int RequestRssi = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='REQUEST_SUCCESS']"
		[Register ("REQUEST_SUCCESS")]
		public const int RequestSuccess = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='REQUEST_TIMEDOUT']"
		[Register ("REQUEST_TIMEDOUT")]
		public const int RequestTimedout = (int) -7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='REQUEST_WRITE']"
		[Register ("REQUEST_WRITE")]
		public const int RequestWrite = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='SEARCH_CANCEL']"
		[Register ("SEARCH_CANCEL")]
		public const int SearchCancel = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='SEARCH_START']"
		[Register ("SEARCH_START")]
		public const int SearchStart = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='SEARCH_STOP']"
		[Register ("SEARCH_STOP")]
		public const int SearchStop = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='SEARCH_TYPE_BLE']"
		[Register ("SEARCH_TYPE_BLE")]
		public const int SearchTypeBle = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='SEARCH_TYPE_CLASSIC']"
		[Register ("SEARCH_TYPE_CLASSIC")]
		public const int SearchTypeClassic = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='SERVICE_UNREADY']"
		[Register ("SERVICE_UNREADY")]
		public const int ServiceUnready = (int) -6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='STATE_OFF']"
		[Register ("STATE_OFF")]
		public const int StateOff = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='STATE_ON']"
		[Register ("STATE_ON")]
		public const int StateOn = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='STATE_TURNING_OFF']"
		[Register ("STATE_TURNING_OFF")]
		public const int StateTurningOff = (int) 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='STATE_TURNING_ON']"
		[Register ("STATE_TURNING_ON")]
		public const int StateTurningOn = (int) 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='STATUS_CONNECTED']"
		[Register ("STATUS_CONNECTED")]
		public const int StatusConnected = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='STATUS_DEVICE_CONNECTED']"
		[Register ("STATUS_DEVICE_CONNECTED")]
		public const int StatusDeviceConnected = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='STATUS_DEVICE_CONNECTING']"
		[Register ("STATUS_DEVICE_CONNECTING")]
		public const int StatusDeviceConnecting = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='STATUS_DEVICE_DISCONNECTED']"
		[Register ("STATUS_DEVICE_DISCONNECTED")]
		public const int StatusDeviceDisconnected = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='STATUS_DEVICE_DISCONNECTING']"
		[Register ("STATUS_DEVICE_DISCONNECTING")]
		public const int StatusDeviceDisconnecting = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='STATUS_DEVICE_SERVICE_READY']"
		[Register ("STATUS_DEVICE_SERVICE_READY")]
		public const int StatusDeviceServiceReady = (int) 19;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='STATUS_DISCONNECTED']"
		[Register ("STATUS_DISCONNECTED")]
		public const int StatusDisconnected = (int) 32;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='Constants']/field[@name='STATUS_UNKNOWN']"
		[Register ("STATUS_UNKNOWN")]
		public const int StatusUnknown = (int) -1;
	}
}
