/*
 * Exposes a Java builder of pairing parameters to managed code. Each setter (SSID, password,
 * token, auth key, random value, scanned device) converts its argument to a JNI value, calls the
 * Java method of the same name on the peer object and wraps the Java builder it returns, so calls
 * can be chained before Build returns the ConfigParams that Java produces. Every call goes through
 * the single static _members table, which caches the Java class and resolves methods by name and
 * JNI signature. The static n_* handlers and their cached delegates serve the other direction:
 * when Java calls a registered method on a managed subclass, they find the managed peer, convert
 * the arguments and dispatch to the virtual override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api.bean']/class[@name='ConfigParamsBuilder']"
	[global::Android.Runtime.Register ("com/tuya/smart/sdk/config/ble/api/bean/ConfigParamsBuilder", DoNotGenerateAcw=true)]
	public class ConfigParamsBuilder : global::Java.Lang.Object {

		/// <summary>
		/// Returning the per-class table makes the base Java.Lang.Object machinery resolve methods
		/// against this Java class rather than java/lang/Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Together with ThresholdClass, this reports the Java class and managed type this wrapper
		/// binds, which the base runtime compares against the actual instance type when it
		/// dispatches calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// The `new` modifier hides the base class_ref, so code in this assembly that asks for the
		/// class gets this Java class's reference instead of the base's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}


		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the wrapper whether it takes
		/// over the given reference, for example TransferLocalRef releases the caller's local
		/// reference after keeping its own.
		/// </summary>
		protected ConfigParamsBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api.bean']/class[@name='ConfigParamsBuilder']/constructor[@name='ConfigParamsBuilder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ConfigParamsBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java side already created this object and bound it to
			// the managed instance, so creating a second Java object here would leave two peers
			// for one wrapper.
			if (Handle != IntPtr.Zero)
				return;


			try {
				// Passing this.GetType() lets a managed subclass get its own Java class
				// instantiated instead of the base Java class; the "()V" signature selects the
				// no-argument Java constructor.
				JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// The handle is bound between start and finish, so the managed object is already
				// registered as the peer when the Java constructor runs.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The delegate is created once and then reused, and only when the runtime registers native
		/// methods for a managed subclass that overrides authKey.
		/// </summary>
		static Delegate cb_authKey_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this handler through the name given in AuthKey's Register attribute.
		/// The lazy initialisation has no lock, so at worst a race creates an equivalent delegate
		/// twice.
		/// </summary>
		static Delegate GetAuthKey_Ljava_lang_String_Handler ()
		{
			if (cb_authKey_Ljava_lang_String_ == null)
				cb_authKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AuthKey_Ljava_lang_String_);
			return cb_authKey_Ljava_lang_String_;
		}

		/// <summary>
		/// This is the entry point for calls from Java to a managed override. DoNotTransfer looks
		/// up the existing peer for native__this and reads the Java string without releasing it,
		/// because the Java caller still owns both references.
		/// </summary>
		static IntPtr n_AuthKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands the Java caller a fresh local reference to the returned
			// builder; a null result becomes IntPtr.Zero, which Java sees as null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AuthKey (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api.bean']/class[@name='ConfigParamsBuilder']/method[@name='authKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("authKey", "(Ljava/lang/String;)Lcom/tuya/smart/sdk/config/ble/api/bean/ConfigParamsBuilder;", "GetAuthKey_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder AuthKey (string? p0)
		{
			// NewString copies the managed string into a new Java string held as a local
			// reference; a null p0 gives IntPtr.Zero, which is passed to Java as null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The one-slot argument buffer lives on the stack only for this call, which is
				// enough because JNI reads the arguments synchronously.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The key is "name.signature"; it must match the Java method exactly, because
				// _members resolves and caches the method ID by that key.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("authKey.(Ljava/lang/String;)Lcom/tuya/smart/sdk/config/ble/api/bean/ConfigParamsBuilder;", this, __args);
				// GetObject returns the already-registered managed peer if Java returns this same
				// builder, otherwise a new wrapper; TransferLocalRef releases the returned local
				// reference. For example, Ssid("a").Password("b") chains through these returned
				// wrappers.
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs in finally, so the string's local reference is freed even when the
				// Java method throws; local references are limited, and leaving them behind across
				// many calls would exhaust the table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_build;
#pragma warning disable 0169
		/// <summary>
		/// This is looked up by the name in Build's Register attribute and creates its delegate
		/// only on first use.
		/// </summary>
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
			return cb_build;
		}

		/// <summary>
		/// When a managed subclass overrides Build, Java reaches it here, and the ConfigParams it
		/// returns goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api.bean']/class[@name='ConfigParamsBuilder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lcom/tuya/smart/sdk/config/ble/api/bean/ConfigParams;", "GetBuildHandler")]
		public virtual unsafe global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParams Build ()
		{
			try {
				// Build takes no arguments, so null is passed instead of an argument buffer; the
				// result is a new Java ConfigParams object, not this builder.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lcom/tuya/smart/sdk/config/ble/api/bean/ConfigParams;", this, null);
				// The returned wrapper takes ownership of the Java result through
				// TransferLocalRef, so no local reference stays open after Build returns.
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_password_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// This handler and n_Password_Ljava_lang_String_ follow the same lookup, string-conversion
		/// and return path as the authKey pair.
		/// </summary>
		static Delegate GetPassword_Ljava_lang_String_Handler ()
		{
			if (cb_password_Ljava_lang_String_ == null)
				cb_password_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Password_Ljava_lang_String_);
			return cb_password_Ljava_lang_String_;
		}

		static IntPtr n_Password_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Password (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api.bean']/class[@name='ConfigParamsBuilder']/method[@name='password' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("password", "(Ljava/lang/String;)Lcom/tuya/smart/sdk/config/ble/api/bean/ConfigParamsBuilder;", "GetPassword_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder Password (string? p0)
		{
			// As in AuthKey, the Java string is a local reference that must be freed in the
			// finally block below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("password.(Ljava/lang/String;)Lcom/tuya/smart/sdk/config/ble/api/bean/ConfigParamsBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_random_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// This handler is registered for Java's random(String); the managed method is named
		/// Random, but it is the builder setter, not System.Random.
		/// </summary>
		static Delegate GetRandom_Ljava_lang_String_Handler ()
		{
			if (cb_random_Ljava_lang_String_ == null)
				cb_random_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Random_Ljava_lang_String_);
			return cb_random_Ljava_lang_String_;
		}

		static IntPtr n_Random_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Random (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api.bean']/class[@name='ConfigParamsBuilder']/method[@name='random' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("random", "(Ljava/lang/String;)Lcom/tuya/smart/sdk/config/ble/api/bean/ConfigParamsBuilder;", "GetRandom_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder Random (string? p0)
		{
			// The string is copied into Java before the call, so later changes to the managed
			// variable have no effect on the value the builder stored.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("random.(Ljava/lang/String;)Lcom/tuya/smart/sdk/config/ble/api/bean/ConfigParamsBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_scanBean_Lcom_tuya_smart_sdk_config_ble_api_bean_BLEScanBean_;
#pragma warning disable 0169
		static Delegate GetScanBean_Lcom_tuya_smart_sdk_config_ble_api_bean_BLEScanBean_Handler ()
		{
			if (cb_scanBean_Lcom_tuya_smart_sdk_config_ble_api_bean_BLEScanBean_ == null)
				cb_scanBean_Lcom_tuya_smart_sdk_config_ble_api_bean_BLEScanBean_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ScanBean_Lcom_tuya_smart_sdk_config_ble_api_bean_BLEScanBean_);
			return cb_scanBean_Lcom_tuya_smart_sdk_config_ble_api_bean_BLEScanBean_;
		}

		static IntPtr n_ScanBean_Lcom_tuya_smart_sdk_config_ble_api_bean_BLEScanBean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// When Java passes null, GetObject returns null; the `!` only suppresses the nullable
			// warning, and a null p0 still reaches ScanBean.
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.BLEScanBean? p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.BLEScanBean> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ScanBean (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api.bean']/class[@name='ConfigParamsBuilder']/method[@name='scanBean' and count(parameter)=1 and parameter[1][@type='com.tuya.smart.sdk.config.ble.api.bean.BLEScanBean']]"
		[Register ("scanBean", "(Lcom/tuya/smart/sdk/config/ble/api/bean/BLEScanBean;)Lcom/tuya/smart/sdk/config/ble/api/bean/ConfigParamsBuilder;", "GetScanBean_Lcom_tuya_smart_sdk_config_ble_api_bean_BLEScanBean_Handler")]
		public virtual unsafe global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder ScanBean (global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.BLEScanBean? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// BLEScanBean is already a Java object, so its existing handle is passed directly
				// with no new local reference; null maps to IntPtr.Zero, that is, a Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("scanBean.(Lcom/tuya/smart/sdk/config/ble/api/bean/BLEScanBean;)Lcom/tuya/smart/sdk/config/ble/api/bean/ConfigParamsBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive keeps p0 reachable until the Java call returns, so the collector
				// cannot release the wrapper and its handle while Java is still using it; no
				// DeleteLocalRef is needed because no local reference was created.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_ssid_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// This handler is registered for ssid and uses the same string path as password and token.
		/// </summary>
		static Delegate GetSsid_Ljava_lang_String_Handler ()
		{
			if (cb_ssid_Ljava_lang_String_ == null)
				cb_ssid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Ssid_Ljava_lang_String_);
			return cb_ssid_Ljava_lang_String_;
		}

		static IntPtr n_Ssid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Ssid (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api.bean']/class[@name='ConfigParamsBuilder']/method[@name='ssid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("ssid", "(Ljava/lang/String;)Lcom/tuya/smart/sdk/config/ble/api/bean/ConfigParamsBuilder;", "GetSsid_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder Ssid (string? p0)
		{
			// The SSID travels as a Java string; a null p0 is passed on as Java null rather than
			// as an empty string.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("ssid.(Ljava/lang/String;)Lcom/tuya/smart/sdk/config/ble/api/bean/ConfigParamsBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_token_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// This is the last of the string-setter handlers and is built lazily like the others.
		/// </summary>
		static Delegate GetToken_Ljava_lang_String_Handler ()
		{
			if (cb_token_Ljava_lang_String_ == null)
				cb_token_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Token_Ljava_lang_String_);
			return cb_token_Ljava_lang_String_;
		}

		static IntPtr n_Token_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Token (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api.bean']/class[@name='ConfigParamsBuilder']/method[@name='token' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("token", "(Ljava/lang/String;)Lcom/tuya/smart/sdk/config/ble/api/bean/ConfigParamsBuilder;", "GetToken_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder Token (string? p0)
		{
			// As in the other setters, the local string reference is created outside the try
			// block, so the finally block never deletes a reference that was never created.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("token.(Ljava/lang/String;)Lcom/tuya/smart/sdk/config/ble/api/bean/ConfigParamsBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.ConfigParamsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// This single static table, keyed by the JNI class name, is shared by every instance; the
		/// name must match the Java class exactly or the class and method lookups fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/sdk/config/ble/api/bean/ConfigParamsBuilder", typeof (ConfigParamsBuilder));
	}
}
