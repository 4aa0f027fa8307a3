/*
 * Wraps a Java enum with the constants NORMAL and SINGLE. Each static member works through
 * _members against the Java class: ValueOf and Values call the enum's static methods, and Normal
 * and Single read its static fields. Each result comes back as a local reference, and the
 * GetObject or GetArray call that turns it into a managed wrapper takes ownership of that
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Sdk.Config.Ble.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/class[@name='ScanType']"
	[global::Android.Runtime.Register ("com/tuya/smart/sdk/config/ble/api/ScanType", DoNotGenerateAcw=true)]
	public sealed class ScanType : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/sdk/config/ble/api/ScanType", typeof (ScanType));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java enum reference is wrapped, for example by GetObject in the
		/// members below.
		/// </summary>
		internal ScanType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/class[@name='ScanType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/tuya/smart/sdk/config/ble/api/ScanType;", "")]
		public static unsafe global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ScanType ValueOf (string? p0)
		{
			// The name is turned into a local Java string; the finally block frees it even when
			// valueOf throws, for instance for a name with no matching constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/tuya/smart/sdk/config/ble/api/ScanType;", __args);
				// TransferLocalRef hands the returned reference to the wrapper, so no separate
				// DeleteLocalRef is needed.
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ScanType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/class[@name='ScanType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/tuya/smart/sdk/config/ble/api/ScanType;", "")]
		public static unsafe global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ScanType[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/tuya/smart/sdk/config/ble/api/ScanType;", null);
				// GetArray takes ownership of the returned array reference and converts each
				// element into a ScanType wrapper.
				return (global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ScanType[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ScanType));
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/class[@name='ScanType']/field[@name='NORMAL']"
		[Register ("NORMAL")]
		public static global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ScanType Normal {
			get {
				// The lookup key joins the field name and its JNI type signature with a dot.
				const string __id = "NORMAL.Lcom/tuya/smart/sdk/config/ble/api/ScanType;";
				// The static field is read again on every access; nothing here caches it.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ScanType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api']/class[@name='ScanType']/field[@name='SINGLE']"
		[Register ("SINGLE")]
		public static global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ScanType Single {
			get {
				const string __id = "SINGLE.Lcom/tuya/smart/sdk/config/ble/api/ScanType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.ScanType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

	}
}
