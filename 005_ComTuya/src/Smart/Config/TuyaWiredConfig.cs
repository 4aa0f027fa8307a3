/*
 * Wraps a Java configuration class that also serves as its own device-find and device-response
 * listener, so managed code can start and stop configuration and receive or override the
 * callbacks. Instance returns the object produced by the Java static getInstance. StartConfig has
 * two overloads, told apart only by their JNI signatures, and both forward to Java. StopConfig
 * ends configuration. OnFind, OnDevUpdate and OnDevResponse each pass their arguments through JNI
 * in the same way. Every virtual method has a cached delegate and a static n_ method, so a call
 * made from Java reaches a managed override: arguments are converted from borrowed handles, and
 * the virtual method is then called. The static _members descriptor holds the method lookups
 * shared by all of them.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Config
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.config']/class[@name='TuyaWiredConfig']"
	[global::Android.Runtime.Register("com/tuya/smart/config/TuyaWiredConfig", DoNotGenerateAcw=true)]
	public class TuyaWiredConfig : global::Java.Lang.Object, global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener,
		global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener, global::Com.Tuya.Smart.Config.ITuyaWiredConfig
	{
		/// <summary>
		/// Shared descriptor mapping this type to its Java class; every __id below is resolved and
		/// cached through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/config/TuyaWiredConfig", typeof (TuyaWiredConfig));

		/// <summary>
		/// Unlike the other wrappers, this is not declared new, because it hides nothing in the
		/// base chain here.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java object. It is protected and there is no public
		/// constructor, so managed code gets instances through Instance or through subclasses.
		/// </summary>
		protected TuyaWiredConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		/// <summary>
		/// Calls the Java static getInstance on each get, with no caching on the managed side; the
		/// result is typed as the interface, not as this class.
		/// </summary>
		public static unsafe global::Com.Tuya.Smart.Config.ITuyaWiredConfig Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/tuya/smart/config/ITuyaWiredConfig;", "")]
			get {
				const string __id = "getInstance.()Lcom/tuya/smart/config/ITuyaWiredConfig;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// TransferLocalRef hands the returned local reference to the wrapper lookup,
					// which takes ownership of it; a zero handle comes back as null.
					return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.ITuyaWiredConfig> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// Caches the marshaling delegate for onDevResponse so it is built only once.
		/// </summary>
		static Delegate cb_onDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_;
#pragma warning disable 0169
		static Delegate GetOnDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_Handler ()
		{
			if (cb_onDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_ == null)
				cb_onDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_);
			return cb_onDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_;
		}

		/// <summary>
		/// Java-to-managed entry for onDevResponse: both the this object and the response are
		/// borrowed handles, so they are wrapped without taking ownership before the virtual method
		/// runs.
		/// </summary>
		static void n_OnDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			global::Com.Tuya.Smart.Config.TuyaWiredConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.TuyaWiredConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Hardware.Bean.HResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Bean.HResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnDevResponse (response);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.config']/class[@name='TuyaWiredConfig']/method[@name='onDevResponse' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.bean.HResponse']]"

		[global::Android.Runtime.Register ("onDevResponse", "(Lcom/tuya/sdk/hardware/bean/HResponse;)V", "GetOnDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_Handler")]
		public virtual unsafe void OnDevResponse (global::Com.Tuya.Sdk.Hardware.Bean.HResponse response)
		{
			// The JNI signature in the key tells this method apart from any other onDevResponse
			// overload when the method ID is looked up.
			const string __id = "onDevResponse.(Lcom/tuya/sdk/hardware/bean/HResponse;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null response is passed to Java as a null reference (zero handle) rather than
				// dereferenced.
				__args [0] = new global::Java.Interop.JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the raw handle went into the argument array, so this keeps the managed
				// wrapper, and with it the handle, alive until the Java call has returned.
				GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Delegate cache for onDevUpdate; the Z suffix is the JNI code for its boolean parameter.
		/// </summary>
		static Delegate cb_onDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z;
#pragma warning disable 0169
		static Delegate GetOnDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_ZHandler ()
		{
			if (cb_onDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z == null)
				cb_onDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z);
			return cb_onDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z;
		}

		/// <summary>
		/// The online flag arrives as a plain bool and needs no conversion; only the gateway object
		/// is wrapped from its borrowed handle.
		/// </summary>
		static void n_OnDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_gw, bool online)
		{
			global::Com.Tuya.Smart.Config.TuyaWiredConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.TuyaWiredConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean gw = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_gw, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnDevUpdate (gw, online);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.config']/class[@name='TuyaWiredConfig']/method[@name='onDevUpdate' and count(parameter)=2 and parameter[1][@type='com.tuya.smart.android.hardware.bean.HgwBean'] and parameter[2][@type='boolean']]"

		[global::Android.Runtime.Register ("onDevUpdate", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;Z)V", "GetOnDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_ZHandler")]
		public virtual unsafe void OnDevUpdate (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean gw, bool online)
		{
			const string __id = "onDevUpdate.(Lcom/tuya/smart/android/hardware/bean/HgwBean;Z)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((gw == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gw).Handle);
				// A bool is passed by value, so there is no local reference to release and no
				// finally cleanup for it.
				__args [1] = new global::Java.Interop.JniArgumentValue (online);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps gw reachable until Java has finished with its handle.
				GC.KeepAlive (gw);
			}
		}

		/// <summary>
		/// Delegate cache for onFind, which takes a Java list.
		/// </summary>
		static Delegate cb_onFind_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnFind_Ljava_util_List_Handler ()
		{
			if (cb_onFind_Ljava_util_List_ == null)
				cb_onFind_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFind_Ljava_util_List_);
			return cb_onFind_Ljava_util_List_;
		}

		static void n_OnFind_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataList)
		{
			global::Com.Tuya.Smart.Config.TuyaWiredConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.TuyaWiredConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Views the incoming Java list as a managed IList of HgwBean without taking ownership
			// of the reference Java passed in.
			global::System.Collections.Generic.IList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> dataList = global::Android.Runtime.JavaList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>.FromJniHandle (native_dataList, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnFind (dataList);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.config']/class[@name='TuyaWiredConfig']/method[@name='onFind' and count(parameter)=1 and parameter[1][@type='java.util.List']]"

		[global::Android.Runtime.Register ("onFind", "(Ljava/util/List;)V", "GetOnFind_Ljava_util_List_Handler")]
		public virtual unsafe void OnFind (global::System.Collections.Generic.IList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> dataList)
		{
			const string __id = "onFind.(Ljava/util/List;)V";
			// Builds a local Java list reference from the managed list; this happens outside the
			// try, so the cleanup only releases a handle that exists.
			IntPtr native_dataList = global::Android.Runtime.JavaList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>.ToLocalJniHandle (dataList);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_dataList);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The local list reference is released and the managed list kept alive until after
				// the call, even if onFind throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dataList);
				GC.KeepAlive (dataList);
			}
		}

		/// <summary>
		/// Delegate cache for the two-argument startConfig overload; the field name carries the
		/// signature so it stays separate from the three-argument cache.
		/// </summary>
		static Delegate cb_startConfig_Landroid_content_Context_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStartConfig_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_startConfig_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_startConfig_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StartConfig_Landroid_content_Context_Ljava_lang_String_);
			return cb_startConfig_Landroid_content_Context_Ljava_lang_String_;
		}

		static void n_StartConfig_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_token)
		{
			global::Com.Tuya.Smart.Config.TuyaWiredConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.TuyaWiredConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The context and token are both borrowed from Java; the token's text is copied into a
			// managed string before the virtual call.
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string token = global::Android.Runtime.JNIEnv.GetString (native_token, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.StartConfig (context, token);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.config']/class[@name='TuyaWiredConfig']/method[@name='startConfig' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"

		[global::Android.Runtime.Register ("startConfig", "(Landroid/content/Context;Ljava/lang/String;)V", "GetStartConfig_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void StartConfig (global::Android.Content.Context context, string token)
		{
			const string __id = "startConfig.(Landroid/content/Context;Ljava/lang/String;)V";
			// Only the token needs a new local reference; the context already has a handle of its
			// own.
			IntPtr native_token = global::Android.Runtime.JNIEnv.NewString (token);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null context is sent as a zero handle, so Java receives null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_token);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_token);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Delegate cache for the three-argument startConfig overload.
		/// </summary>
		static Delegate cb_startConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStartConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_startConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_startConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_StartConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_);
			return cb_startConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_StartConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_devId, IntPtr native_token)
		{
			global::Com.Tuya.Smart.Config.TuyaWiredConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.TuyaWiredConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string devId = global::Android.Runtime.JNIEnv.GetString (native_devId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string token = global::Android.Runtime.JNIEnv.GetString (native_token, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Argument order is context, devId, token, matching the JNI signature; swapping the
			// two strings would still type-check but pass the wrong values.
			__this.StartConfig (context, devId, token);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.config']/class[@name='TuyaWiredConfig']/method[@name='startConfig' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"

		[global::Android.Runtime.Register ("startConfig", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "GetStartConfig_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void StartConfig (global::Android.Content.Context context, string devId, string token)
		{
			const string __id = "startConfig.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V";
			// Two local string references are created before the try; both are released in
			// finally.
			IntPtr native_devId = global::Android.Runtime.JNIEnv.NewString (devId);
			IntPtr native_token = global::Android.Runtime.JNIEnv.NewString (token);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_devId);
				// Slot order must follow the Java parameter order in the signature, with devId
				// before token.
				__args [2] = new global::Java.Interop.JniArgumentValue (native_token);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both strings are released and the context kept alive whether or not startConfig
				// succeeds.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_devId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_token);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Delegate cache for stopConfig, whose native callback takes only the environment and this
		/// handles.
		/// </summary>
		static Delegate cb_stopConfig;
#pragma warning disable 0169
		static Delegate GetStopConfigHandler ()
		{
			if (cb_stopConfig == null)
				cb_stopConfig = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopConfig);
			return cb_stopConfig;
		}

		static void n_StopConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Smart.Config.TuyaWiredConfig __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.TuyaWiredConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Resolves the managed peer so that a managed override of StopConfig runs when Java
			// calls stopConfig.
			__this.StopConfig ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.config']/class[@name='TuyaWiredConfig']/method[@name='stopConfig' and count(parameter)=0]"

		[global::Android.Runtime.Register ("stopConfig", "()V", "GetStopConfigHandler")]
		public virtual unsafe void StopConfig ()
		{
			const string __id = "stopConfig.()V";
			try {
				// With no parameters, the argument pointer is null and nothing needs releasing
				// afterward.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
