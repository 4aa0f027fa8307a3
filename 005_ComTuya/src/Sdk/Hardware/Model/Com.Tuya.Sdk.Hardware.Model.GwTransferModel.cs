/*
 * Exposes a Java gateway-transfer object to managed code and lets managed subclasses override its
 * Java methods. Each Java method has two paths. A public virtual method packs its arguments into
 * JNI values and invokes the Java method through the shared _members table. A static n_ entry
 * point is what Java calls back into; it unwraps the JNI handles and dispatches to the managed
 * virtual method. The Register attribute on each public method names the Java method, its JNI
 * signature and the Get...Handler that lazily builds and caches the callback delegate. No gateway,
 * listener or service state is kept in managed fields, so every call acts on the Java instance
 * behind the handle.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Hardware.Model
{
	/// <summary>
	/// Implements Handler.ICallback and IDevResponseListener as well as ITransferModel, so one
	/// instance can be passed wherever Android expects a message callback or the SDK expects a
	/// device-response listener. DoNotGenerateAcw means no extra Java wrapper class is emitted for
	/// this exact type, while managed subclasses still get their own.
	/// </summary>
	[Register ("com/tuya/sdk/hardware/model/GwTransferModel", DoNotGenerateAcw=true)]
	public class GwTransferModel : global::Java.Lang.Object, global::Android.OS.Handler.ICallback, global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener, global::Com.Tuya.Sdk.Hardware.Model.ITransferModel
	{
		/// <summary>
		/// Mirrors the Java static field TAG. Because it is a const, its value is built into
		/// callers and is not read from Java at run time.
		/// </summary>
		[Register ("TAG")]
		public const string Tag = "GwTransferModel";

		/// <summary>
		/// Per-class table of JNI class and method IDs. Each method looks up its ID by its __id
		/// string on first use and reuses it after that, so every signature string below must match
		/// the Java class exactly or the lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/hardware/model/GwTransferModel", typeof (GwTransferModel));

		/// <summary>
		/// Raw JNI reference to the Java class, for code that needs the jclass directly and not
		/// through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding sits in the class hierarchy.
		/// When the instance is exactly this type, the Invoke calls on _members dispatch virtually.
		/// For a managed subclass they call the Java method non-virtually, so an override that
		/// calls base reaches Java and does not loop back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Paired with ThresholdClass above; both must name this same binding type for that
		/// dispatch choice to be made correctly.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer decides whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected GwTransferModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java instance unless a handle is already present.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe GwTransferModel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// The handle is already set when Java created the object first and the runtime is now
			// building its managed peer; returning here stops a second Java object from being
			// made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing GetType() means a managed subclass gets its matching Java subclass created,
			// so its overrides are reachable from Java; for this exact type the plain Java class
			// is created.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// SetHandle takes ownership of the returned local reference, so it must not be deleted
			// here.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the pairing of the new Java object with this managed instance and relies
			// on the handle set just before it.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached callback delegate for Java calls of addGw(HgwBean). It stays null until the
		/// runtime first asks for the handler and is then reused for every later registration.
		/// </summary>
		static Delegate cb_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of AddGw(HgwBean), and the runtime finds it by that
		/// name, which is why no managed code calls it.
		/// </summary>
		static Delegate GetAddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler ()
		{
			// The lazy creation takes no lock, so two threads can each build a delegate; either
			// one works, because both wrap the same static method.
			if (cb_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_ == null)
				cb_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_);
			// CreateDelegate wraps the static method so that a managed exception thrown during the
			// callback is handled by the runtime rather than crossing the native boundary
			// unchecked.
			return cb_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
		}

		/// <summary>
		/// Runs when Java calls addGw on an instance whose managed type overrides AddGw. Both
		/// handles are borrowed from Java for the length of the call, hence DoNotTransfer: the
		/// wrappers look up or create peers without taking ownership of the references.
		/// </summary>
		static void n_AddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gw)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0 = global::Java.Lang.Object.GetObject<Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_gw, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual method, so the most derived override runs; a null
			// Java argument arrives as a null HgwBean.
			__this.AddGw (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the gateway object to Java. A null gw is sent as a null Java reference, not
		/// rejected.
		/// </summary>
		[Register ("addGw", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", "GetAddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler")]
		public virtual unsafe void AddGw (Com.Tuya.Smart.Android.Hardware.Bean.HgwBean gw)
		{
			const string __id = "addGw.(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V";
			try {
				// The argument block lives on the stack and is sized to the Java parameter count,
				// which is one slot here.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((gw == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gw).Handle);
				// Virtual or non-virtual dispatch is chosen by the threshold properties; a Java
				// exception thrown by the call surfaces here as a managed exception.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps gw reachable until the Java call returns. Without it the collector could
				// finalize the wrapper after its Handle was read and release the reference Java is
				// still using.
				global::System.GC.KeepAlive (gw);
			}
		}

		static Delegate cb_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the two-argument addGw overload, built and cached the same way as the
		/// one-argument handler.
		/// </summary>
		static Delegate GetAddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_Handler ()
		{
			if (cb_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ == null)
				cb_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_);
			return cb_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback path for addGw(HgwBean, String): the bean and the string each arrive as
		/// borrowed handles.
		/// </summary>
		static void n_AddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bean, IntPtr native_localKey)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0 = global::Java.Lang.Object.GetObject<Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_bean, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string's text into a new managed string; the Java reference stays
			// owned by Java.
			string p1 = Android.Runtime.JNIEnv.GetString (native_localKey, JniHandleOwnership.DoNotTransfer);
			__this.AddGw (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overload that also hands Java a localKey string along with the gateway.
		/// </summary>
		[Register ("addGw", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;Ljava/lang/String;)V", "GetAddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_Handler")]
		public virtual unsafe void AddGw (Com.Tuya.Smart.Android.Hardware.Bean.HgwBean bean, string localKey)
		{
			const string __id = "addGw.(Lcom/tuya/smart/android/hardware/bean/HgwBean;Ljava/lang/String;)V";
			// Creates a JNI local reference for the string, and this method owns it.
			IntPtr native_localKey = JNIEnv.NewString (localKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((bean == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bean).Handle);
				__args [1] = new JniArgumentValue (native_localKey);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Freed in finally so that a Java exception cannot leak the local reference. Each
				// native frame has a limited local-reference table, and repeated leaks would
				// eventually overflow it.
				JNIEnv.DeleteLocalRef (native_localKey);
				global::System.GC.KeepAlive (bean);
			}
		}

		static Delegate cb_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_;
#pragma warning disable 0169
		static Delegate GetControl_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_Handler ()
		{
			if (cb_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_ == null)
				cb_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_Control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_);
			return cb_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_;
		}

		/// <summary>
		/// Callback path for control; type crosses as a plain int, while the string, array and
		/// callback arrive as handles that need converting.
		/// </summary>
		static void n_Control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_devId, int type, IntPtr native_data, IntPtr native_controlCallback)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_devId, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a fresh managed array; a null Java array gives a
			// null p2.
			byte[] p2 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			Com.Tuya.Sdk.Hardware.Api.ITransferResultCallback p3 = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Api.ITransferResultCallback> (native_controlCallback, JniHandleOwnership.DoNotTransfer);
			__this.Control (p0, type, p2, p3);
			// After the override returns, its array is written back into the Java array so that
			// any byte changes the override made reach the Java caller. This step is skipped when
			// no array was passed.
			if (p2 != null)
				Android.Runtime.JNIEnv.CopyArray (p2, native_data);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends a payload to the device devId. type is passed to Java unchanged. The Java method
		/// returns nothing, so any outcome can only arrive through controlCallback or as an
		/// exception.
		/// </summary>
		[Register ("control", "(Ljava/lang/String;I[BLcom/tuya/sdk/hardware/api/ITransferResultCallback;)V", "GetControl_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_Handler")]
		public virtual unsafe void Control (string devId, int type, byte[] data, Com.Tuya.Sdk.Hardware.Api.ITransferResultCallback controlCallback)
		{
			const string __id = "control.(Ljava/lang/String;I[BLcom/tuya/sdk/hardware/api/ITransferResultCallback;)V";
			IntPtr native_devId = JNIEnv.NewString (devId);
			// Copies data into a new Java byte[]. For example, 4 managed bytes give a 4-element
			// Java array with the same values, and it stays separate from the managed array until
			// the copy-back below.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_devId);
				__args [1] = new JniArgumentValue (type);
				__args [2] = new JniArgumentValue (native_data);
				// A null callback is sent as a null reference; a non-null one must be a
				// Java.Lang.Object, or the cast throws InvalidCastException before Java is
				// reached.
				__args [3] = new JniArgumentValue ((controlCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) controlCallback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_devId);
				if (data != null) {
					// Copies the Java array back over data, so bytes that Java changed during the
					// call become visible to the caller. In the 4-byte example all 4 managed bytes
					// are overwritten, whether or not they changed.
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps both managed objects alive until the Java call and the copy-back have
				// finished.
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (controlCallback);
			}
		}

		static Delegate cb_deleteDev_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDeleteDev_Ljava_lang_String_Handler ()
		{
			if (cb_deleteDev_Ljava_lang_String_ == null)
				cb_deleteDev_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteDev_Ljava_lang_String_);
			return cb_deleteDev_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback path for deleteDev: only a string has to be converted before the managed method
		/// runs.
		/// </summary>
		static void n_DeleteDev_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_devId)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_devId, JniHandleOwnership.DoNotTransfer);
			__this.DeleteDev (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks Java to remove the entry for devId. Nothing is returned, so whether the id existed
		/// cannot be seen here.
		/// </summary>
		[Register ("deleteDev", "(Ljava/lang/String;)V", "GetDeleteDev_Ljava_lang_String_Handler")]
		public virtual unsafe void DeleteDev (string devId)
		{
			const string __id = "deleteDev.(Ljava/lang/String;)V";
			// The local string reference is released in finally, so a failure inside Java cannot
			// leak it.
			IntPtr native_devId = JNIEnv.NewString (devId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_devId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_devId);
			}
		}

		static Delegate cb_getDevId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetDevId_Ljava_lang_String_Handler ()
		{
			if (cb_getDevId_Ljava_lang_String_ == null)
				cb_getDevId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDevId_Ljava_lang_String_);
			return cb_getDevId_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback path for getDevId, which must return a Java reference, not a managed object.
		/// </summary>
		static IntPtr n_GetDevId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_devId)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_devId, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference to the Java object behind the returned
			// bean, and Java manages it after return; a null result is returned as a zero handle.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetDevId (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the HgwBean that Java finds for devId; a null Java result is returned as null.
		/// </summary>
		[Register ("getDevId", "(Ljava/lang/String;)Lcom/tuya/smart/android/hardware/bean/HgwBean;", "GetGetDevId_Ljava_lang_String_Handler")]
		public virtual unsafe Com.Tuya.Smart.Android.Hardware.Bean.HgwBean GetDevId (string devId)
		{
			const string __id = "getDevId.(Ljava/lang/String;)Lcom/tuya/smart/android/hardware/bean/HgwBean;";
			IntPtr native_devId = JNIEnv.NewString (devId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_devId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned reference to GetObject. If a managed peer
				// for that Java object already exists, that peer is returned and the extra
				// reference is released.
				return global::Java.Lang.Object.GetObject<Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_devId);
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
		/// Callback path for handleMessage, used when Java delivers an Android Message to a managed
		/// subclass.
		/// </summary>
		static bool n_HandleMessage_Landroid_os_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.OS.Message p0 = global::Java.Lang.Object.GetObject<Android.OS.Message> (native_msg, JniHandleOwnership.DoNotTransfer);
			// The override's bool goes straight back to the Android Handler that called into Java.
			bool __ret = __this.HandleMessage (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Follows the Handler callback contract: true means the message was consumed, which stops
		/// the Handler from passing it on to its own handleMessage.
		/// </summary>
		[Register ("handleMessage", "(Landroid/os/Message;)Z", "GetHandleMessage_Landroid_os_Message_Handler")]
		public virtual unsafe bool HandleMessage (Android.OS.Message msg)
		{
			const string __id = "handleMessage.(Landroid/os/Message;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((msg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) msg).Handle);
				// The Java boolean comes back as a C# bool with no handle to release, so only msg
				// needs KeepAlive.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (msg);
			}
		}

		static Delegate cb_justStopService_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetJustStopService_Landroid_content_Context_Handler ()
		{
			if (cb_justStopService_Landroid_content_Context_ == null)
				cb_justStopService_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_JustStopService_Landroid_content_Context_);
			return cb_justStopService_Landroid_content_Context_;
		}

		/// <summary>
		/// Callback path for justStopService; the Context arrives as a borrowed handle.
		/// </summary>
		static void n_JustStopService_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.JustStopService (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// A separate Java method from StopService with the same Context-only signature; what sets
		/// them apart is decided on the Java side.
		/// </summary>
		[Register ("justStopService", "(Landroid/content/Context;)V", "GetJustStopService_Landroid_content_Context_Handler")]
		public virtual unsafe void JustStopService (Android.Content.Context context)
		{
			const string __id = "justStopService.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the Context handle crosses to Java; a null context is sent as a null
				// reference and is not checked here.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		static Delegate cb_onDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_;
#pragma warning disable 0169
		static Delegate GetOnDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_Handler ()
		{
			if (cb_onDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_ == null)
				cb_onDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_);
			return cb_onDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_;
		}

		/// <summary>
		/// Runs when Java calls onDevResponse on a managed subclass, so an override sees each
		/// response; calling base forwards it to the Java handling.
		/// </summary>
		static void n_OnDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Tuya.Sdk.Hardware.Bean.HResponse p0 = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Bean.HResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			__this.OnDevResponse (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Part of IDevResponseListener. When this object is registered as a listener, responses
		/// arrive here; calling it from managed code runs the Java implementation with the given
		/// response.
		/// </summary>
		[Register ("onDevResponse", "(Lcom/tuya/sdk/hardware/bean/HResponse;)V", "GetOnDevResponse_Lcom_tuya_sdk_hardware_bean_HResponse_Handler")]
		public virtual unsafe void OnDevResponse (Com.Tuya.Sdk.Hardware.Bean.HResponse response)
		{
			const string __id = "onDevResponse.(Lcom/tuya/sdk/hardware/bean/HResponse;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (response);
			}
		}

		static Delegate cb_onDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z;
#pragma warning disable 0169
		static Delegate GetOnDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_ZHandler ()
		{
			if (cb_onDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z == null)
				cb_onDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z);
			return cb_onDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z;
		}

		/// <summary>
		/// The online flag arrives as a plain bool because JNI booleans need no handle conversion.
		/// </summary>
		static void n_OnDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_gw, bool online)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0 = global::Java.Lang.Object.GetObject<Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_gw, JniHandleOwnership.DoNotTransfer);
			__this.OnDevUpdate (p0, online);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reports a gateway to Java together with its online flag.
		/// </summary>
		[Register ("onDevUpdate", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;Z)V", "GetOnDevUpdate_Lcom_tuya_smart_android_hardware_bean_HgwBean_ZHandler")]
		public virtual unsafe void OnDevUpdate (Com.Tuya.Smart.Android.Hardware.Bean.HgwBean gw, bool online)
		{
			const string __id = "onDevUpdate.(Lcom/tuya/smart/android/hardware/bean/HgwBean;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((gw == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gw).Handle);
				// The bool is packed directly into the argument block, and unlike gw it holds no
				// reference that needs KeepAlive.
				__args [1] = new JniArgumentValue (online);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (gw);
			}
		}

		static Delegate cb_queryDev;
#pragma warning disable 0169
		static Delegate GetQueryDevHandler ()
		{
			if (cb_queryDev == null)
				cb_queryDev = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_QueryDev);
			return cb_queryDev;
		}

		/// <summary>
		/// JavaList.ToLocalJniHandle turns the override's result into a Java List reference. A
		/// JavaList is passed by its own handle; any other IList has its items copied into a new
		/// Java list.
		/// </summary>
		static IntPtr n_QueryDev (IntPtr jnienv, IntPtr native__this)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>.ToLocalJniHandle (__this.QueryDev ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java List wrapped as a JavaList, a view backed by the Java object, so reads
		/// go through JNI each time and Java-side changes show through.
		/// </summary>
		[Register ("queryDev", "()Ljava/util/List;", "GetQueryDevHandler")]
		public virtual unsafe IList<Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> QueryDev ()
		{
			const string __id = "queryDev.()Ljava/util/List;";
			// No arguments are needed, so null stands in for the empty argument block.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JavaList<Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
#pragma warning disable 0169
		static Delegate GetRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler ()
		{
			if (cb_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ == null)
				cb_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_);
			return cb_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
		}

		/// <summary>
		/// Callback path for registerDevResponseListener; the listener handle is wrapped as the
		/// managed interface before dispatch.
		/// </summary>
		static void n_RegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Tuya.Sdk.Hardware.Api.IDevResponseListener p0 = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Api.IDevResponseListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RegisterDevResponseListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Hands the listener to Java by handle. The cast throws InvalidCastException for any
		/// implementation that is not a Java.Lang.Object. Because this class implements
		/// IDevResponseListener, a GwTransferModel can itself be registered.
		/// </summary>
		[Register ("registerDevResponseListener", "(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V", "GetRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler")]
		public virtual unsafe void RegisterDevResponseListener (Com.Tuya.Sdk.Hardware.Api.IDevResponseListener listener)
		{
			const string __id = "registerDevResponseListener.(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		static Delegate cb_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_;
#pragma warning disable 0169
		static Delegate GetRegisterHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_Handler ()
		{
			if (cb_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_ == null)
				cb_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_);
			return cb_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_;
		}

		/// <summary>
		/// Callback path for registerHardwareLogListener, unwrapping the listener the same way as
		/// the response listener.
		/// </summary>
		static void n_RegisterHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Tuya.Sdk.Hardware.Api.IHardwareLogListener p0 = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Api.IHardwareLogListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RegisterHardwareLogListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Registers a log listener with Java through the same handle-passing path; a null listener
		/// is sent as a null reference.
		/// </summary>
		[Register ("registerHardwareLogListener", "(Lcom/tuya/sdk/hardware/api/IHardwareLogListener;)V", "GetRegisterHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_Handler")]
		public virtual unsafe void RegisterHardwareLogListener (Com.Tuya.Sdk.Hardware.Api.IHardwareLogListener listener)
		{
			const string __id = "registerHardwareLogListener.(Lcom/tuya/sdk/hardware/api/IHardwareLogListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		static Delegate cb_registerTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_;
#pragma warning disable 0169
		static Delegate GetRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_Handler ()
		{
			if (cb_registerTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ == null)
				cb_registerTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_);
			return cb_registerTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_;
		}

		/// <summary>
		/// Callback path for registerTCPServiceStatusListener.
		/// </summary>
		static void n_RegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener p0 = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RegisterTCPServiceStatusListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Registers a service-status listener. It has the same cast rule as the other registration
		/// methods: only Java.Lang.Object implementations can be passed.
		/// </summary>
		[Register ("registerTCPServiceStatusListener", "(Lcom/tuya/sdk/hardware/api/IServiceStatusListener;)V", "GetRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_Handler")]
		public virtual unsafe void RegisterTCPServiceStatusListener (Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener listener)
		{
			const string __id = "registerTCPServiceStatusListener.(Lcom/tuya/sdk/hardware/api/IServiceStatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		static Delegate cb_startService_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetStartService_Landroid_content_Context_Handler ()
		{
			if (cb_startService_Landroid_content_Context_ == null)
				cb_startService_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartService_Landroid_content_Context_);
			return cb_startService_Landroid_content_Context_;
		}

		/// <summary>
		/// Callback path for startService; the Context is wrapped without taking ownership.
		/// </summary>
		static void n_StartService_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.StartService (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Starts the service with the given Context. Which Context to use is the caller's choice
		/// and is not checked here.
		/// </summary>
		[Register ("startService", "(Landroid/content/Context;)V", "GetStartService_Landroid_content_Context_Handler")]
		public virtual unsafe void StartService (Android.Content.Context context)
		{
			const string __id = "startService.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		static Delegate cb_stopService_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetStopService_Landroid_content_Context_Handler ()
		{
			if (cb_stopService_Landroid_content_Context_ == null)
				cb_stopService_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopService_Landroid_content_Context_);
			return cb_stopService_Landroid_content_Context_;
		}

		/// <summary>
		/// Callback path for stopService, which mirrors startService.
		/// </summary>
		static void n_StopService_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.StopService (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Stops the service through the Java method, passing the Context by handle.
		/// </summary>
		[Register ("stopService", "(Landroid/content/Context;)V", "GetStopService_Landroid_content_Context_Handler")]
		public virtual unsafe void StopService (Android.Content.Context context)
		{
			const string __id = "stopService.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		static Delegate cb_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
#pragma warning disable 0169
		static Delegate GetUnRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler ()
		{
			if (cb_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ == null)
				cb_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_);
			return cb_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
		}

		/// <summary>
		/// Callback path for unRegisterDevResponseListener.
		/// </summary>
		static void n_UnRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Tuya.Sdk.Hardware.Api.IDevResponseListener p0 = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Api.IDevResponseListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.UnRegisterDevResponseListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passing the same managed listener object that was registered sends Java a reference to
		/// the same Java object, which lets Java match it against the earlier registration.
		/// </summary>
		[Register ("unRegisterDevResponseListener", "(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V", "GetUnRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler")]
		public virtual unsafe void UnRegisterDevResponseListener (Com.Tuya.Sdk.Hardware.Api.IDevResponseListener listener)
		{
			const string __id = "unRegisterDevResponseListener.(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		static Delegate cb_unRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_;
#pragma warning disable 0169
		static Delegate GetUnRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_Handler ()
		{
			if (cb_unRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ == null)
				cb_unRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_);
			return cb_unRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_;
		}

		/// <summary>
		/// Callback path for unRegisterTCPServiceStatusListener, the last of the paired register
		/// and unregister entry points.
		/// </summary>
		static void n_UnRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			Com.Tuya.Sdk.Hardware.Model.GwTransferModel __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Model.GwTransferModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener p0 = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.UnRegisterTCPServiceStatusListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Removes a service-status listener. Give it the same object passed to
		/// RegisterTCPServiceStatusListener so that Java receives the same Java object.
		/// </summary>
		[Register ("unRegisterTCPServiceStatusListener", "(Lcom/tuya/sdk/hardware/api/IServiceStatusListener;)V", "GetUnRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_Handler")]
		public virtual unsafe void UnRegisterTCPServiceStatusListener (Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener listener)
		{
			const string __id = "unRegisterTCPServiceStatusListener.(Lcom/tuya/sdk/hardware/api/IServiceStatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

	}
}
