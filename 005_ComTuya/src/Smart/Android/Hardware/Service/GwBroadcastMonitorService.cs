/*
 * Exposes a Java Android service class to .NET through JNI, so that calls can go in both
 * directions. Java reaches managed code through the static n_ entry points, which the runtime
 * finds through the delegate getters named in each Register attribute. Each entry point turns raw
 * handles into managed objects and calls the public virtual method, so a managed override runs in
 * place of the Java one. Without an override, that virtual method's body marshals the arguments
 * back and invokes the Java implementation by name and JNI signature. Every member shares the
 * static _members table, which caches the Java class and method lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Hardware.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.hardware.service']/class[@name='GwBroadcastMonitorService']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/hardware/service/GwBroadcastMonitorService", DoNotGenerateAcw=true)]
	public class GwBroadcastMonitorService : global::Android.App.Service, global::Android.OS.Handler.ICallback, global::Com.Tuya.Smart.Android.Device.Callback.IPackageCallback {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.smart.android.hardware.service']/class[@name='GwBroadcastMonitorService']/field[@name='PERIOD']"
		[Register ("PERIOD")]
		public const long Period = (long) 5000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.smart.android.hardware.service']/class[@name='GwBroadcastMonitorService']/field[@name='TAG']"
		[Register ("TAG")]
		public const string Tag = (string) "GwBroadcastMonitorService";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.smart.android.hardware.service']/class[@name='GwBroadcastMonitorService']/field[@name='mVersion']"
		[Register ("mVersion")]
		public const string MVersion = (string) "3.0";

		/// <summary>
		/// One table serves the whole class; the managed type argument lets the runtime map Java
		/// instances of this class back to GwBroadcastMonitorService.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/android/hardware/service/GwBroadcastMonitorService", typeof (GwBroadcastMonitorService));

		internal static IntPtr class_ref {
			get {
				// Same raw JNI class handle that ThresholdClass returns.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These two members tell the runtime which class the binding ends at, so the InvokeVirtual
		/// calls below can call the Java method non-virtually when a managed subclass overrides it
		/// and calls base, instead of looping back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the handle's reference.
		/// </summary>
		protected GwBroadcastMonitorService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.hardware.service']/class[@name='GwBroadcastMonitorService']/constructor[@name='GwBroadcastMonitorService' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GwBroadcastMonitorService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already exists for this wrapper, so creating a
			// second one would leave two Java instances for one managed object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// GetType() is passed so a managed subclass gets a Java instance of its own Java
				// type rather than of this base class.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is set before FinishCreateInstance runs the Java constructor, so
				// callbacks made during construction can already find this managed peer.
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback; it is created on first request and
		/// then reused.
		/// </summary>
		static Delegate cb_OnSmartConfigResultCallback_ILjava_lang_String_;
#pragma warning disable 0169

		static Delegate GetOnSmartConfigResultCallback_ILjava_lang_String_Handler ()
		{
			// JNINativeWrapper wraps the method so a managed exception does not unwind straight
			// through the native frame.
			if (cb_OnSmartConfigResultCallback_ILjava_lang_String_ == null)
				cb_OnSmartConfigResultCallback_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnSmartConfigResultCallback_ILjava_lang_String_);
			return cb_OnSmartConfigResultCallback_ILjava_lang_String_;
		}

		static void n_OnSmartConfigResultCallback_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int code, IntPtr native_resultData)
		{
			// The handles belong to the Java caller, so DoNotTransfer leaves their references
			// alone; the virtual call then reaches any managed override.
			global::Com.Tuya.Smart.Android.Hardware.Service.GwBroadcastMonitorService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Service.GwBroadcastMonitorService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string before the call.
			string? resultData = JNIEnv.GetString (native_resultData, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSmartConfigResultCallback (code, resultData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware.service']/class[@name='GwBroadcastMonitorService']/method[@name='OnSmartConfigResultCallback' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("OnSmartConfigResultCallback", "(ILjava/lang/String;)V", "GetOnSmartConfigResultCallback_ILjava_lang_String_Handler")]
		public virtual unsafe void OnSmartConfigResultCallback (int code, string? resultData)
		{
			// The local reference made here is freed in the finally block, so it is released even
			// when the Java call throws.
			IntPtr native_resultData = JNIEnv.NewString (resultData);
			try {
				// Slot order must match the signature (ILjava/lang/String;)V: the int comes first
				// and the string handle second.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (code);
				__args [1] = new JniArgumentValue (native_resultData);
				// The key "name.signature" picks the Java method, and its looked-up ID is cached
				// in _members.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("OnSmartConfigResultCallback.(ILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_resultData);
			}
		}

		static Delegate cb_getGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
#pragma warning disable 0169

		static Delegate GetGetGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler ()
		{
			if (cb_getGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_ == null)
				cb_getGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_);
			return cb_getGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
		}

		static void n_GetGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gwBean)
		{
			// Looks up or creates the managed wrappers for both handles without taking ownership
			// of them.
			global::Com.Tuya.Smart.Android.Hardware.Service.GwBroadcastMonitorService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Service.GwBroadcastMonitorService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? gwBean = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_gwBean, JniHandleOwnership.DoNotTransfer)!;
			__this.GetGWBean (gwBean);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware.service']/class[@name='GwBroadcastMonitorService']/method[@name='getGWBean' and count(parameter)=1 and parameter[1][@type='com.tuya.smart.android.hardware.bean.HgwBean']]"
		[Register ("getGWBean", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", "GetGetGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler")]
		public virtual unsafe void GetGWBean (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? gwBean)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null bean is passed as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue (gwBean == null ? IntPtr.Zero : ((global::Java.Lang.Object) gwBean).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getGWBean.(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", this, __args);
			} finally {
				// Keeps the managed bean reachable until the Java call returns, so its handle
				// cannot be released during the call.
				global::System.GC.KeepAlive (gwBean);
			}
		}

		static Delegate cb_handleMessage_Landroid_os_Message_;
#pragma warning disable 0169

		static Delegate GetHandleMessage_Landroid_os_Message_Handler ()
		{
			if (cb_handleMessage_Landroid_os_Message_ == null)
				cb_handleMessage_Landroid_os_Message_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HandleMessage_Landroid_os_Message_);
			return cb_handleMessage_Landroid_os_Message_;
		}

		/// <summary>
		/// Entry point for the Handler.Callback method that Java calls when a message is
		/// dispatched.
		/// </summary>
		static bool n_HandleMessage_Landroid_os_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			global::Com.Tuya.Smart.Android.Hardware.Service.GwBroadcastMonitorService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Service.GwBroadcastMonitorService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Message? msg = global::Java.Lang.Object.GetObject<global::Android.OS.Message> (native_msg, JniHandleOwnership.DoNotTransfer)!;
			// By the Handler.Callback contract, returning true tells the Handler that the message
			// was handled and needs no further processing.
			bool __ret = __this.HandleMessage (msg);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware.service']/class[@name='GwBroadcastMonitorService']/method[@name='handleMessage' and count(parameter)=1 and parameter[1][@type='android.os.Message']]"
		[Register ("handleMessage", "(Landroid/os/Message;)Z", "GetHandleMessage_Landroid_os_Message_Handler")]
		public virtual unsafe bool HandleMessage (global::Android.OS.Message? msg)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (msg == null ? IntPtr.Zero : ((global::Java.Lang.Object) msg).Handle);
				// The Java boolean comes back directly as a managed bool, with no handle to
				// release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("handleMessage.(Landroid/os/Message;)Z", this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (msg);
			}
		}

		static Delegate cb_onBind_Landroid_content_Intent_;
#pragma warning disable 0169

		static Delegate GetOnBind_Landroid_content_Intent_Handler ()
		{
			if (cb_onBind_Landroid_content_Intent_ == null)
				cb_onBind_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnBind_Landroid_content_Intent_);
			return cb_onBind_Landroid_content_Intent_;
		}

		static IntPtr n_OnBind_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
		{
			global::Com.Tuya.Smart.Android.Hardware.Service.GwBroadcastMonitorService __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Service.GwBroadcastMonitorService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Intent? intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer)!;
			// Turns the returned binder into a new local JNI reference so that Java receives a
			// reference it owns.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnBind (intent));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware.service']/class[@name='GwBroadcastMonitorService']/method[@name='onBind' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler")]
		public override unsafe global::Android.OS.IBinder? OnBind (global::Android.Content.Intent? intent)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				// Calls the Java onBind with the intent and receives the binder as a local
				// reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onBind.(Landroid/content/Intent;)Landroid/os/IBinder;", this, __args);
				// TransferLocalRef hands that local reference to the returned wrapper, which then
				// releases it.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the intent wrapper alive until the Java call has returned.
				global::System.GC.KeepAlive (intent);
			}
		}

	}
}
