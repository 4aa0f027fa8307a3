/*
 * Exposes a Java networking class to C# through JNI. Static members call Java static methods
 * directly, and instance members call Java virtual methods on the peer returned by Instance. Every
 * call finds its Java method in the shared _members table by a "name.signature" id, turns strings
 * and byte arrays into JNI local references, and releases them in a finally block. Byte arrays are
 * copied back into the caller's managed array afterwards, so changes made on the Java side show
 * up. For each virtual method, an n_ method plus a lazily built delegate lets Java call into a
 * managed override, found by the handler name in the Register attribute.
 */
using System;
using Android.Runtime;
using Com.Tuya.Smart.Android.Device.Callback;
using Java.Interop;
using Java.Lang;

namespace Com.Tuya.Smart.Android.Device {
	/// <summary>
	/// Binds this type to the Java class by its JNI name; DoNotGenerateAcw=true means no Java
	/// wrapper class is generated for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/tuya/smart/android/device/TuyaNetworkInterface", DoNotGenerateAcw=true)]
	public class TuyaNetworkInterface : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of the Java class, read from _members rather than looked up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this type's member table, so lookups by id resolve
		/// against the Java class named in _members.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// binding stands for, so calls from a managed subclass can be told apart from calls on
		/// this exact type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One table per type, keyed by the JNI class name; every Invoke call below resolves its
		/// method id through it, so the ids must match the Java signatures exactly.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tuya/smart/android/device/TuyaNetworkInterface", typeof (TuyaNetworkInterface));

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes ownership of
		/// it. No public constructor is declared, so callers get instances through Instance.
		/// </summary>
		protected TuyaNetworkInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of addLanHandShakeCallback; null until the
		/// handler below is first asked for it.
		/// </summary>
		static Delegate cb_addLanHandShakeCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_LanHandShakeCallback_;
#pragma warning disable 0169
		static Delegate GetAddLanHandShakeCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_LanHandShakeCallback_Handler ()
		{
			// Builds the delegate only once and reuses it afterwards; CreateDelegate wraps n_ so
			// an exception thrown in managed code is handled at the JNI boundary instead of
			// escaping into Java.
			if (cb_addLanHandShakeCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_LanHandShakeCallback_ == null)
				cb_addLanHandShakeCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_LanHandShakeCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddLanHandShakeCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_LanHandShakeCallback_);
			return cb_addLanHandShakeCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_LanHandShakeCallback_;
		}

		/// <summary>
		/// Entry point when Java calls addLanHandShakeCallback on an object whose managed type
		/// overrides it.
		/// </summary>
		static void n_AddLanHandShakeCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_LanHandShakeCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_devId, IntPtr native_cb)
		{
			// DoNotTransfer because Java still owns native__this; the wrapper only borrows it.
			global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string without taking ownership of its reference.
			string p0 = JNIEnv.GetString (native_devId, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Smart.Android.Device.Callback.ILanHandShakeCallback p1 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Device.Callback.ILanHandShakeCallback> (native_cb, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a managed override runs instead of this class's JNI call.
			__this.AddLanHandShakeCallback (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the Java-to-managed path of addLinkCloseCallback, built on first
		/// use.
		/// </summary>
		static Delegate cb_addLinkCloseCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_LinkCloseCallback_;
#pragma warning disable 0169
		static Delegate GetAddLinkCloseCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_LinkCloseCallback_Handler ()
		{
			if (cb_addLinkCloseCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_LinkCloseCallback_ == null)
				cb_addLinkCloseCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_LinkCloseCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddLinkCloseCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_LinkCloseCallback_);
			return cb_addLinkCloseCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_LinkCloseCallback_;
		}

		/// <summary>
		/// Same borrow-convert-dispatch pattern as the handshake path: peer and both arguments are
		/// borrowed, then the virtual AddLinkCloseCallback runs.
		/// </summary>
		static void n_AddLinkCloseCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_LinkCloseCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_devId, IntPtr native_cb)
		{
			global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_devId, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Smart.Android.Device.Callback.ILinkCloseCallback p1 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Device.Callback.ILinkCloseCallback> (native_cb, JniHandleOwnership.DoNotTransfer);
			__this.AddLinkCloseCallback (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for addPackageCallback; its Action has one IntPtr fewer because the Java
		/// method takes only the callback.
		/// </summary>
		static Delegate cb_addPackageCallback_Lcom_tuya_smart_android_device_callback_PackageCallback_;
#pragma warning disable 0169
		static Delegate GetAddPackageCallback_Lcom_tuya_smart_android_device_callback_PackageCallback_Handler ()
		{
			if (cb_addPackageCallback_Lcom_tuya_smart_android_device_callback_PackageCallback_ == null)
				cb_addPackageCallback_Lcom_tuya_smart_android_device_callback_PackageCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddPackageCallback_Lcom_tuya_smart_android_device_callback_PackageCallback_);
			return cb_addPackageCallback_Lcom_tuya_smart_android_device_callback_PackageCallback_;
		}

		/// <summary>
		/// Java-to-managed path for addPackageCallback: borrows the peer and callback, then
		/// dispatches virtually.
		/// </summary>
		static void n_AddPackageCallback_Lcom_tuya_smart_android_device_callback_PackageCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cb)
		{
			global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Smart.Android.Device.Callback.IPackageCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Device.Callback.IPackageCallback> (native_cb, JniHandleOwnership.DoNotTransfer);
			__this.AddPackageCallback (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for addReadResDataCallback, created on first use.
		/// </summary>
		static Delegate cb_addReadResDataCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_ReadResponseDataCallback_;
#pragma warning disable 0169
		static Delegate GetAddReadResDataCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_ReadResponseDataCallback_Handler ()
		{
			if (cb_addReadResDataCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_ReadResponseDataCallback_ == null)
				cb_addReadResDataCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_ReadResponseDataCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddReadResDataCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_ReadResponseDataCallback_);
			return cb_addReadResDataCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_ReadResponseDataCallback_;
		}

		/// <summary>
		/// Java-to-managed path for addReadResDataCallback; devId is borrowed and converted before
		/// the virtual call.
		/// </summary>
		static void n_AddReadResDataCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_ReadResponseDataCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_devId, IntPtr native_cb)
		{
			global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_devId, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Smart.Android.Device.Callback.IReadResponseDataCallback p1 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Device.Callback.IReadResponseDataCallback> (native_cb, JniHandleOwnership.DoNotTransfer);
			__this.AddReadResDataCallback (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for encryptAesDataForUDP; the Func type reflects that this path returns
		/// a JNI array handle.
		/// </summary>
		static Delegate cb_encryptAesDataForUDP_arrayB;
#pragma warning disable 0169
		static Delegate GetEncryptAesDataForUDP_arrayBHandler ()
		{
			if (cb_encryptAesDataForUDP_arrayB == null)
				cb_encryptAesDataForUDP_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_EncryptAesDataForUDP_arrayB);
			return cb_encryptAesDataForUDP_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for encryptAesDataForUDP; it returns a new Java array holding the
		/// managed result.
		/// </summary>
		static IntPtr n_EncryptAesDataForUDP_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java bytes into a new managed array; edits made to p0 do not reach Java
			// by themselves.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// NewArray creates a fresh Java array from the returned bytes and hands its reference
			// back to Java as the result.
			IntPtr __ret = JNIEnv.NewArray (__this.EncryptAesDataForUDP (p0));
			// Writes any changes the override made to p0 back into the caller's Java array; this
			// is skipped when p0 is null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_data);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onError; the int in its Action carries errorCode unchanged.
		/// </summary>
		static Delegate cb_onError_Ljava_lang_String_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnError_Ljava_lang_String_ILjava_lang_String_Handler ()
		{
			if (cb_onError_Ljava_lang_String_ILjava_lang_String_ == null)
				cb_onError_Ljava_lang_String_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnError_Ljava_lang_String_ILjava_lang_String_);
			return cb_onError_Ljava_lang_String_ILjava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for onError: the two strings are converted, errorCode passes
		/// through as a plain int, and the virtual OnError is called.
		/// </summary>
		static void n_OnError_Ljava_lang_String_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_devId, int errorCode, IntPtr native_errorMsg)
		{
			global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_devId, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_errorMsg, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0, errorCode, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for removeLinkCloseCallback, created on first use.
		/// </summary>
		static Delegate cb_removeLinkCloseCallback_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveLinkCloseCallback_Ljava_lang_String_Handler ()
		{
			if (cb_removeLinkCloseCallback_Ljava_lang_String_ == null)
				cb_removeLinkCloseCallback_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveLinkCloseCallback_Ljava_lang_String_);
			return cb_removeLinkCloseCallback_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for removeLinkCloseCallback, taking only the devId string.
		/// </summary>
		static void n_RemoveLinkCloseCallback_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_devId)
		{
			global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_devId, JniHandleOwnership.DoNotTransfer);
			__this.RemoveLinkCloseCallback (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for removePackageCallback, created on first use.
		/// </summary>
		static Delegate cb_removePackageCallback_Lcom_tuya_smart_android_device_callback_PackageCallback_;
#pragma warning disable 0169
		static Delegate GetRemovePackageCallback_Lcom_tuya_smart_android_device_callback_PackageCallback_Handler ()
		{
			if (cb_removePackageCallback_Lcom_tuya_smart_android_device_callback_PackageCallback_ == null)
				cb_removePackageCallback_Lcom_tuya_smart_android_device_callback_PackageCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemovePackageCallback_Lcom_tuya_smart_android_device_callback_PackageCallback_);
			return cb_removePackageCallback_Lcom_tuya_smart_android_device_callback_PackageCallback_;
		}

		/// <summary>
		/// Java-to-managed path for removePackageCallback; borrows the callback wrapper and
		/// dispatches virtually.
		/// </summary>
		static void n_RemovePackageCallback_Lcom_tuya_smart_android_device_callback_PackageCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cb)
		{
			global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Smart.Android.Device.Callback.IPackageCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Device.Callback.IPackageCallback> (native_cb, JniHandleOwnership.DoNotTransfer);
			__this.RemovePackageCallback (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for reomveReadResDataCallback; the name must match the Java method
		/// exactly, spelling included.
		/// </summary>
		static Delegate cb_reomveReadResDataCallback_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReomveReadResDataCallback_Ljava_lang_String_Handler ()
		{
			if (cb_reomveReadResDataCallback_Ljava_lang_String_ == null)
				cb_reomveReadResDataCallback_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReomveReadResDataCallback_Ljava_lang_String_);
			return cb_reomveReadResDataCallback_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for reomveReadResDataCallback, taking only the devId string.
		/// </summary>
		static void n_ReomveReadResDataCallback_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_devId)
		{
			global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_devId, JniHandleOwnership.DoNotTransfer);
			__this.ReomveReadResDataCallback (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java static getInstance on every access and wraps the result; the wrapper is
		/// not cached on the C# side.
		/// </summary>
		public static unsafe global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface Instance {
			[Register ("getInstance", "()Lcom/tuya/smart/android/device/TuyaNetworkInterface;", "")]
			get {
				const string __id = "getInstance.()Lcom/tuya/smart/android/device/TuyaNetworkInterface;";
				try {
					// null argument pointer because the Java method takes no parameters.
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// TransferLocalRef lets the wrapper take over and release the local reference
					// that the call returned.
					return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Device.TuyaNetworkInterface> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Static with an empty connector, so it cannot be overridden from managed code. Returns
		/// Java's int result unchanged.
		/// </summary>
		[Register ("SendBroadcast", "([BIIZ)I", "")]
		public static unsafe int SendBroadcast (byte[] data, int len, int commandType, bool isBindDevice)
		{
			const string __id = "SendBroadcast.([BIIZ)I";
			// Copies data into a new Java array; the Java side only ever sees this copy.
			var __r = JNIEnv.NewArray (data);
			try {
				// Argument slots on the stack, in the order of the "([BIIZ)I" signature: array,
				// len, commandType, isBindDevice.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (__r);
				// len is passed separately from the array; nothing here checks it against
				// data.Length.
				__args [1] = new JniArgumentValue (len);
				__args [2] = new JniArgumentValue (commandType);
				__args [3] = new JniArgumentValue (isBindDevice);
				int __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				// Copies any Java-side changes back into data and releases the temporary array;
				// both happen only when data is non-null.
				if (data != null) {
					JNIEnv.CopyArray(__r, data);
					JNIEnv.DeleteLocalRef (__r);
				}
				// Keeps data reachable until the call and copy-back are finished.
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// The third Register argument names the handler above, so a managed override of this
		/// method receives Java calls.
		/// </summary>
		[Register ("addLanHandShakeCallback", "(Ljava/lang/String;Lcom/tuya/smart/android/device/callback/LanHandShakeCallback;)V", "GetAddLanHandShakeCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_LanHandShakeCallback_Handler")]
		public virtual unsafe void AddLanHandShakeCallback (string devId, global::Com.Tuya.Smart.Android.Device.Callback.ILanHandShakeCallback cb)
		{
			const string __id = "addLanHandShakeCallback.(Ljava/lang/String;Lcom/tuya/smart/android/device/callback/LanHandShakeCallback;)V";
			// Creates a Java string local reference for devId; the finally block deletes it even
			// if the call throws.
			var native_devId = JNIEnv.NewString (devId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_devId);
				// A null callback reaches Java as a null reference; otherwise its Java handle is
				// passed.
				__args [1] = new JniArgumentValue ((cb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cb).Handle);
				// Runs the Java method on this object's Java peer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_devId);
				// Keeps the callback wrapper alive until the Java call returns, so its handle
				// stays valid during the call.
				GC.KeepAlive (cb);
			}
		}

		/// <summary>
		/// Same marshaling as AddLanHandShakeCallback, with a link-close callback instead.
		/// </summary>
		[Register ("addLinkCloseCallback", "(Ljava/lang/String;Lcom/tuya/smart/android/device/callback/LinkCloseCallback;)V", "GetAddLinkCloseCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_LinkCloseCallback_Handler")]
		public virtual unsafe void AddLinkCloseCallback (string devId, global::Com.Tuya.Smart.Android.Device.Callback.ILinkCloseCallback cb)
		{
			const string __id = "addLinkCloseCallback.(Ljava/lang/String;Lcom/tuya/smart/android/device/callback/LinkCloseCallback;)V";
			var native_devId = JNIEnv.NewString (devId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_devId);
				__args [1] = new JniArgumentValue ((cb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cb).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_devId);
				GC.KeepAlive (cb);
			}
		}

		/// <summary>
		/// Takes only a callback, so there is no string reference to delete; the finally block only
		/// keeps cb alive.
		/// </summary>
		[Register ("addPackageCallback", "(Lcom/tuya/smart/android/device/callback/PackageCallback;)V", "GetAddPackageCallback_Lcom_tuya_smart_android_device_callback_PackageCallback_Handler")]
		public virtual unsafe void AddPackageCallback (global::Com.Tuya.Smart.Android.Device.Callback.IPackageCallback cb)
		{
			const string __id = "addPackageCallback.(Lcom/tuya/smart/android/device/callback/PackageCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((cb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cb).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (cb);
			}
		}

		/// <summary>
		/// Registers a read-response callback for one devId, with the same marshaling as the other
		/// Add methods.
		/// </summary>
		[Register ("addReadResDataCallback", "(Ljava/lang/String;Lcom/tuya/smart/android/device/callback/ReadResponseDataCallback;)V", "GetAddReadResDataCallback_Ljava_lang_String_Lcom_tuya_smart_android_device_callback_ReadResponseDataCallback_Handler")]
		public virtual unsafe void AddReadResDataCallback (string devId, global::Com.Tuya.Smart.Android.Device.Callback.IReadResponseDataCallback cb)
		{
			const string __id = "addReadResDataCallback.(Ljava/lang/String;Lcom/tuya/smart/android/device/callback/ReadResponseDataCallback;)V";
			var native_devId = JNIEnv.NewString (devId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_devId);
				__args [1] = new JniArgumentValue ((cb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cb).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_devId);
				GC.KeepAlive (cb);
			}
		}

		/// <summary>
		/// No arguments, so the argument pointer is null and the finally block has nothing to
		/// release.
		/// </summary>
		[Register ("closeAllConnection", "()V", "")]
		public static unsafe void CloseAllConnection ()
		{
			const string __id = "closeAllConnection.()V";
			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		/// <summary>
		/// Static Java call with one string; the gwId local reference is deleted after the call.
		/// </summary>
		[Register ("closeDevice", "(Ljava/lang/String;)V", "")]
		public static unsafe void CloseDevice (string gwId)
		{
			const string __id = "closeDevice.(Ljava/lang/String;)V";
			var native_gwId = JNIEnv.NewString (gwId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_gwId);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_gwId);
			}
		}

		/// <summary>
		/// Returns Java's int result unchanged; the only conversion is gwId into a temporary Java
		/// string.
		/// </summary>
		[Register ("connectDevice", "(Ljava/lang/String;)I", "")]
		public static unsafe int ConnectDevice (string gwId)
		{
			const string __id = "connectDevice.(Ljava/lang/String;)I";
			var native_gwId = JNIEnv.NewString (gwId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_gwId);
				int __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_gwId);
			}
		}

		/// <summary>
		/// Both strings are turned into local references before the try block and both are deleted
		/// in finally.
		/// </summary>
		[Register ("connectDeviceWithKey", "(Ljava/lang/String;Ljava/lang/String;)I", "")]
		public static unsafe int ConnectDeviceWithKey (string gwId, string localKey)
		{
			const string __id = "connectDeviceWithKey.(Ljava/lang/String;Ljava/lang/String;)I";
			var native_gwId = JNIEnv.NewString (gwId);
			var native_localKey = JNIEnv.NewString (localKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_gwId);
				__args [1] = new JniArgumentValue (native_localKey);
				int __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_gwId);
				JNIEnv.DeleteLocalRef (native_localKey);
			}
		}

		/// <summary>
		/// Passes the bool as a JNI boolean argument to the static Java method.
		/// </summary>
		[Register ("enableDebug", "(Z)V", "")]
		public static unsafe void EnableDebug (bool debug)
		{
			const string __id = "enableDebug.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (debug);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		/// <summary>
		/// The third Register argument names GetEncryptAesDataForUDP_arrayBHandler, so managed
		/// overrides are reachable from Java.
		/// </summary>
		[Register ("encryptAesDataForUDP", "([B)[B", "GetEncryptAesDataForUDP_arrayBHandler")]
		public virtual unsafe byte[] EncryptAesDataForUDP (byte[] data)
		{
			const string __id = "encryptAesDataForUDP.([B)[B";
			// Copies data into a Java array for the call.
			var native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the returned Java array into a new managed byte[]; TransferLocalRef
				// releases the returned reference afterwards.
				return (byte[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copy-back and release of the argument array happen only for a non-null input,
				// after the result has been read.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Passes port unchanged; no range check is made here.
		/// </summary>
		[Register ("listenUDP", "(I)V", "")]
		public static unsafe void ListenUDP (int port)
		{
			const string __id = "listenUDP.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (port);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		/// <summary>
		/// Virtual and registered with a handler, so Java can call it on a managed subclass as well
		/// as C# calling the Java method.
		/// </summary>
		[Register ("onError", "(Ljava/lang/String;ILjava/lang/String;)V", "GetOnError_Ljava_lang_String_ILjava_lang_String_Handler")]
		public virtual unsafe void OnError (string devId, int errorCode, string errorMsg)
		{
			const string __id = "onError.(Ljava/lang/String;ILjava/lang/String;)V";
			// Both strings become local references that are deleted together in the finally block.
			var native_devId = JNIEnv.NewString (devId);
			var native_errorMsg = JNIEnv.NewString (errorMsg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_devId);
				__args [1] = new JniArgumentValue (errorCode);
				__args [2] = new JniArgumentValue (native_errorMsg);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_devId);
				JNIEnv.DeleteLocalRef (native_errorMsg);
			}
		}

		/// <summary>
		/// Static-style string marshaling, but dispatched as a Java virtual call on this instance.
		/// </summary>
		[Register ("removeLinkCloseCallback", "(Ljava/lang/String;)V", "GetRemoveLinkCloseCallback_Ljava_lang_String_Handler")]
		public virtual unsafe void RemoveLinkCloseCallback (string devId)
		{
			const string __id = "removeLinkCloseCallback.(Ljava/lang/String;)V";
			var native_devId = JNIEnv.NewString (devId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_devId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_devId);
			}
		}

		/// <summary>
		/// Mirrors AddPackageCallback: null becomes a Java null, and cb is kept alive until the
		/// call returns.
		/// </summary>
		[Register ("removePackageCallback", "(Lcom/tuya/smart/android/device/callback/PackageCallback;)V", "GetRemovePackageCallback_Lcom_tuya_smart_android_device_callback_PackageCallback_Handler")]
		public virtual unsafe void RemovePackageCallback (global::Com.Tuya.Smart.Android.Device.Callback.IPackageCallback cb)
		{
			const string __id = "removePackageCallback.(Lcom/tuya/smart/android/device/callback/PackageCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((cb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cb).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (cb);
			}
		}

		/// <summary>
		/// Calls the Java method by its exact name; it takes only devId, with no callback argument.
		/// </summary>
		[Register ("reomveReadResDataCallback", "(Ljava/lang/String;)V", "GetReomveReadResDataCallback_Ljava_lang_String_Handler")]
		public virtual unsafe void ReomveReadResDataCallback (string devId)
		{
			const string __id = "reomveReadResDataCallback.(Ljava/lang/String;)V";
			var native_devId = JNIEnv.NewString (devId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_devId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_devId);
			}
		}

		/// <summary>
		/// Static with no override path. Arguments follow "([BIILjava/lang/String;)I": array, len,
		/// commandType, devId.
		/// </summary>
		[Register ("sendBytes", "([BIILjava/lang/String;)I", "")]
		public static unsafe int SendBytes (byte[] data, int len, int commandType, string devId)
		{
			const string __id = "sendBytes.([BIILjava/lang/String;)I";
			var native_data = JNIEnv.NewArray (data);
			var native_devId = JNIEnv.NewString (devId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_data);
				__args [1] = new JniArgumentValue (len);
				__args [2] = new JniArgumentValue (commandType);
				__args [3] = new JniArgumentValue (native_devId);
				int __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				// data is copied back and its array released only when non-null; the devId string
				// is always released.
				if (data != null) {
					JNIEnv.CopyArray(native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				JNIEnv.DeleteLocalRef (native_devId);
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Marshals exactly like SendBytes and differs only in the Java method it calls.
		/// </summary>
		[Register ("sendBytes2", "([BIILjava/lang/String;)I", "")]
		public static unsafe int SendBytes2 (byte[] data, int len, int commandType, string devId)
		{
			const string __id = "sendBytes2.([BIILjava/lang/String;)I";
			var native_data = JNIEnv.NewArray (data);
			var native_devId = JNIEnv.NewString (devId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_data);
				__args [1] = new JniArgumentValue (len);
				__args [2] = new JniArgumentValue (commandType);
				__args [3] = new JniArgumentValue (native_devId);
				int __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				if (data != null) {
					JNIEnv.CopyArray(native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				JNIEnv.DeleteLocalRef (native_devId);
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// The content bytes are copied to Java, and any Java-side changes are copied back into
		/// content afterwards.
		/// </summary>
		[Register ("setSecurityContent", "([B)V", "")]
		public static unsafe void SetSecurityContent (byte[] content)
		{
			const string __id = "setSecurityContent.([B)V";
			var native_content = JNIEnv.NewArray (content);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_content);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				if (content != null) {
					JNIEnv.CopyArray(native_content, content);
					JNIEnv.DeleteLocalRef (native_content);
				}
				GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Calls the static Java method with no arguments.
		/// </summary>
		[Register ("shutDownUDPListen", "()V", "")]
		public static unsafe void ShutDownUDPListen ()
		{
			const string __id = "shutDownUDPListen.()V";
			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		/// <summary>
		/// Calls the static Java method with no arguments; the empty finally block holds nothing to
		/// release.
		/// </summary>
		[Register ("stopBroadcast", "()V", "")]
		public static unsafe void StopBroadcast ()
		{
			const string __id = "stopBroadcast.()V";
			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

	}
}
