/*
 * Wraps a Java peer object so managed code can start and stop its monitoring, add or remove two
 * kinds of listeners, and drop a gateway by id, with each call marshalled across JNI. Every public
 * method packs its one argument into a single-slot stack buffer and invokes the Java method of the
 * same name through the shared static member table _members. Calls from Java come back through one
 * cached delegate per method: the n_ callback rebuilds managed objects from the raw handles and
 * dispatches to the virtual method, so a managed subclass override runs. Listener and context
 * arguments are kept alive until the Java call returns, and string arguments become local
 * references that are freed afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Hardware.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='GwBroadcastMonitorModel']"
	[global::Android.Runtime.Register ("com/tuya/sdk/hardware/model/GwBroadcastMonitorModel", DoNotGenerateAcw=true)]
	public class GwBroadcastMonitorModel : global::Java.Lang.Object {


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='GwBroadcastMonitorModel']/constructor[@name='GwBroadcastMonitorModel' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GwBroadcastMonitorModel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the Java side created this object first and is now activating its managed peer,
			// Handle is already set, so returning here keeps a second Java instance from being
			// made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for the no-argument signature. Passing GetType() lets
				// a managed subclass be created as its own Java type rather than as this class.
				JniObjectReference h = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the new local reference to this wrapper. Binding must
				// happen before FinishCreateInstance, which needs a bound handle to run the
				// constructor on.
				SetHandle (h.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the allocated object, which completes
				// the two-step create.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of registerDevConfigListener. It stays null until the
		/// handler below is first asked for, and is then reused.
		/// </summary>
		static Delegate cb_registerDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of RegisterDevConfigListener and called when a Java
		/// subclass's native method is bound. JNINativeWrapper wraps the callback so a managed
		/// exception is passed back to Java instead of escaping the native frame.
		/// </summary>
		static Delegate GetRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_Handler ()
		{
			if (cb_registerDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ == null)
				cb_registerDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_);
			return cb_registerDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_;
		}

		/// <summary>
		/// Entry point from Java. jnienv and native__this identify the calling thread's environment
		/// and the Java object, and native_listener is a reference this method does not own, hence
		/// DoNotTransfer.
		/// </summary>
		static void n_RegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwBroadcastMonitorModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ! only silences nullability warnings. A null Java reference still becomes a null
			// managed listener and is passed on as is.
			var listener = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch reaches a managed subclass override here, which is how such a
			// subclass intercepts calls made from Java.
			__this.RegisterDevConfigListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='GwBroadcastMonitorModel']/method[@name='registerDevConfigListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevConfigResultListener']]"
		[Register ("registerDevConfigListener", "(Lcom/tuya/sdk/hardware/api/IDevConfigResultListener;)V", "GetRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_Handler")]
		public virtual unsafe void RegisterDevConfigListener (global::Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as a null Java reference. A non-null listener must
				// derive from Java.Lang.Object, or this cast throws InvalidCastException before
				// any Java call.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// The key joins the Java method name and its JNI signature. _members looks up the
				// method ID by this pair, and the virtual call lets a Java-side override run.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("registerDevConfigListener.(Lcom/tuya/sdk/hardware/api/IDevConfigResultListener;)V", this, __args);
			} finally {
				// Keeps the managed listener reachable until the Java call has returned, so its
				// handle cannot be collected in the middle of the call.
				global::System.GC.KeepAlive (listener);
			}
		}

		static Delegate cb_registerDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_;
#pragma warning disable 0169
		static Delegate GetRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_Handler ()
		{
			if (cb_registerDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ == null)
				cb_registerDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_);
			return cb_registerDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_;
		}

		/// <summary>
		/// Same pattern as the config-listener callback, but rebuilds an IDevFindListener and
		/// forwards it to RegisterDevFindListener.
		/// </summary>
		static void n_RegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwBroadcastMonitorModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var listener = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Api.IDevFindListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterDevFindListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='GwBroadcastMonitorModel']/method[@name='registerDevFindListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevFindListener']]"
		[Register ("registerDevFindListener", "(Lcom/tuya/sdk/hardware/api/IDevFindListener;)V", "GetRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_Handler")]
		public virtual unsafe void RegisterDevFindListener (global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null and cast rule as RegisterDevConfigListener: null gives a null
				// reference, and a non-Java.Lang.Object listener throws.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("registerDevFindListener.(Lcom/tuya/sdk/hardware/api/IDevFindListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Callback cache for removeHgwFromMonitorService, whose argument is a string rather than
		/// an object.
		/// </summary>
		static Delegate cb_removeHgwFromMonitorService_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveHgwFromMonitorService_Ljava_lang_String_Handler ()
		{
			if (cb_removeHgwFromMonitorService_Ljava_lang_String_ == null)
				cb_removeHgwFromMonitorService_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveHgwFromMonitorService_Ljava_lang_String_);
			return cb_removeHgwFromMonitorService_Ljava_lang_String_;
		}

		static void n_RemoveHgwFromMonitorService_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gwId)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwBroadcastMonitorModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string without taking ownership of
			// native_gwId. A null reference gives null despite the !.
			var gwId = Android.Runtime.JNIEnv.GetString (native_gwId, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveHgwFromMonitorService (gwId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='GwBroadcastMonitorModel']/method[@name='removeHgwFromMonitorService' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeHgwFromMonitorService", "(Ljava/lang/String;)V", "GetRemoveHgwFromMonitorService_Ljava_lang_String_Handler")]
		public virtual unsafe void RemoveHgwFromMonitorService (string? gwId)
		{
			// Creates a new Java local reference holding the id. A null gwId yields IntPtr.Zero,
			// so the Java method receives null.
			IntPtr native_gwId = Android.Runtime.JNIEnv.NewString (gwId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_gwId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeHgwFromMonitorService.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs in finally so the local reference is released even when the Java method
				// throws. Each call creates one, so skipping this would leave a local reference
				// behind per call on that thread.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_gwId);
			}
		}

		/// <summary>
		/// Callback cache for startMonitor, which takes an Android Context.
		/// </summary>
		static Delegate cb_startMonitor_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetStartMonitor_Landroid_content_Context_Handler ()
		{
			if (cb_startMonitor_Landroid_content_Context_ == null)
				cb_startMonitor_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartMonitor_Landroid_content_Context_);
			return cb_startMonitor_Landroid_content_Context_;
		}

		static void n_StartMonitor_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwBroadcastMonitorModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the listener callbacks there is no ! here, matching the nullable Context
			// parameter of StartMonitor.
			var context = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.StartMonitor (context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='GwBroadcastMonitorModel']/method[@name='startMonitor' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("startMonitor", "(Landroid/content/Context;)V", "GetStartMonitor_Landroid_content_Context_Handler")]
		public virtual unsafe void StartMonitor (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as a null Java reference. No check is made in managed
				// code before the call.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startMonitor.(Landroid/content/Context;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Callback cache for stopService. Nothing in this class checks that StartMonitor was
		/// called first or that both calls use the same Context.
		/// </summary>
		static Delegate cb_stopService_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetStopService_Landroid_content_Context_Handler ()
		{
			if (cb_stopService_Landroid_content_Context_ == null)
				cb_stopService_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopService_Landroid_content_Context_);
			return cb_stopService_Landroid_content_Context_;
		}

		static void n_StopService_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwBroadcastMonitorModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.StopService (context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='GwBroadcastMonitorModel']/method[@name='stopService' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("stopService", "(Landroid/content/Context;)V", "GetStopService_Landroid_content_Context_Handler")]
		public virtual unsafe void StopService (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same marshalling as StartMonitor. The Context handle is passed directly and kept
				// alive by the finally block.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("stopService.(Landroid/content/Context;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Callback cache for unRegisterDevConfigListener, the counterpart of the register callback
		/// above.
		/// </summary>
		static Delegate cb_unRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_;
#pragma warning disable 0169
		static Delegate GetUnRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_Handler ()
		{
			if (cb_unRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ == null)
				cb_unRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_);
			return cb_unRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_;
		}

		static void n_UnRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwBroadcastMonitorModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var listener = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.UnRegisterDevConfigListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='GwBroadcastMonitorModel']/method[@name='unRegisterDevConfigListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevConfigResultListener']]"
		[Register ("unRegisterDevConfigListener", "(Lcom/tuya/sdk/hardware/api/IDevConfigResultListener;)V", "GetUnRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_Handler")]
		public virtual unsafe void UnRegisterDevConfigListener (global::Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the listener's Handle exactly as RegisterDevConfigListener does, so the
				// Java side sees the same object only when the same managed listener instance is
				// given.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("unRegisterDevConfigListener.(Lcom/tuya/sdk/hardware/api/IDevConfigResultListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Callback cache for unRegisterDevFindListener, the counterpart of the find-listener
		/// register callback.
		/// </summary>
		static Delegate cb_unRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_;
#pragma warning disable 0169
		static Delegate GetUnRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_Handler ()
		{
			if (cb_unRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ == null)
				cb_unRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_);
			return cb_unRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_;
		}

		static void n_UnRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwBroadcastMonitorModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var listener = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Api.IDevFindListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.UnRegisterDevFindListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='GwBroadcastMonitorModel']/method[@name='unRegisterDevFindListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevFindListener']]"
		[Register ("unRegisterDevFindListener", "(Lcom/tuya/sdk/hardware/api/IDevFindListener;)V", "GetUnRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_Handler")]
		public virtual unsafe void UnRegisterDevFindListener (global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same rule as the config unregister: the same managed listener instance must be
				// passed for the Java side to receive the reference it registered.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("unRegisterDevFindListener.(Lcom/tuya/sdk/hardware/api/IDevFindListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Per-type table that resolves the Java class by its JNI name and caches method IDs. Every
		/// instance and every call shares it, and as a static readonly field it is set before any
		/// constructor or method here runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/hardware/model/GwBroadcastMonitorModel", typeof (GwBroadcastMonitorModel));

		/// <summary>
		/// Hides the base class_ref with this class's own Java class handle, taken from the shared
		/// member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's table makes base-class calls resolve members on this Java class
		/// and not on java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used with ThresholdType by the runtime to tell this class apart from managed subclasses
		/// that extend it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in _members, which is always GwBroadcastMonitorModel itself,
		/// even for subclasses.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object. transfer says whether this wrapper
		/// takes ownership of javaReference, and no Java constructor is run.
		/// </summary>
		protected GwBroadcastMonitorModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
