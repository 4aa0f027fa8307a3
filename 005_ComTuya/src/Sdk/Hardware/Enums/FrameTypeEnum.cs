/*
 * Mirrors a Java enum of frame types as a sealed .NET class. Each constant is a static property
 * that reads the Java static field through JNI and wraps the result, so nothing is cached on the
 * managed side and every read costs a JNI call. All calls share one member table declared near the
 * end of the class. Type reads a constant's int through getType, To passes an int to a static Java
 * method and wraps the constant it returns, ValueOf looks a constant up by its Java name, and
 * Values copies out the whole set. There is no public constructor, as in Java, where enum
 * constants cannot be created.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Tuya.Sdk.Hardware.Enums {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.hardware.enums']/class[@name='FrameTypeEnum']"
	[global::Android.Runtime.Register ("com/tuya/sdk/hardware/enums/FrameTypeEnum", DoNotGenerateAcw=true)]
	public sealed class FrameTypeEnum : global::Java.Lang.Enum {
		/// <summary>
		/// Each access calls GetObjectValue with a 'NAME.Ldescriptor;' id. Code that checks the
		/// same constant in a loop should read it once into a local.
		/// </summary>
		[global::Android.Runtime.Register ("ACTIVE")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum Active {
			get {
				// TransferLocalRef lets GetObject take over and release the field's local
				// reference; otherwise each read would leave one behind.
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("ACTIVE.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ValueOf needs the Java spelling, here "AP_CONFIG"; the managed name ApConfig matches no
		/// Java constant.
		/// </summary>
		[global::Android.Runtime.Register ("AP_CONFIG")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum ApConfig {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("AP_CONFIG.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This is a separate Java constant from ApConfig. Equals between the two yields false,
		/// because distinct Java enum constants never compare equal.
		/// </summary>
		[global::Android.Runtime.Register ("AP_CONFIG_ACK")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum ApConfigAck {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("AP_CONFIG_ACK.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java name of this value is "AP_CONFIG_NEW", and that is the string ValueOf expects
		/// back.
		/// </summary>
		[global::Android.Runtime.Register ("AP_CONFIG_NEW")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum ApConfigNew {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("AP_CONFIG_NEW.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The properties here are in alphabetical order, which need not be the Java declaration
		/// order, so a property's position says nothing about its index in Values().
		/// </summary>
		[global::Android.Runtime.Register ("BIND")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum Bind {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("BIND.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reading Control twice performs two JNI field reads; both refer to the same Java
		/// constant.
		/// </summary>
		[global::Android.Runtime.Register ("CONTROL")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum Control {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("CONTROL.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Distinct from Control on the Java side; Equals between them is false.
		/// </summary>
		[global::Android.Runtime.Register ("CONTROL_NEW")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum ControlNew {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("CONTROL_NEW.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ValueOf("DP_QUERY") reaches the same Java constant as this property.
		/// </summary>
		[global::Android.Runtime.Register ("DP_QUERY")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum DpQuery {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("DP_QUERY.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java name keeps its underscores, "DP_QUERY_GENERAL", and that is the form ValueOf
		/// accepts.
		/// </summary>
		[global::Android.Runtime.Register ("DP_QUERY_GENERAL")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum DpQueryGeneral {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("DP_QUERY_GENERAL.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A separate Java constant from DpQuery and DpQueryGeneral, read through the same
		/// field-lookup path.
		/// </summary>
		[global::Android.Runtime.Register ("DP_QUERY_NEW")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum DpQueryNew {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("DP_QUERY_NEW.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Its Type comes from the Java getType on this constant, not from anything stored in the
		/// wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("ENABLE_WIFI")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum EnableWifi {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("ENABLE_WIFI.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Read fresh from Java on every access, like the other constants.
		/// </summary>
		[global::Android.Runtime.Register ("HEART_BEAT")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum HeartBeat {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("HEART_BEAT.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The managed name turns IPC_LAN_302 into IpcLan302; ValueOf still needs "IPC_LAN_302".
		/// </summary>
		[global::Android.Runtime.Register ("IPC_LAN_302")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum IpcLan302 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("IPC_LAN_302.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The field id ends in the enum's own descriptor, so the read yields an object of this
		/// enum type.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_CHECK_GW_UPDATE")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanCheckGwUpdate {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_CHECK_GW_UPDATE.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ValueOf expects "LAN_CHECK_SUB_DEV_UPDATE", the Java field name in the Register
		/// attribute.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_CHECK_SUB_DEV_UPDATE")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanCheckSubDevUpdate {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_CHECK_SUB_DEV_UPDATE.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Each read hands back a wrapper whose local reference has already been released by
		/// GetObject.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_DELETE_SUB_DEV")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanDeleteSubDev {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_DELETE_SUB_DEV.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java name for ValueOf is "LAN_DEV_VERSION_REPORT".
		/// </summary>
		[global::Android.Runtime.Register ("LAN_DEV_VERSION_REPORT")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanDevVersionReport {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_DEV_VERSION_REPORT.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lookup path as the other properties; only the field id differs.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_DOWNLOAD_OTA_PACKAGE")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanDownloadOtaPackage {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_DOWNLOAD_OTA_PACKAGE.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ValueOf("LAN_EXPORT_APP_CONFIG") resolves to this constant.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_EXPORT_APP_CONFIG")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanExportAppConfig {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_EXPORT_APP_CONFIG.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A different Java constant from LanSetGwChannel; Equals between them is false.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_GET_GW_CHANNEL")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanGetGwChannel {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_GET_GW_CHANNEL.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java name is "LAN_GW_ACTIVE", which is distinct from the separate ACTIVE constant.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_GW_ACTIVE")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanGwActive {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_GW_ACTIVE.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Read through JNI on every access; hold it in a local if it is used repeatedly.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_GW_RESET")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanGwReset {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_GW_RESET.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A separate Java constant from LanCheckGwUpdate.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_GW_UPDATE")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanGwUpdate {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_GW_UPDATE.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ValueOf needs "LAN_OTA_PROGRESS_CHANGED", not the managed property name.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_OTA_PROGRESS_CHANGED")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanOtaProgressChanged {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_OTA_PROGRESS_CHANGED.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java name "LAN_PUBLISH_APP_CONFIG"; it is distinct from LanPublishCloudConfig.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_PUBLISH_APP_CONFIG")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanPublishAppConfig {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_PUBLISH_APP_CONFIG.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java name "LAN_PUBLISH_CLOUD_CONFIG", as registered above.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_PUBLISH_CLOUD_CONFIG")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanPublishCloudConfig {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_PUBLISH_CLOUD_CONFIG.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reads the LAN_PUBLISH_SCENE_PANEL static field of the Java enum.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_PUBLISH_SCENE_PANEL")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanPublishScenePanel {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_PUBLISH_SCENE_PANEL.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ValueOf expects "LAN_REMOVE_GW".
		/// </summary>
		[global::Android.Runtime.Register ("LAN_REMOVE_GW")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanRemoveGw {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_REMOVE_GW.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The field read and the wrapping follow the same pattern as every other constant here.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_REPORT_SUB_DEV")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanReportSubDev {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_REPORT_SUB_DEV.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java name "LAN_REQUEST_DEV_UPDATE".
		/// </summary>
		[global::Android.Runtime.Register ("LAN_REQUEST_DEV_UPDATE")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanRequestDevUpdate {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_REQUEST_DEV_UPDATE.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java name "LAN_REQUEST_GW_LOG", usable with ValueOf.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_REQUEST_GW_LOG")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanRequestGwLog {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_REQUEST_GW_LOG.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A separate Java constant from LanScene; Equals between them is false.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_REQUEST_SCENE_RULES")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanRequestSceneRules {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_REQUEST_SCENE_RULES.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ValueOf("LAN_SCENE") resolves to this constant.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_SCENE")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanScene {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_SCENE.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java name "LAN_SET_GW_CHANNEL".
		/// </summary>
		[global::Android.Runtime.Register ("LAN_SET_GW_CHANNEL")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanSetGwChannel {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_SET_GW_CHANNEL.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java name "LAN_SUB_DEV_REQUEST"; it is distinct from LanSubDevStausRequest.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_SUB_DEV_REQUEST")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanSubDevRequest {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_SUB_DEV_REQUEST.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Read fresh through JNI on each access.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_SUB_DEV_RESET")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanSubDevReset {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_SUB_DEV_RESET.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field is spelled "LAN_SUB_DEV_STAUS", and ValueOf only finds it under exactly
		/// that spelling.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_SUB_DEV_STAUS")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanSubDevStaus {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_SUB_DEV_STAUS.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java name is "LAN_SUB_DEV_STAUS_REQUEST", using the same spelling as LanSubDevStaus.
		/// </summary>
		[global::Android.Runtime.Register ("LAN_SUB_DEV_STAUS_REQUEST")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum LanSubDevStausRequest {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("LAN_SUB_DEV_STAUS_REQUEST.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ValueOf expects "QUERY_WIFI".
		/// </summary>
		[global::Android.Runtime.Register ("QUERY_WIFI")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum QueryWifi {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("QUERY_WIFI.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A separate Java constant from RenameGw.
		/// </summary>
		[global::Android.Runtime.Register ("RENAME_DEVICE")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum RenameDevice {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("RENAME_DEVICE.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java name "RENAME_GW".
		/// </summary>
		[global::Android.Runtime.Register ("RENAME_GW")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum RenameGw {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("RENAME_GW.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java name "SCENE_EXECUTE"; it is distinct from SceneExecuteNew.
		/// </summary>
		[global::Android.Runtime.Register ("SCENE_EXECUTE")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum SceneExecute {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("SCENE_EXECUTE.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ValueOf expects "SCENE_EXECUTE_NEW".
		/// </summary>
		[global::Android.Runtime.Register ("SCENE_EXECUTE_NEW")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum SceneExecuteNew {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("SCENE_EXECUTE_NEW.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reads the STATUS static field each time it is accessed.
		/// </summary>
		[global::Android.Runtime.Register ("STATUS")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum Status {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("STATUS.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A separate Java constant from Bind; Equals between them is false.
		/// </summary>
		[global::Android.Runtime.Register ("TOKEN_BIND")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum TokenBind {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("TOKEN_BIND.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java name "UDP".
		/// </summary>
		[global::Android.Runtime.Register ("UDP")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum Udp {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("UDP.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The last constant in alphabetical order; ValueOf expects "UNBIND".
		/// </summary>
		[global::Android.Runtime.Register ("UNBIND")]
		public static global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum Unbind {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (_members.StaticFields.GetObjectValue ("UNBIND.Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java class handle for this enum; 'new' hides the same-named member of the base Enum
		/// class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the inherited Enum helpers this enum's member table, so their lookups resolve
		/// against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class whether an instance is exactly this
		/// binding; since the class is sealed, it always is.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Constructor used by the runtime to wrap an existing Java constant. Because it is
		/// internal and there is no public constructor, code outside the assembly can obtain values
		/// only through the properties, To, ValueOf or Values.
		/// </summary>
		internal FrameTypeEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Declared after the properties, but C# initializes static fields before their first
		/// access, so every getter above finds the table ready.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/hardware/enums/FrameTypeEnum", typeof (FrameTypeEnum));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.enums']/class[@name='FrameTypeEnum']/method[@name='getType' and count(parameter)=0]"
		public unsafe int Type {
			// Calls the Java getType on this constant through the abstract-method path, which
			// always dispatches virtually, so a constant with its own Java method body answers
			// with that body's value.
			[Register ("getType", "()I", "")]
			get {
				// The signature '()I' means no arguments and an int result, which is why null is
				// passed as the argument list below.
				const string __id = "getType.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.enums']/class[@name='FrameTypeEnum']/method[@name='to' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("to", "(I)Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;", "")]
		public static unsafe global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum To (int type)
		{
			// The 'I' parameter is a plain int, so it goes straight into the argument slot and
			// leaves no reference to free; that is why the finally block is empty.
			const string __id = "to.(I)Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (type);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned enum object arrives as a local reference that GetObject takes over;
				// a null Java result gives null rather than a wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.enums']/class[@name='FrameTypeEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;", "")]
		public static unsafe global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum ValueOf (string name)
		{
			// Calls the enum's static valueOf. Java throws IllegalArgumentException when no
			// constant has exactly this name, and that surfaces here as a managed exception.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;";
			// The name must use the Java spelling, for example "LAN_SUB_DEV_STAUS" for
			// LanSubDevStaus; the managed property names match no Java constant.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released in the finally block so that a failed lookup does not leak the string
				// reference.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.enums']/class[@name='FrameTypeEnum']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;", "")]
		public static unsafe global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum[] Values ()
		{
			// The '[L...;' return marks an array of enum objects, so the result needs an array
			// conversion rather than a single GetObject.
			const string __id = "values.()[Lcom/tuya/sdk/hardware/enums/FrameTypeEnum;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the Java array into a new managed array and frees the local
				// reference. Java's values() also returns a fresh array on each call, so changing
				// the result affects neither side. The order follows the Java declaration order,
				// not the alphabetical order of the properties.
				return (global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Tuya.Sdk.Hardware.Enums.FrameTypeEnum));
			} finally {
			}
		}

	}
}
