/*
 * Lets managed code drive three Java search classes and receive their callbacks, all through JNI.
 * Each type keeps one static peer-member table bound to its Java class name, and every outgoing
 * call packs its arguments into JNI argument values and invokes the Java member by a
 * "name.signature" key. For incoming calls, each overridable method is registered with the name of
 * a handler getter. The runtime calls that getter once, caches a delegate in a static field, and
 * routes Java calls to a static n_ method that finds the managed peer and forwards to the virtual
 * method, so a managed override runs. BluetoothSearcher covers a single scan,
 * BluetoothSearchHelper is the shared search entry reached through Instance, and
 * BluetoothSearchManager offers static search and stop calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Search {
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/search/BluetoothSearcher", DoNotGenerateAcw=true)]
	public class BluetoothSearcher : global::Java.Lang.Object {

		/// <summary>
		/// Delegates for the Java-to-managed callbacks, one per overridable method. Each stays null
		/// until its handler getter first runs, and is then shared by every instance.
		/// </summary>
		static Delegate cb_cancelScanBluetooth;
		static Delegate cb_notifyDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_;
		static Delegate cb_startScanBluetooth_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_;
		static Delegate cb_stopScanBluetooth;

		/// <summary>
		/// No managed copy of the field is kept: every get and set goes straight to the Java field
		/// mBluetoothAdapter through JNI.
		/// </summary>
		[global::Android.Runtime.Register ("mBluetoothAdapter")]
		protected global::Android.Bluetooth.BluetoothAdapter MBluetoothAdapter {
			get {
				// GetObjectValue returns a local reference, and TransferLocalRef hands it to the
				// wrapper so that the wrapper releases it rather than leaking it.
				return global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothAdapter> (_members.InstanceFields.GetObjectValue ("mBluetoothAdapter.Landroid/bluetooth/BluetoothAdapter;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle creates a new local reference that this setter owns. The
				// finally block frees it even when SetValue throws, and the Java field keeps its
				// own reference to the object.
				var __value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mBluetoothAdapter.Landroid/bluetooth/BluetoothAdapter;", this, new JniObjectReference (__value));
				} finally {
					JNIEnv.DeleteLocalRef (__value);
				}
			}
		}

		[global::Android.Runtime.Register ("mSearchResponse")]
		protected global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse MSearchResponse {
			get {
				// The field's JNI type is the BluetoothSearchResponse interface, which is why the
				// value is wrapped as IBluetoothSearchResponse.
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse> (_members.InstanceFields.GetObjectValue ("mSearchResponse.Lcom/tuya/sdk/blelib/search/response/BluetoothSearchResponse;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mSearchResponse.Lcom/tuya/sdk/blelib/search/response/BluetoothSearchResponse;", this, new JniObjectReference (__value));
				} finally {
					JNIEnv.DeleteLocalRef (__value);
				}
			}
		}
		/// <summary>
		/// Resolves the Java class by name once per type. Every field, method and constructor key
		/// below must match the Java name and signature exactly, or the lookup fails when the
		/// member is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/search/BluetoothSearcher", typeof (BluetoothSearcher));
		/// <summary>
		/// Hides the base member of the same name so that this type reports its own Java class
		/// handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper binds, so it can tell the bound class apart from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer value decides whether the wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected BluetoothSearcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='BluetoothSearcher']/constructor[@name='BluetoothSearcher' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BluetoothSearcher () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// Handle is already set when the Java object came first and is only being attached to
			// this managed peer; making a second Java object here would leave it orphaned.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() makes a managed subclass create its own Java counterpart. The
				// handle is set before FinishCreateInstance runs the Java constructor, so
				// callbacks made during construction can find this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The Register attribute on CancelScanBluetooth names this getter. The delegate is built
		/// on first use and reused on every later call.
		/// </summary>
		static Delegate GetCancelScanBluetoothHandler ()
		{
			if (cb_cancelScanBluetooth == null)
				cb_cancelScanBluetooth = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelScanBluetooth);
			return cb_cancelScanBluetooth;
		}

		/// <summary>
		/// Entry point from Java. DoNotTransfer is used because the reference belongs to the JNI
		/// call frame and must not be freed here.
		/// </summary>
		static void n_CancelScanBluetooth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearcher __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelScanBluetooth ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='BluetoothSearcher']/method[@name='cancelScanBluetooth' and count(parameter)=0]"
		[Register ("cancelScanBluetooth", "()V", "GetCancelScanBluetoothHandler")]
		protected virtual unsafe void CancelScanBluetooth ()
		{
			try {
				// When this is a managed subclass, the call runs the Java implementation and does
				// not dispatch back to the override. This lets an override call the base method
				// without looping.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("cancelScanBluetooth.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='BluetoothSearcher']/method[@name='newInstance' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("newInstance", "(I)Lcom/tuya/sdk/blelib/search/BluetoothSearcher;", "")]
		public static unsafe global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearcher NewInstance (int type)
		{
			// type goes to Java unchanged as a jint; its meaning is defined on the Java side.
			try {
				// The single argument slot lives on the stack and is freed when the method
				// returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (type);
				// A static call, so no instance is involved. The returned local reference is
				// handed to the wrapper through TransferLocalRef.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(I)Lcom/tuya/sdk/blelib/search/BluetoothSearcher;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearcher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetNotifyDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_Handler ()
		{
			if (cb_notifyDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_ == null)
				cb_notifyDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_NotifyDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_);
			return cb_notifyDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_;
		}

		/// <summary>
		/// Both references are borrowed from the JNI frame, so neither wrapper takes ownership.
		/// </summary>
		static void n_NotifyDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearcher __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Blelib.Search.SearchResult device = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.SearchResult> (native_device, JniHandleOwnership.DoNotTransfer);
			__this.NotifyDeviceFounded (device);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='BluetoothSearcher']/method[@name='notifyDeviceFounded' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.search.SearchResult']]"
		[Register ("notifyDeviceFounded", "(Lcom/tuya/sdk/blelib/search/SearchResult;)V", "GetNotifyDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_Handler")]
		protected virtual unsafe void NotifyDeviceFounded (global::Com.Tuya.Sdk.Blelib.Search.SearchResult device)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null device is sent as IntPtr.Zero, which Java sees as null. Otherwise the
				// cast to Java.Lang.Object exposes its Handle.
				__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("notifyDeviceFounded.(Lcom/tuya/sdk/blelib/search/SearchResult;)V", this, __args);
			} finally {
				// Keeps device reachable until Java returns, so its handle is not released while
				// the raw pointer is still in use.
				global::System.GC.KeepAlive (device);
			}
		}

		static Delegate GetStartScanBluetooth_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_Handler ()
		{
			if (cb_startScanBluetooth_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_ == null)
				cb_startScanBluetooth_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartScanBluetooth_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_);
			return cb_startScanBluetooth_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_;
		}

		/// <summary>
		/// Java passes the callback as an interface reference; GetObject gives back the matching
		/// managed wrapper or peer.
		/// </summary>
		static void n_StartScanBluetooth_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearcher __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse _callback = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.StartScanBluetooth (_callback);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='BluetoothSearcher']/method[@name='startScanBluetooth' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.search.response.BluetoothSearchResponse']]"
		[Register ("startScanBluetooth", "(Lcom/tuya/sdk/blelib/search/response/BluetoothSearchResponse;)V", "GetStartScanBluetooth_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_Handler")]
		protected virtual unsafe void StartScanBluetooth (global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse callback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The callback must derive from Java.Lang.Object, because the cast throws
				// InvalidCastException for any other implementation of the interface.
				__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startScanBluetooth.(Lcom/tuya/sdk/blelib/search/response/BluetoothSearchResponse;)V", this, __args);
			} finally {
				// Keeps the callback reachable for the whole Java call, as with device above.
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Same lazy caching pattern as the cancel handler, but for stopScanBluetooth.
		/// </summary>
		static Delegate GetStopScanBluetoothHandler ()
		{
			if (cb_stopScanBluetooth == null)
				cb_stopScanBluetooth = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopScanBluetooth);
			return cb_stopScanBluetooth;
		}

		/// <summary>
		/// Forwards to the virtual StopScanBluetooth, so a managed override receives stop requests
		/// that come from Java.
		/// </summary>
		static void n_StopScanBluetooth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearcher __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopScanBluetooth ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='BluetoothSearcher']/method[@name='stopScanBluetooth' and count(parameter)=0]"
		[Register ("stopScanBluetooth", "()V", "GetStopScanBluetoothHandler")]
		protected virtual unsafe void StopScanBluetooth ()
		{
			try {
				// Takes no arguments, so null is passed in place of an argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("stopScanBluetooth.()V", this, null);
			} finally {
			}
		}

	}

	/// <summary>
	/// Besides its own search interface, the helper implements Android's Handler.ICallback and the
	/// library's proxy interceptor, so Java can hand it messages and intercepted calls.
	/// </summary>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/search/BluetoothSearchHelper", DoNotGenerateAcw=true)]
	public class BluetoothSearchHelper : global::Java.Lang.Object, global::Android.OS.Handler.ICallback, global::Com.Tuya.Sdk.Blelib.Search.IBluetoothSearchHelper, global::Com.Tuya.Sdk.Blelib.Utils.Proxy.IProxyInterceptor {

		/// <summary>
		/// Cached callback delegates, one per overridable method of the helper.
		/// </summary>
		static Delegate cb_handleMessage_Landroid_os_Message_;
		static Delegate cb_onIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_;
		static Delegate cb_startSearch_Lcom_tuya_sdk_blelib_search_BluetoothSearchRequest_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_;
		static Delegate cb_stopSearch;
		/// <summary>
		/// The helper's own peer-member table, separate from BluetoothSearcher's even though both
		/// are in the same Java package.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/search/BluetoothSearchHelper", typeof (BluetoothSearchHelper));
		internal static new IntPtr class_ref {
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
		/// The only constructor takes an existing handle, so managed code cannot create a helper
		/// directly. Instances come from Instance or from Java.
		/// </summary>
		protected BluetoothSearchHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='BluetoothSearchHelper']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Tuya.Sdk.Blelib.Search.IBluetoothSearchHelper Instance {
			// The Register attribute sits on the getter so that reading the property maps to the
			// static Java method getInstance.
			[Register ("getInstance", "()Lcom/tuya/sdk/blelib/search/IBluetoothSearchHelper;", "")]
			get {
				try {
					// Every read of Instance makes a fresh JNI call and wraps whatever object Java
					// returns.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/tuya/sdk/blelib/search/IBluetoothSearchHelper;", null);
					return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.IBluetoothSearchHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetHandleMessage_Landroid_os_Message_Handler ()
		{
			// The Func returns bool so that the override's result becomes the jboolean that Java's
			// handleMessage returns.
			if (cb_handleMessage_Landroid_os_Message_ == null)
				cb_handleMessage_Landroid_os_Message_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HandleMessage_Landroid_os_Message_);
			return cb_handleMessage_Landroid_os_Message_;
		}

		static bool n_HandleMessage_Landroid_os_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearchHelper __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearchHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Message msg = global::Java.Lang.Object.GetObject<global::Android.OS.Message> (native_msg, JniHandleOwnership.DoNotTransfer);
			// The override's return value goes back to Java unchanged as the handleMessage result.
			bool __ret = __this.HandleMessage (msg);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='BluetoothSearchHelper']/method[@name='handleMessage' and count(parameter)=1 and parameter[1][@type='android.os.Message']]"
		[Register ("handleMessage", "(Landroid/os/Message;)Z", "GetHandleMessage_Landroid_os_Message_Handler")]
		public virtual unsafe bool HandleMessage (global::Android.OS.Message msg)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (msg == null ? IntPtr.Zero : ((global::Java.Lang.Object) msg).Handle);
				// The Java boolean comes back directly as a C# bool.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("handleMessage.(Landroid/os/Message;)Z", this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (msg);
			}
		}

		static Delegate GetOnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_Handler ()
		{
			if (cb_onIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ == null)
				cb_onIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_);
			return cb_onIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_;
		}

		static bool n_OnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native__object, IntPtr native_method, IntPtr native_args)
		{
			global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearchHelper __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearchHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object @object = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native__object, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Reflect.Method method = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.Method> (native_method, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a new managed array of wrappers. An override therefore
			// changes the managed array, not the Java one.
			global::Java.Lang.Object[] args = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_args, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			bool __ret = __this.OnIntercept (@object, method, args);
			// Copies the elements back after the override runs, so Java sees any element it
			// replaced. A null Java array gives null and is skipped.
			if (args != null)
				JNIEnv.CopyArray (args, native_args);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='BluetoothSearchHelper']/method[@name='onIntercept' and count(parameter)=3 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.reflect.Method'] and parameter[3][@type='java.lang.Object[]']]"
		[Register ("onIntercept", "(Ljava/lang/Object;Ljava/lang/reflect/Method;[Ljava/lang/Object;)Z", "GetOnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_Handler")]
		public virtual unsafe bool OnIntercept (global::Java.Lang.Object @object, global::Java.Lang.Reflect.Method method, global::Java.Lang.Object[] args)
		{
			// Makes a new Java array that holds copies of the managed elements. Java works on this
			// array, not on args.
			IntPtr native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				__args [1] = new JniArgumentValue (method == null ? IntPtr.Zero : ((global::Java.Lang.Object) method).Handle);
				// The argument array goes to Java as a plain array reference, with no null check
				// here.
				__args [2] = new JniArgumentValue (native_args);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("onIntercept.(Ljava/lang/Object;Ljava/lang/reflect/Method;[Ljava/lang/Object;)Z", this, __args);
				return __rm;
			} finally {
				// Copies back afterwards, so if Java replaced args[1] in a two-element array, the
				// caller's args[1] now wraps the new element. When args is null no array was made,
				// so there is nothing to copy or free.
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				// All three inputs stay reachable until both the call and the copy-back are done.
				global::System.GC.KeepAlive (@object);
				global::System.GC.KeepAlive (method);
				global::System.GC.KeepAlive (args);
			}
		}

		/// <summary>
		/// The Action takes four IntPtr values: the environment, this, the request and the
		/// response.
		/// </summary>
		static Delegate GetStartSearch_Lcom_tuya_sdk_blelib_search_BluetoothSearchRequest_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_Handler ()
		{
			if (cb_startSearch_Lcom_tuya_sdk_blelib_search_BluetoothSearchRequest_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_ == null)
				cb_startSearch_Lcom_tuya_sdk_blelib_search_BluetoothSearchRequest_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StartSearch_Lcom_tuya_sdk_blelib_search_BluetoothSearchRequest_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_);
			return cb_startSearch_Lcom_tuya_sdk_blelib_search_BluetoothSearchRequest_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_;
		}

		static void n_StartSearch_Lcom_tuya_sdk_blelib_search_BluetoothSearchRequest_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_response)
		{
			global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearchHelper __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearchHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Request and response are borrowed from the JNI frame, as in the other n_ methods.
			global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearchRequest request = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearchRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			__this.StartSearch (request, response);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='BluetoothSearchHelper']/method[@name='startSearch' and count(parameter)=2 and parameter[1][@type='com.tuya.sdk.blelib.search.BluetoothSearchRequest'] and parameter[2][@type='com.tuya.sdk.blelib.search.response.BluetoothSearchResponse']]"
		[Register ("startSearch", "(Lcom/tuya/sdk/blelib/search/BluetoothSearchRequest;Lcom/tuya/sdk/blelib/search/response/BluetoothSearchResponse;)V", "GetStartSearch_Lcom_tuya_sdk_blelib_search_BluetoothSearchRequest_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_Handler")]
		public virtual unsafe void StartSearch (global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearchRequest request, global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse response)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Either argument may be null and reaches Java as null. Non-null values must
				// derive from Java.Lang.Object for the casts to succeed.
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startSearch.(Lcom/tuya/sdk/blelib/search/BluetoothSearchRequest;Lcom/tuya/sdk/blelib/search/response/BluetoothSearchResponse;)V", this, __args);
			} finally {
				// Keeps request and response alive until startSearch returns to managed code.
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Serves the helper's instance StopSearch, which is separate from BluetoothSearchManager's
		/// static StopSearch.
		/// </summary>
		static Delegate GetStopSearchHandler ()
		{
			if (cb_stopSearch == null)
				cb_stopSearch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopSearch);
			return cb_stopSearch;
		}

		static void n_StopSearch (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearchHelper __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearchHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual StopSearch, so an override can intercept stop calls that
			// come from Java.
			__this.StopSearch ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='BluetoothSearchHelper']/method[@name='stopSearch' and count(parameter)=0]"
		[Register ("stopSearch", "()V", "GetStopSearchHandler")]
		public virtual unsafe void StopSearch ()
		{
			try {
				// An instance call on this helper, dispatched the same way as the searcher's scan
				// methods.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("stopSearch.()V", this, null);
			} finally {
			}
		}

	}

	/// <summary>
	/// Apart from its constructor, this wrapper exposes only static calls. Search and stop need no
	/// instance and act through the Java class itself.
	/// </summary>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/search/BluetoothSearchManager", DoNotGenerateAcw=true)]
	public class BluetoothSearchManager : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/search/BluetoothSearchManager", typeof (BluetoothSearchManager));
		internal static new IntPtr class_ref {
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
		/// Wraps an existing Java object; the transfer value decides who owns the handle.
		/// </summary>
		protected BluetoothSearchManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='BluetoothSearchManager']/constructor[@name='BluetoothSearchManager' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BluetoothSearchManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a Java-side object already supplied the handle.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Same three-step creation as BluetoothSearcher: start the instance, take
				// ownership of its handle, then run the Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='BluetoothSearchManager']/method[@name='search' and count(parameter)=2 and parameter[1][@type='SearchRequest'] and parameter[2][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		[Register ("search", "(Lcom/tuya/sdk/blelib/search/SearchRequest;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
		public static unsafe void Search (global::Com.Tuya.Sdk.Blelib.Search.SearchRequest request, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response)
		{
			// The response here is the general response type from the connect package, not the
			// scan callback that the searcher and helper use.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// StaticMethods.InvokeVoidMethod has no this argument and calls the Java class's
				// static search.
				_members.StaticMethods.InvokeVoidMethod ("search.(Lcom/tuya/sdk/blelib/search/SearchRequest;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", __args);
			} finally {
				// Keeps request and response alive until the static call returns.
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (response);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='BluetoothSearchManager']/method[@name='stopSearch' and count(parameter)=0]"
		[Register ("stopSearch", "()V", "")]
		public static unsafe void StopSearch ()
		{
			try {
				// The static stopSearch takes no arguments, so null is passed in place of an
				// argument array.
				_members.StaticMethods.InvokeVoidMethod ("stopSearch.()V", null);
			} finally {
			}
		}

	}
}
