/*
 * Wraps a Java binder object from the hardware SDK so managed code can read its transfer service,
 * pass device responses and gateway updates to it, and register a response listener. Calls go both
 * ways. The public members call into Java through the shared _members table. The static n_ methods
 * are what Java calls when a managed subclass overrides one of those members, and they send the
 * call back to that override. The DevResponse and DevUpdate events share one listener object,
 * which is created on the first subscription, handed to Java through SetHResponseListener, and
 * cleared once its last handler is removed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Hardware.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.hardware.service']/class[@name='DevTranfserServiceBinder']"
	[global::Android.Runtime.Register ("com/tuya/sdk/hardware/service/DevTranfserServiceBinder", DoNotGenerateAcw=true)]
	public class DevTranfserServiceBinder : global::Android.OS.Binder {

		/// <summary>
		/// Created once and reused; the static field also keeps the delegate reachable so it is not
		/// collected while Java can still call through it.
		/// </summary>
		static Delegate? cb_getService;
#pragma warning disable 0169
		/// <summary>
		/// Named as the handler getter in the Register attribute on Service, so a managed subclass
		/// that overrides the property can have Java's getService calls routed to its override.
		/// </summary>
		static Delegate GetGetServiceHandler ()
		{
			if (cb_getService is null)
				cb_getService = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetService);
			return cb_getService;
		}

		/// <summary>
		/// Java entry point: finds the existing managed peer without taking ownership of the
		/// caller's reference, reads the possibly overridden Service property, and returns a new
		/// local reference for Java to use.
		/// </summary>
		static IntPtr n_GetService (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Service.DevTranfserServiceBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Service);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.service']/class[@name='DevTranfserServiceBinder']/method[@name='getService' and count(parameter)=0]"
		public virtual unsafe global::Com.Tuya.Smart.Android.Hardware.Service.DevTransferService? Service {
			[Register ("getService", "()Lcom/tuya/smart/android/hardware/service/DevTransferService;", "GetGetServiceHandler")]
			get {
				// Name plus JNI signature; _members uses this key to find and cache the Java
				// method ID.
				const string __id = "getService.()Lcom/tuya/smart/android/hardware/service/DevTransferService;";
				try {
					// Virtual invocation, so an override of getService in a Java subclass runs;
					// the argument pointer is null because the method takes no parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the wrapper, which
					// then releases it; a null Java result comes back as null.
					return global::Java.Lang.Object.GetObject<Com.Tuya.Smart.Android.Hardware.Service.DevTransferService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached for the same reason as cb_getService, here for the onDevResponse callback.
		/// </summary>
		static Delegate? cb_onDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_;
#pragma warning disable 0169
		static Delegate GetOnDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_Handler ()
		{
			if (cb_onDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_ is null)
				cb_onDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_);
			return cb_onDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_;
		}

		/// <summary>
		/// Java-to-managed path for onDevResponse: both handles are borrowed (DoNotTransfer), so
		/// the Java caller keeps its references while the managed override of OnDevResponse runs.
		/// </summary>
		static void n_OnDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Service.DevTranfserServiceBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var result = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Bean.HResponse> (native_result, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDevResponse (result);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.service']/class[@name='DevTranfserServiceBinder']/method[@name='onDevResponse' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.bean.HResponse']]"
		[Register ("onDevResponse", "(Lcom/tuya/sdk/hardware/bean/HResponse;)V", "GetOnDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_Handler")]
		public virtual unsafe void OnDevResponse (Com.Tuya.Sdk.Hardware.Bean.HResponse? result)
		{
			// Must match the JNI signature in the Register attribute above, or the method lookup
			// fails.
			const string __id = "onDevResponse.(Lcom/tuya/sdk/hardware/bean/HResponse;)V";
			try {
				// One stack slot, released when the method returns; a null result is sent as a
				// null Java reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper of result alive until the Java call returns, so its
				// handle cannot be finalized during the call.
				global::System.GC.KeepAlive (result);
			}
		}

		static Delegate? cb_onDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z;
#pragma warning disable 0169
		static Delegate GetOnDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_ZHandler ()
		{
			if (cb_onDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z is null)
				cb_onDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z);
			return cb_onDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z;
		}

		/// <summary>
		/// Same pattern as the response path; the online flag arrives as a plain bool with no
		/// handle to resolve.
		/// </summary>
		static void n_OnDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_gw, bool online)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Service.DevTranfserServiceBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var gw = global::Java.Lang.Object.GetObject<Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_gw, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDevUpdate (gw, online);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.service']/class[@name='DevTranfserServiceBinder']/method[@name='onDevUpdate' and count(parameter)=2 and parameter[1][@type='com.tuya.smart.android.hardware.bean.HgwBean'] and parameter[2][@type='boolean']]"
		[Register ("onDevUpdate", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;Z)V", "GetOnDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_ZHandler")]
		public virtual unsafe void OnDevUpdate (Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? gw, bool online)
		{
			const string __id = "onDevUpdate.(Lcom/tuya/smart/android/hardware/bean/HgwBean;Z)V";
			try {
				// Two slots in the order of the Java signature: gateway object first, then the
				// online flag.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((gw == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gw).Handle);
				__args [1] = new JniArgumentValue (online);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps gw alive until the Java call returns; online is a value type and needs no
				// such guard.
				global::System.GC.KeepAlive (gw);
			}
		}

		static Delegate? cb_setHResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
#pragma warning disable 0169
		static Delegate GetSetHResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler ()
		{
			if (cb_setHResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ is null)
				cb_setHResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_);
			return cb_setHResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
		}

		/// <summary>
		/// Java calling setHResponseListener on a managed subclass lands here; the listener handle
		/// is wrapped as the managed interface before the override is called.
		/// </summary>
		static void n_SetHResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Service.DevTranfserServiceBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var listener = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Api.IDevResponseListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.SetHResponseListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.service']/class[@name='DevTranfserServiceBinder']/method[@name='setHResponseListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevResponseListener']]"
		[Register ("setHResponseListener", "(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V", "GetSetHResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler")]
		public virtual unsafe void SetHResponseListener (Com.Tuya.Sdk.Hardware.Api.IDevResponseListener? listener)
		{
			const string __id = "setHResponseListener.(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as a null reference; the event remove accessors below
				// rely on this to unregister.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Shared by every instance: holds the Java class for DevTranfserServiceBinder and caches
		/// its method IDs under the __id keys used above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/hardware/service/DevTranfserServiceBinder", typeof (DevTranfserServiceBinder));

		/// <summary>
		/// Raw handle of the Java class, read from the same shared _members table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// binding maps, so it can tell a plain instance from a managed subclass when dispatching
		/// calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected DevTranfserServiceBinder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.hardware.service']/class[@name='DevTranfserServiceBinder']/constructor[@name='DevTranfserServiceBinder' and count(parameter)=1 and parameter[1][@type='com.tuya.smart.android.hardware.service.DevTransferService']]"
		[Register (".ctor", "(Lcom/tuya/smart/android/hardware/service/DevTransferService;)V", "")]
		public unsafe DevTranfserServiceBinder (Com.Tuya.Smart.Android.Hardware.Service.DevTransferService? devTransferService) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java object existed first and this managed peer is
			// being attached to it, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((devTransferService == null) ? IntPtr.Zero : ((global::Java.Lang.Object) devTransferService).Handle);
				// Creation is split around SetHandle: GetType() lets a managed subclass get a
				// matching Java object, and the peer owns and is bound to the new reference before
				// FinishCreateInstance completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tuya/smart/android/hardware/service/DevTransferService;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/tuya/smart/android/hardware/service/DevTransferService;)V", this, __args);
			} finally {
				// Keeps the service wrapper alive until Java construction has used its handle.
				global::System.GC.KeepAlive (devTransferService);
			}
		}

		/// <summary>
		/// Listener shared by both events below, held weakly so that this field alone does not keep
		/// the implementor alive.
		/// </summary>
		WeakReference? weak_implementor_SetHResponseListener;
		Com.Tuya.Sdk.Hardware.Api.IDevResponseListenerImplementor __CreateIDevResponseListenerImplementor ()
		{
			return new Com.Tuya.Sdk.Hardware.Api.IDevResponseListenerImplementor (this);
		}
		/// <summary>
		/// The first handler added to either event creates the implementor and registers it through
		/// SetHResponseListener; later handlers join that same implementor. When __IsEmpty reports
		/// that no handlers remain, removal unregisters it by passing null.
		/// </summary>
		public event EventHandler<Com.Tuya.Sdk.Hardware.Api.DevResponseEventArgs?> DevResponse {
			add {
				EventHelper.AddEventHandler<Com.Tuya.Sdk.Hardware.Api.IDevResponseListener, Com.Tuya.Sdk.Hardware.Api.IDevResponseListenerImplementor> (
					ref weak_implementor_SetHResponseListener,
					__CreateIDevResponseListenerImplementor,
					SetHResponseListener,
					(__h) => __h.OnDevResponseHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<Com.Tuya.Sdk.Hardware.Api.IDevResponseListener, Com.Tuya.Sdk.Hardware.Api.IDevResponseListenerImplementor> (
					ref weak_implementor_SetHResponseListener,
					Com.Tuya.Sdk.Hardware.Api.IDevResponseListenerImplementor.__IsEmpty,
					(__v) => SetHResponseListener (null),
					(__h) => __h.OnDevResponseHandler -= value);
			}
		}

		/// <summary>
		/// Shares the implementor and its registration with DevResponse, so removing every
		/// DevUpdate handler leaves the Java listener set while any DevResponse handler remains.
		/// </summary>
		public event EventHandler<Com.Tuya.Sdk.Hardware.Api.DevUpdateEventArgs?> DevUpdate {
			add {
				EventHelper.AddEventHandler<Com.Tuya.Sdk.Hardware.Api.IDevResponseListener, Com.Tuya.Sdk.Hardware.Api.IDevResponseListenerImplementor> (
					ref weak_implementor_SetHResponseListener,
					__CreateIDevResponseListenerImplementor,
					SetHResponseListener,
					(__h) => __h.OnDevUpdateHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<Com.Tuya.Sdk.Hardware.Api.IDevResponseListener, Com.Tuya.Sdk.Hardware.Api.IDevResponseListenerImplementor> (
					ref weak_implementor_SetHResponseListener,
					Com.Tuya.Sdk.Hardware.Api.IDevResponseListenerImplementor.__IsEmpty,
					(__v) => SetHResponseListener (null),
					(__h) => __h.OnDevUpdateHandler -= value);
			}
		}
	}
}
