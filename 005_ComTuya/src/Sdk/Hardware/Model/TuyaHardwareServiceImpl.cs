/*
 * Lets C# code call a Java hardware-service class, and lets managed subclasses override its
 * methods so that Java calls reach them. Outgoing calls go through the public virtual methods.
 * Each one turns strings, byte arrays and wrapped objects into JNI arguments, invokes the Java
 * method through the shared static member cache, then frees temporary references and keeps
 * argument wrappers alive until the call returns. Incoming calls from Java arrive at the static n_
 * callbacks, which the runtime finds by the handler names in each Register attribute. Each
 * callback unwraps the JNI arguments into managed values and calls the same public virtual method,
 * so an override in a subclass runs. Method IDs are resolved once per "name.signature" key and
 * shared by every instance.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;


namespace Com.Tuya.Sdk.Hardware.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']"
	[global::Android.Runtime.Register ("com/tuya/sdk/hardware/model/TuyaHardwareServiceImpl", DoNotGenerateAcw=true)]
	public class TuyaHardwareServiceImpl : global::Java.Lang.Object, global::Com.Tuya.Sdk.Hardware.Api.ITuyaHardwareService {

		/// <summary>
		/// Member cache bound to the Java class name. Every instance call below looks up its method
		/// by the "name.signature" string in __id, so a mistyped key fails with a missing-method
		/// error at call time rather than when building.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/hardware/model/TuyaHardwareServiceImpl", typeof (TuyaHardwareServiceImpl));

		/// <summary>
		/// Raw JNI class handle taken from the shared cache. It is internal, so code elsewhere in
		/// the assembly can reach the Java class without resolving it again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's cache makes the base Object resolve calls on this instance
		/// against this class's Java method table and not a parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, lets the runtime compare the object's real type with this
		/// bound class. When the real type is a managed subclass, calls to the bound method go to
		/// Java non-virtually, so an override that calls base does not loop back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type the runtime compares against GetType() when choosing between virtual and
		/// non-virtual dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, such as the receiver
		/// handed to an n_ callback. The transfer value says whether the wrapper takes over the
		/// incoming reference or makes its own.
		/// </summary>
		protected TuyaHardwareServiceImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate for the one-argument addHgw. It stays null until the runtime
		/// first binds a managed subclass that overrides it.
		/// </summary>
		static Delegate cb_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the matching Register attribute. The runtime calls this
		/// getter when it registers a managed subclass's natives with Java. The wrapper from
		/// CreateDelegate routes managed exceptions into the runtime's handling instead of letting
		/// them unwind through native frames.
		/// </summary>
		static Delegate GetAddHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler ()
		{
			// Built once and kept in a static field, so the delegate stays reachable for as long
			// as native code may call through it.
			if (cb_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_ == null)
				cb_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_);
			return cb_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
		}

		/// <summary>
		/// Java enters here when the object's real type is a managed subclass. jnienv is the
		/// calling thread's JNI environment, native__this the Java receiver, and native_bean the
		/// raw argument.
		/// </summary>
		static void n_AddHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bean)
		{
			// DoNotTransfer because JNI still owns the local references passed into a native call.
			// The lookup returns the managed peer already tied to this Java object.
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero native_bean gives a null bean, which is forwarded unchanged.
			global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean bean = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_bean, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a subclass override runs. If that override calls base.AddHgw, the
			// call goes back to Java non-virtually.
			__this.AddHgw (bean);
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate cache for the overload that also takes localKey. The two overloads differ only
		/// by JNI signature, so each needs its own handler and delegate.
		/// </summary>
		static Delegate cb_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy build-once pattern as the one-argument handler, but with a delegate shape that
		/// has one more IntPtr for the string.
		/// </summary>
		static Delegate GetAddHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_Handler ()
		{
			if (cb_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ == null)
				cb_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_);
			return cb_addHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_;
		}

		/// <summary>
		/// Unwraps exactly as the one-argument form does, plus the string argument.
		/// </summary>
		static void n_AddHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bean, IntPtr native_localKey)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean bean = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_bean, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a new managed string. A zero handle becomes null, not an
			// empty string.
			string localKey = JNIEnv.GetString (native_localKey, JniHandleOwnership.DoNotTransfer);
			__this.AddHgw (bean, localKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for control. Its delegate shape carries type as a plain int rather than a handle,
		/// so the order of parameters in the cast must match the Java signature exactly.
		/// </summary>
		static Delegate cb_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached wrapper, creating it on first request.
		/// </summary>
		static Delegate GetControl_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_Handler ()
		{
			if (cb_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_ == null)
				cb_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_Control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_);
			return cb_control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_;
		}

		/// <summary>
		/// type arrives by value. devId, data and the callback arrive as JNI references still owned
		/// by the Java caller.
		/// </summary>
		static void n_Control_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_devId, int type, IntPtr native_data, IntPtr native__callback)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string devId = JNIEnv.GetString (native_devId, JniHandleOwnership.DoNotTransfer);
			// GetArray makes a managed copy of the Java byte array. Writes the override makes
			// touch only this copy until they are copied back below.
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Wraps the callback as the managed interface. If the callback began as a managed
			// implementation, this returns that same object.
			global::Com.Tuya.Sdk.Hardware.Api.ITransferResultCallback _callback = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.ITransferResultCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			// Runs the possibly overridden Control with the unwrapped values. data is the managed
			// copy, so any writes land there first.
			__this.Control (devId, type, data, _callback);
			// Copies the bytes back into the Java array so the Java caller sees changes the
			// override made. It is skipped when Java passed null. Example: Java passes {1, 2, 3},
			// the override sets data[0] = 9, and the Java caller then reads {9, 2, 3}.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the deleteDev callback, a single string argument with no result.
		/// </summary>
		static Delegate cb_deleteDev_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Hands the runtime the delegate Java will invoke for deleteDev on a managed subclass.
		/// </summary>
		static Delegate GetDeleteDev_Ljava_lang_String_Handler ()
		{
			if (cb_deleteDev_Ljava_lang_String_ == null)
				cb_deleteDev_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteDev_Ljava_lang_String_);
			return cb_deleteDev_Ljava_lang_String_;
		}

		/// <summary>
		/// Turns the Java device id into a managed string, null if Java passed null, and forwards
		/// it.
		/// </summary>
		static void n_DeleteDev_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_devId)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string devId = JNIEnv.GetString (native_devId, JniHandleOwnership.DoNotTransfer);
			__this.DeleteDev (devId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for getDevId. Its delegate is a Func rather than an Action because the Java method
		/// returns an object reference.
		/// </summary>
		static Delegate cb_getDevId_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Lazy creation keeps the cost off types that never override GetDevId.
		/// </summary>
		static Delegate GetGetDevId_Ljava_lang_String_Handler ()
		{
			if (cb_getDevId_Ljava_lang_String_ == null)
				cb_getDevId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDevId_Ljava_lang_String_);
			return cb_getDevId_Ljava_lang_String_;
		}

		/// <summary>
		/// The returned IntPtr is what Java receives as the method's object result.
		/// </summary>
		static IntPtr n_GetDevId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_devId)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string devId = JNIEnv.GetString (native_devId, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference for the managed bean, or zero for null.
			// Java takes ownership of it when the native call returns, so it is not freed here.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetDevId (devId));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Looks up a gateway bean by device id through Java. The id goes in as a temporary Java
		/// string, and the result comes back wrapped as a managed HgwBean.
		/// </summary>
		[Register ("getDevId", "(Ljava/lang/String;)Lcom/tuya/smart/android/hardware/bean/HgwBean;", "GetGetDevId_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean GetDevId (string devId)
		{
			// Key that selects getDevId with this exact signature from the member cache.
			const string __id = "getDevId.(Ljava/lang/String;)Lcom/tuya/smart/android/hardware/bean/HgwBean;";
			// Creates one local reference per call. A null devId gives a zero handle, which Java
			// sees as null.
			IntPtr native_devId = JNIEnv.NewString (devId);
			try {
				// Argument slots live on the stack, one per Java parameter. The count must match
				// the parameters in __id's signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_devId);
				// Dispatches virtually when this object is exactly the bound class, and
				// non-virtually for managed subclasses, so an override that calls base reaches
				// Java's version.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the new wrapper, which
				// releases it. A null Java result comes back as null rather than a wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws, so the string's local reference never
				// outlives the call. JNI local reference tables are bounded, and leaking one per
				// call would overflow them in a long loop.
				JNIEnv.DeleteLocalRef (native_devId);
			}
		}

		/// <summary>
		/// Cache for the justStopService callback, which receives an Android Context.
		/// </summary>
		static Delegate cb_justStopService_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Same build-once delegate pattern as the other handlers, shaped for one object argument.
		/// </summary>
		static Delegate GetJustStopService_Landroid_content_Context_Handler ()
		{
			if (cb_justStopService_Landroid_content_Context_ == null)
				cb_justStopService_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_JustStopService_Landroid_content_Context_);
			return cb_justStopService_Landroid_content_Context_;
		}

		/// <summary>
		/// Recovers the receiver, then the Context.
		/// </summary>
		static void n_JustStopService_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Context is wrapped as the managed Context peer, or is null when Java passed
			// null.
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.JustStopService (context);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for queryDev, which has no arguments besides the receiver.
		/// </summary>
		static Delegate cb_queryDev;
#pragma warning disable 0169
		/// <summary>
		/// Creates the two-parameter delegate on first use and reuses it afterward.
		/// </summary>
		static Delegate GetQueryDevHandler ()
		{
			if (cb_queryDev == null)
				cb_queryDev = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_QueryDev);
			return cb_queryDev;
		}

		/// <summary>
		/// Returns a Java list handle built from whatever the managed QueryDev produces.
		/// </summary>
		static IntPtr n_QueryDev (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list an override returns into a local java.util.List reference,
			// which Java then owns. A null list reaches Java as null.
			return global::Android.Runtime.JavaList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>.ToLocalJniHandle (__this.QueryDev ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='queryDev' and count(parameter)=0]"
		[Register ("queryDev", "()Ljava/util/List;", "GetQueryDevHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> QueryDev ()
		{
			// The signature has no parameters, so the argument pointer passed below is null.
			const string __id = "queryDev.()Ljava/util/List;";
			try {
				// The same virtual-or-non-virtual dispatch applies even with no arguments.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java list as a JavaList of HgwBean that owns the list's
				// reference. Element reads go through JNI, and each item is wrapped as an HgwBean
				// when read. A null Java list gives null.
				return global::Android.Runtime.JavaList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the registerDevConfigListener callback. Each register and unregister method
		/// below keeps its own cache even where they share a parameter type.
		/// </summary>
		static Delegate cb_registerDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the config-listener registration delegate on first request.
		/// </summary>
		static Delegate GetRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_Handler ()
		{
			if (cb_registerDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ == null)
				cb_registerDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_);
			return cb_registerDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_;
		}

		/// <summary>
		/// Forwards a Java-side registration to the managed RegisterDevConfigListener.
		/// </summary>
		static void n_RegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// If the listener began as a managed implementation, the lookup returns that same
			// object rather than a new proxy.
			global::Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RegisterDevConfigListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the device-discovery listener registration callback.
		/// </summary>
		static Delegate cb_registerDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built once, then returned on every later request.
		/// </summary>
		static Delegate GetRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_Handler ()
		{
			if (cb_registerDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ == null)
				cb_registerDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_);
			return cb_registerDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_;
		}

		/// <summary>
		/// Unwraps the receiver and the discovery listener, then forwards them.
		/// </summary>
		static void n_RegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero native_listener yields a null listener, which is forwarded unchanged.
			global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RegisterDevFindListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the response listener registration callback.
		/// </summary>
		static Delegate cb_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the runtime with the delegate for registerDevResponseListener.
		/// </summary>
		static Delegate GetRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler ()
		{
			if (cb_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ == null)
				cb_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_);
			return cb_registerDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
		}

		/// <summary>
		/// The same unwrap-and-forward shape as the other listener callbacks, for response
		/// listeners.
		/// </summary>
		static void n_RegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener keeps its identity: one Java object maps to one managed peer.
			global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RegisterDevResponseListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the log listener registration callback.
		/// </summary>
		static Delegate cb_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the wrapped delegate.
		/// </summary>
		static Delegate GetRegisterHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_Handler ()
		{
			if (cb_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_ == null)
				cb_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_);
			return cb_registerHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_;
		}

		/// <summary>
		/// Forwards a log listener registration from Java to the managed method.
		/// </summary>
		static void n_RegisterHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the listener's local reference to JNI, which frees it when the
			// native call returns.
			global::Com.Tuya.Sdk.Hardware.Api.IHardwareLogListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IHardwareLogListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RegisterHardwareLogListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the TCP service-status listener registration callback.
		/// </summary>
		static Delegate cb_registerTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate the runtime binds to registerTCPServiceStatusListener.
		/// </summary>
		static Delegate GetRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_Handler ()
		{
			if (cb_registerTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ == null)
				cb_registerTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_);
			return cb_registerTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_;
		}

		/// <summary>
		/// Unwraps the status listener and forwards it to the virtual method.
		/// </summary>
		static void n_RegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrapped with DoNotTransfer because the reference belongs to the Java caller.
			global::Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RegisterTCPServiceStatusListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for removeHgwFromMonitorService, which takes a gateway id string.
		/// </summary>
		static Delegate cb_removeHgwFromMonitorService_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the string-argument delegate on first use.
		/// </summary>
		static Delegate GetRemoveHgwFromMonitorService_Ljava_lang_String_Handler ()
		{
			if (cb_removeHgwFromMonitorService_Ljava_lang_String_ == null)
				cb_removeHgwFromMonitorService_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveHgwFromMonitorService_Ljava_lang_String_);
			return cb_removeHgwFromMonitorService_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards a gateway removal from Java with the id converted to a managed string.
		/// </summary>
		static void n_RemoveHgwFromMonitorService_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gwId)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero handle gives a null gwId, which the managed method receives as is.
			string gwId = JNIEnv.GetString (native_gwId, JniHandleOwnership.DoNotTransfer);
			__this.RemoveHgwFromMonitorService (gwId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the startService callback.
		/// </summary>
		static Delegate cb_startService_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate for startService is built once per process.
		/// </summary>
		static Delegate GetStartService_Landroid_content_Context_Handler ()
		{
			if (cb_startService_Landroid_content_Context_ == null)
				cb_startService_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartService_Landroid_content_Context_);
			return cb_startService_Landroid_content_Context_;
		}

		/// <summary>
		/// Forwards startService with the Context unwrapped from its Java reference.
		/// </summary>
		static void n_StartService_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Context peer is looked up, not copied, so the managed override sees the same
			// Context object Java holds.
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.StartService (context);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the stopService callback, kept apart from justStopService because the two have
		/// different Java names.
		/// </summary>
		static Delegate cb_stopService_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the stopService delegate.
		/// </summary>
		static Delegate GetStopService_Landroid_content_Context_Handler ()
		{
			if (cb_stopService_Landroid_content_Context_ == null)
				cb_stopService_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopService_Landroid_content_Context_);
			return cb_stopService_Landroid_content_Context_;
		}

		/// <summary>
		/// Forwards stopService with the unwrapped Context.
		/// </summary>
		static void n_StopService_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Context from Java reaches the override as null.
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.StopService (context);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the config-listener unregister callback.
		/// </summary>
		static Delegate cb_unRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_;
#pragma warning disable 0169
		/// <summary>
		/// Lazy creation, like the matching register handler.
		/// </summary>
		static Delegate GetUnRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_Handler ()
		{
			if (cb_unRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ == null)
				cb_unRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_);
			return cb_unRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_;
		}

		/// <summary>
		/// Forwards an unregister of a config listener from Java.
		/// </summary>
		static void n_UnRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The same Java listener object maps to the same managed peer it had at registration,
			// so an override can match it by reference.
			global::Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.UnRegisterDevConfigListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the discovery-listener unregister callback.
		/// </summary>
		static Delegate cb_unRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate for unRegisterDevFindListener.
		/// </summary>
		static Delegate GetUnRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_Handler ()
		{
			if (cb_unRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ == null)
				cb_unRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_);
			return cb_unRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_;
		}

		/// <summary>
		/// Forwards an unregister of a discovery listener.
		/// </summary>
		static void n_UnRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Unwrapped the same way as at registration, so both calls see the same managed
			// listener.
			global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.UnRegisterDevFindListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the response-listener unregister callback.
		/// </summary>
		static Delegate cb_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request and reuses it afterward.
		/// </summary>
		static Delegate GetUnRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler ()
		{
			if (cb_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ == null)
				cb_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_);
			return cb_unRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_;
		}

		/// <summary>
		/// Forwards an unregister of a response listener.
		/// </summary>
		static void n_UnRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Looks up the managed peer for the listener's Java object.
			global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.UnRegisterDevResponseListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the TCP status-listener unregister callback.
		/// </summary>
		static Delegate cb_unRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate for unRegisterTCPServiceStatusListener.
		/// </summary>
		static Delegate GetUnRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_Handler ()
		{
			if (cb_unRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ == null)
				cb_unRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_);
			return cb_unRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_;
		}

		/// <summary>
		/// Forwards an unregister of a status listener.
		/// </summary>
		static void n_UnRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Model.TuyaHardwareServiceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer, as with every argument handed into these callbacks.
			global::Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.UnRegisterTCPServiceStatusListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/constructor[@name='TuyaHardwareServiceImpl' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TuyaHardwareServiceImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Signature of the Java no-argument constructor.
			const string __id = "()V";

			// The handle is already set when Java created this object itself and the runtime built
			// the managed peer during that construction. Creating a second Java object here would
			// leave two Java objects for one managed instance.
			if (Handle != IntPtr.Zero)
				return;

			// Starting and finishing are separate steps, so the handle can be attached in between.
			try {
				// Passing GetType() lets a managed subclass create an instance of its own Java
				// wrapper class rather than the bound class, so Java calls on it reach the
				// subclass's overrides through the n_ callbacks.
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// Attaches the new reference as this object's handle before construction
				// completes, so a callback made while constructing finds this instance.
				// TransferLocalRef lets the wrapper take over the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction after SetHandle. Reordering these two steps would let a
				// callback during construction find no managed peer.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='addHgw' and count(parameter)=1 and parameter[1][@type='com.tuya.smart.android.hardware.bean.HgwBean']]"
		[Register ("addHgw", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", "GetAddHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler")]
		public virtual unsafe void AddHgw (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean bean)
		{
			// Key for the one-argument addHgw overload in the member cache.
			const string __id = "addHgw.(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V";
			// The try exists so that bean is kept alive even if the Java call throws.
			try {
				// One argument slot, matching the single bean parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null bean is sent as a zero handle, which Java receives as null. Otherwise the
				// wrapper's existing handle is borrowed, so nothing needs freeing afterward.
				__args [0] = new JniArgumentValue (bean == null ? IntPtr.Zero : ((global::Java.Lang.Object) bean).Handle);
				// The call is virtual or non-virtual depending on whether this object is a managed
				// subclass.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the bean wrapper reachable until the Java call returns. Otherwise the
				// collector could finalize it and release the handle the argument slot still
				// points at.
				global::System.GC.KeepAlive (bean);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='addHgw' and count(parameter)=2 and parameter[1][@type='com.tuya.smart.android.hardware.bean.HgwBean'] and parameter[2][@type='java.lang.String']]"
		[Register ("addHgw", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;Ljava/lang/String;)V", "GetAddHgw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_Handler")]
		public virtual unsafe void AddHgw (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean bean, string localKey)
		{
			// Key for the overload that also takes localKey.
			const string __id = "addHgw.(Lcom/tuya/smart/android/hardware/bean/HgwBean;Ljava/lang/String;)V";
			// A null localKey becomes a zero handle and reaches Java as null.
			IntPtr native_localKey = JNIEnv.NewString (localKey);
			try {
				// Two slots: bean first, then localKey, in Java parameter order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (bean == null ? IntPtr.Zero : ((global::Java.Lang.Object) bean).Handle);
				__args [1] = new JniArgumentValue (native_localKey);
				// Invokes addHgw with both arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the string is a fresh local reference here. The bean's handle belongs to
				// its wrapper, which is only kept alive.
				JNIEnv.DeleteLocalRef (native_localKey);
				global::System.GC.KeepAlive (bean);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='control' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.tuya.sdk.hardware.api.ITransferResultCallback']]"
		[Register ("control", "(Ljava/lang/String;I[BLcom/tuya/sdk/hardware/api/ITransferResultCallback;)V", "GetControl_Ljava_lang_String_IarrayBLcom_tuya_sdk_hardware_api_ITransferResultCallback_Handler")]
		public virtual unsafe void Control (string devId, int type, byte[] data, global::Com.Tuya.Sdk.Hardware.Api.ITransferResultCallback callback)
		{
			// Key for control with its string, int, byte array and callback signature.
			const string __id = "control.(Ljava/lang/String;I[BLcom/tuya/sdk/hardware/api/ITransferResultCallback;)V";
			// Temporary Java string for the device id, freed in finally.
			IntPtr native_devId = JNIEnv.NewString (devId);
			// NewArray copies the managed bytes into a new Java byte array. A null data gives a
			// zero handle, so Java sees null and nothing is copied back.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_devId);
				// type is passed as a primitive int with no conversion, so any value, negative
				// ones included, reaches Java unchanged.
				__args [1] = new JniArgumentValue (type);
				__args [2] = new JniArgumentValue (native_data);
				// A null callback is sent as Java null. Otherwise the callback's own handle is
				// borrowed.
				__args [3] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Runs the Java control method. Results may also arrive later through the callback
				// object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the id string whether or not the call succeeded.
				JNIEnv.DeleteLocalRef (native_devId);
				// Copies back in finally, so even when the Java call throws, the caller's array
				// holds whatever Java wrote before failing. Example: data is {0x01, 0x02}, Java
				// sets index 1 to 0x05, and the caller reads {0x01, 0x05} afterward.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					// Deleted only after the copy, since CopyArray reads from this reference.
					JNIEnv.DeleteLocalRef (native_data);
				}
				// data and callback must stay reachable until the Java call has returned and the
				// copy-back is done.
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='deleteDev' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("deleteDev", "(Ljava/lang/String;)V", "GetDeleteDev_Ljava_lang_String_Handler")]
		public virtual unsafe void DeleteDev (string devId)
		{
			// Key for deleteDev, a single string and no result.
			const string __id = "deleteDev.(Ljava/lang/String;)V";
			// Local reference for the id. A null devId reaches Java as null.
			IntPtr native_devId = JNIEnv.NewString (devId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The only argument is the device id.
				__args [0] = new JniArgumentValue (native_devId);
				// Asks Java to delete the device with this id.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the id string even if Java threw.
				JNIEnv.DeleteLocalRef (native_devId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='justStopService' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("justStopService", "(Landroid/content/Context;)V", "GetJustStopService_Landroid_content_Context_Handler")]
		public virtual unsafe void JustStopService (global::Android.Content.Context context)
		{
			// Key for justStopService, which takes a Context.
			const string __id = "justStopService.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Borrows the Context's handle, or sends null. No new reference is created, so
				// only KeepAlive is needed afterward.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Invokes justStopService on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the Context wrapper until the call is done.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='registerDevConfigListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevConfigResultListener']]"
		[Register ("registerDevConfigListener", "(Lcom/tuya/sdk/hardware/api/IDevConfigResultListener;)V", "GetRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_Handler")]
		public virtual unsafe void RegisterDevConfigListener (global::Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener listener)
		{
			// Key for registerDevConfigListener.
			const string __id = "registerDevConfigListener.(Lcom/tuya/sdk/hardware/api/IDevConfigResultListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the listener's own Java object. A managed implementation is represented
				// by its Java peer, so Java holds a reference to that peer.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Registers the config listener with the Java service.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive for the call. Any longer retention is up to the
				// Java side.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='registerDevFindListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevFindListener']]"
		[Register ("registerDevFindListener", "(Lcom/tuya/sdk/hardware/api/IDevFindListener;)V", "GetRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_Handler")]
		public virtual unsafe void RegisterDevFindListener (global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener listener)
		{
			// Key for registerDevFindListener.
			const string __id = "registerDevFindListener.(Lcom/tuya/sdk/hardware/api/IDevFindListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is forwarded as Java null and is not rejected here.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Registers the discovery listener with the Java service.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener alive across the call.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='registerDevResponseListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevResponseListener']]"
		[Register ("registerDevResponseListener", "(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V", "GetRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler")]
		public virtual unsafe void RegisterDevResponseListener (global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener listener)
		{
			// Key for registerDevResponseListener.
			const string __id = "registerDevResponseListener.(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Borrows the listener's handle, so no local reference is freed afterward.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Registers the response listener with the Java service.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Prevents collection of the wrapper while Java reads the handle.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='registerHardwareLogListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IHardwareLogListener']]"
		[Register ("registerHardwareLogListener", "(Lcom/tuya/sdk/hardware/api/IHardwareLogListener;)V", "GetRegisterHardwareLogListener_Lcom_tuya_sdk_hardware_api_IHardwareLogListener_Handler")]
		public virtual unsafe void RegisterHardwareLogListener (global::Com.Tuya.Sdk.Hardware.Api.IHardwareLogListener listener)
		{
			// Key for registerHardwareLogListener.
			const string __id = "registerHardwareLogListener.(Lcom/tuya/sdk/hardware/api/IHardwareLogListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is forwarded as Java null.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Registers the log listener with the Java service.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener reachable until the call returns.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='registerTCPServiceStatusListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IServiceStatusListener']]"
		[Register ("registerTCPServiceStatusListener", "(Lcom/tuya/sdk/hardware/api/IServiceStatusListener;)V", "GetRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_Handler")]
		public virtual unsafe void RegisterTCPServiceStatusListener (global::Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener listener)
		{
			// Key for registerTCPServiceStatusListener.
			const string __id = "registerTCPServiceStatusListener.(Lcom/tuya/sdk/hardware/api/IServiceStatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Borrows the status listener's existing handle.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Registers the status listener with the Java service.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the wrapper alive for the duration of the call.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='removeHgwFromMonitorService' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeHgwFromMonitorService", "(Ljava/lang/String;)V", "GetRemoveHgwFromMonitorService_Ljava_lang_String_Handler")]
		public virtual unsafe void RemoveHgwFromMonitorService (string gwId)
		{
			// Key for removeHgwFromMonitorService, which takes a gateway id.
			const string __id = "removeHgwFromMonitorService.(Ljava/lang/String;)V";
			// Temporary Java string for the gateway id. Null reaches Java as null.
			IntPtr native_gwId = JNIEnv.NewString (gwId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The gateway id is the only argument.
				__args [0] = new JniArgumentValue (native_gwId);
				// Asks Java to drop this gateway from monitoring.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the gateway id string even if Java threw.
				JNIEnv.DeleteLocalRef (native_gwId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='startService' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("startService", "(Landroid/content/Context;)V", "GetStartService_Landroid_content_Context_Handler")]
		public virtual unsafe void StartService (global::Android.Content.Context context)
		{
			// Key for startService.
			const string __id = "startService.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Context is forwarded as Java null.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Invokes startService with the caller's Context.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Context wrapper reachable until Java returns.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='stopService' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("stopService", "(Landroid/content/Context;)V", "GetStopService_Landroid_content_Context_Handler")]
		public virtual unsafe void StopService (global::Android.Content.Context context)
		{
			// Key for stopService, which is separate from justStopService.
			const string __id = "stopService.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Borrows the Context's handle.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Invokes stopService on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the Context for the call's duration.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='unRegisterDevConfigListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevConfigResultListener']]"
		[Register ("unRegisterDevConfigListener", "(Lcom/tuya/sdk/hardware/api/IDevConfigResultListener;)V", "GetUnRegisterDevConfigListener_Lcom_tuya_sdk_hardware_api_IDevConfigResultListener_Handler")]
		public virtual unsafe void UnRegisterDevConfigListener (global::Com.Tuya.Sdk.Hardware.Api.IDevConfigResultListener listener)
		{
			// Key for unRegisterDevConfigListener.
			const string __id = "unRegisterDevConfigListener.(Lcom/tuya/sdk/hardware/api/IDevConfigResultListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passing the same managed listener used at registration hands Java the same peer
				// object, since each managed wrapper has one Java object.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Unregisters the config listener on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener alive until the Java call returns.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='unRegisterDevFindListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevFindListener']]"
		[Register ("unRegisterDevFindListener", "(Lcom/tuya/sdk/hardware/api/IDevFindListener;)V", "GetUnRegisterDevFindListener_Lcom_tuya_sdk_hardware_api_IDevFindListener_Handler")]
		public virtual unsafe void UnRegisterDevFindListener (global::Com.Tuya.Sdk.Hardware.Api.IDevFindListener listener)
		{
			// Key for unRegisterDevFindListener.
			const string __id = "unRegisterDevFindListener.(Lcom/tuya/sdk/hardware/api/IDevFindListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The same instance as at registration maps to the same Java object.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Unregisters the discovery listener on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the wrapper alive across the call.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='unRegisterDevResponseListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IDevResponseListener']]"
		[Register ("unRegisterDevResponseListener", "(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V", "GetUnRegisterDevResponseListener_Lcom_tuya_sdk_hardware_api_IDevResponseListener_Handler")]
		public virtual unsafe void UnRegisterDevResponseListener (global::Com.Tuya.Sdk.Hardware.Api.IDevResponseListener listener)
		{
			// Key for unRegisterDevResponseListener.
			const string __id = "unRegisterDevResponseListener.(Lcom/tuya/sdk/hardware/api/IDevResponseListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Borrows the response listener's handle, or sends null.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Unregisters the response listener on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Prevents early collection during the call.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.model']/class[@name='TuyaHardwareServiceImpl']/method[@name='unRegisterTCPServiceStatusListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.api.IServiceStatusListener']]"
		[Register ("unRegisterTCPServiceStatusListener", "(Lcom/tuya/sdk/hardware/api/IServiceStatusListener;)V", "GetUnRegisterTCPServiceStatusListener_Lcom_tuya_sdk_hardware_api_IServiceStatusListener_Handler")]
		public virtual unsafe void UnRegisterTCPServiceStatusListener (global::Com.Tuya.Sdk.Hardware.Api.IServiceStatusListener listener)
		{
			// Key for unRegisterTCPServiceStatusListener.
			const string __id = "unRegisterTCPServiceStatusListener.(Lcom/tuya/sdk/hardware/api/IServiceStatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the status listener's Java peer, matching the object given at
				// registration when the same instance is used.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Unregisters the status listener on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener reachable until Java returns.
				global::System.GC.KeepAlive (listener);
			}
		}

	}
}
