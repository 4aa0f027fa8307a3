/*
 * Exposes a Java Bluetooth LE connection worker class to C# through JNI. Each public member packs
 * its arguments into JniArgumentValue slots and calls the Java method of the same name through the
 * shared _members table, then turns any Java result back into a managed value or wrapper. Calls
 * also run the other way: every registered virtual member has a static n_ callback and a delegate
 * built on first request. The runtime hands that delegate to Java, so a C# subclass that overrides
 * the member runs when Java calls it. Strings and byte or object arrays are copied into temporary
 * Java objects before a call and copied back afterwards, so changes made on one side reach the
 * other.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Connect {
	/// <summary>
	/// Binds this type to the named Java class. DoNotGenerateAcw=true means no Java wrapper class
	/// is emitted for this type itself, because the Java class already exists and instances are
	/// created from it directly.
	/// </summary>
	[Android.Runtime.Register ("com/tuya/sdk/blelib/connect/BleConnectWorker", DoNotGenerateAcw=true)]
	public class BleConnectWorker : global::Java.Lang.Object, global::Android.OS.Handler.ICallback, IRuntimeChecker, IBleConnectWorker, global::Com.Tuya.Sdk.Blelib.Connect.Listener.IBluetoothGattResponse, global::Com.Tuya.Sdk.Blelib.Utils.Proxy.IProxyInterceptor {
		/// <summary>
		/// Ties this constructor to the Java constructor that takes a String and a RuntimeChecker.
		/// The runtime uses this mapping when Java needs to activate a managed peer.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/RuntimeChecker;)V", "")]
		public unsafe BleConnectWorker (string? mac, global::Com.Tuya.Sdk.Blelib.IRuntimeChecker? runtimeChecker)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor: one java.lang.String and one RuntimeChecker,
			// returning void. It is used both to find the constructor and as the cache key for its
			// method ID.
			const string __id = "(Ljava/lang/String;Lcom/tuya/sdk/blelib/RuntimeChecker;)V";
			// A non-zero Handle means a Java object already exists for this instance, for example
			// when Java created it and the runtime is now activating the managed peer. Creating a
			// second Java object would orphan the first, so the constructor does nothing else.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Copies the managed string into a new Java string held as a local reference. The
			// finally block releases that reference whether or not construction succeeds.
			IntPtr native_mac = JNIEnv.NewString (mac);
			try {
				// Two argument slots on the stack, in the order the signature declares. They are
				// valid only while this method runs, which covers both the Start and Finish calls
				// that read them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_mac);
				// A null checker is passed as a null Java reference. Any other value is cast to
				// Java.Lang.Object to read its handle, so an implementation that does not derive
				// from Java.Lang.Object fails here with an InvalidCastException.
				__args [1] = new JniArgumentValue (runtimeChecker == null ? IntPtr.Zero : ((global::Java.Lang.Object) runtimeChecker).Handle);
				// When GetType() is exactly this class, this allocates and constructs the Java
				// object in one step. For a managed subclass it allocates an instance of that
				// subclass's Java wrapper class instead, and leaves running the constructor to
				// FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// Binds the new Java object to this managed instance. TransferLocalRef lets the
				// wrapper take over the local reference returned by Start and replace it with its
				// own lasting reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction for the subclass case. It runs after SetHandle, so any
				// Java code that calls back into managed code during construction finds this
				// instance already registered as the peer.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Local references are limited per native frame, so the temporary string reference
				// is freed here once the Java constructor has copied what it needs.
				JNIEnv.DeleteLocalRef (native_mac);
				// Keeps the checker wrapper reachable until the call has returned, so its handle
				// cannot be finalized while Java is still reading it as an argument.
				GC.KeepAlive (runtimeChecker);
			}
		}

		/// <summary>
		/// Caches the delegate that Java invokes for getCurrentStatus. Being static, it is built
		/// once per type and stays reachable, so the same delegate is reused for every
		/// registration.
		/// </summary>
		static Delegate? cb_getCurrentStatus;
		/// <summary>
		/// Connector named in the Register attribute on CurrentStatus. The runtime calls it when it
		/// registers native methods for a Java subclass whose managed type overrides the property.
		/// </summary>
		static Delegate GetGetCurrentStatusHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetCurrentStatus in the runtime's exception
			// marshalling, so a managed exception becomes a Java-side error instead of escaping
			// across the JNI boundary.
			if (cb_getCurrentStatus == null)
				cb_getCurrentStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCurrentStatus);
			return cb_getCurrentStatus;
		}

		/// <summary>
		/// Entry point Java calls for getCurrentStatus. jnienv is the JNI environment and
		/// native__this is the Java object. GetObject finds or creates its managed peer, and
		/// DoNotTransfer leaves the reference owned by the JNI caller.
		/// </summary>
		static int n_GetCurrentStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual property, so a C# override runs. Without one, the base
			// getter calls back into the Java implementation.
			return __this.CurrentStatus;
		}

		/// <summary>
		/// Int status value reported by the Java worker. No meaning is attached to the number on
		/// the managed side; it is passed through unchanged.
		/// </summary>
		public virtual unsafe int CurrentStatus {
			[Register ("getCurrentStatus", "()I", "GetGetCurrentStatusHandler")]
			get {
				const string __id = "getCurrentStatus.()I";
				try {
					// On an instance of exactly this class the call is virtual. On a managed
					// subclass it is non-virtual to this Java class's method, so an override that
					// reads base.CurrentStatus does not loop back into itself. The empty finally
					// holds nothing, because there are no arguments to release.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getGattProfile, built on first request and reused afterwards, like
		/// the other cb_ fields.
		/// </summary>
		static Delegate? cb_getGattProfile;
		static Delegate GetGetGattProfileHandler ()
		{
			if (cb_getGattProfile == null)
				cb_getGattProfile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGattProfile);
			return cb_getGattProfile;
		}

		/// <summary>
		/// Entry point Java calls for getGattProfile. It returns a JNI object reference rather than
		/// a managed object.
		/// </summary>
		static IntPtr n_GetGattProfile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle creates a new local reference to the profile's Java object for Java
			// to receive. A null profile becomes IntPtr.Zero, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.GattProfile);
		}

		/// <summary>
		/// Wrapper around the Java BleGattProfile returned by the worker; null when Java returns
		/// null.
		/// </summary>
		public virtual unsafe global::Com.Tuya.Sdk.Blelib.Model.BleGattProfile? GattProfile {
			[Register ("getGattProfile", "()Lcom/tuya/sdk/blelib/model/BleGattProfile;", "GetGetGattProfileHandler")]
			get {
				// Signature ()Lcom/tuya/sdk/blelib/model/BleGattProfile; means no arguments and an
				// object result of that class.
				const string __id = "getGattProfile.()Lcom/tuya/sdk/blelib/model/BleGattProfile;";
				try {
					// Returns a JniObjectReference holding a local reference. The next line
					// releases it by transferring it into a wrapper.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the local reference to GetObject, which either reuses
					// an existing peer for the same Java object or creates a new wrapper. A null
					// reference yields null.
					return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Model.BleGattProfile> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for checkRuntime, built once and reused.
		/// </summary>
		static Delegate? cb_checkRuntime;
		static Delegate GetCheckRuntimeHandler ()
		{
			if (cb_checkRuntime == null)
				cb_checkRuntime = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckRuntime);
			return cb_checkRuntime;
		}

		/// <summary>
		/// Java-side entry for checkRuntime. It resolves the managed peer and dispatches to the
		/// virtual method, which has no arguments and no result.
		/// </summary>
		static void n_CheckRuntime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CheckRuntime ();
		}

		/// <summary>
		/// Signature ()V: no arguments, no result. This method also serves the checkRuntime member
		/// of the runtime checker interface that the class declares.
		/// </summary>
		[Register ("checkRuntime", "()V", "GetCheckRuntimeHandler")]
		public virtual unsafe void CheckRuntime ()
		{
			const string __id = "checkRuntime.()V";
			try {
				// Passes null for the argument pointer because the Java method takes no
				// parameters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for clearGattResponseListener.
		/// </summary>
		static Delegate? cb_clearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_;
		static Delegate GetClearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_Handler ()
		{
			if (cb_clearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ == null)
				cb_clearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ClearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_);
			return cb_clearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_;
		}

		/// <summary>
		/// Java-side entry for clearGattResponseListener. It converts the listener reference into a
		/// managed interface instance before dispatching.
		/// </summary>
		static void n_ClearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// When the Java listener has no managed peer, GetObject returns a wrapper that
			// implements IGattResponseListener by calling the Java object. A null reference is
			// passed on as null despite the null-forgiving operator.
			var listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearGattResponseListener (listener);
		}

		/// <summary>
		/// Passes a listener to the Java clearGattResponseListener method. How the worker matches
		/// it against registered listeners is decided on the Java side.
		/// </summary>
		[Register ("clearGattResponseListener", "(Lcom/tuya/sdk/blelib/connect/listener/GattResponseListener;)V", "GetClearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_Handler")]
		public virtual unsafe void ClearGattResponseListener (global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener? listener)
		{
			const string __id = "clearGattResponseListener.(Lcom/tuya/sdk/blelib/connect/listener/GattResponseListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as a null Java reference. Otherwise the listener must
				// derive from Java.Lang.Object, or the cast throws before the call is made.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive until Java has finished using its handle during
				// the call.
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Cached delegate for closeGatt.
		/// </summary>
		static Delegate? cb_closeGatt;
		static Delegate GetCloseGattHandler ()
		{
			if (cb_closeGatt == null)
				cb_closeGatt = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseGatt);
			return cb_closeGatt;
		}

		/// <summary>
		/// Java-side entry for closeGatt; it forwards to the managed virtual method.
		/// </summary>
		static void n_CloseGatt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CloseGatt ();
		}

		/// <summary>
		/// Forwards to the Java closeGatt method with no arguments. Any state change it makes
		/// happens in Java and is visible only through later calls such as CurrentStatus.
		/// </summary>
		[Register ("closeGatt", "()V", "GetCloseGattHandler")]
		public virtual unsafe void CloseGatt ()
		{
			const string __id = "closeGatt.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for disconnect.
		/// </summary>
		static Delegate? cb_disconnect;
		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Disconnect);
			return cb_disconnect;
		}

		/// <summary>
		/// Java-side entry for disconnect.
		/// </summary>
		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Disconnect ();
		}

		/// <summary>
		/// Forwards to Java disconnect. Whether this also closes the GATT connection is up to the
		/// Java implementation, so the order of Disconnect and CloseGatt is not enforced here.
		/// </summary>
		[Register ("disconnect", "()V", "GetDisconnectHandler")]
		public virtual unsafe void Disconnect ()
		{
			const string __id = "disconnect.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for discoverService, typed to return the bool that JNI gives back to
		/// Java as a jboolean.
		/// </summary>
		static Delegate? cb_discoverService;
		static Delegate GetDiscoverServiceHandler ()
		{
			if (cb_discoverService == null)
				cb_discoverService = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DiscoverService);
			return cb_discoverService;
		}

		/// <summary>
		/// Java-side entry for discoverService; the managed result is returned to Java unchanged.
		/// </summary>
		static bool n_DiscoverService (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DiscoverService ();
		}

		/// <summary>
		/// Signature ()Z: no arguments, boolean result. The value is whatever the Java method
		/// returns; the results themselves arrive later through OnServicesDiscovered.
		/// </summary>
		[Register ("discoverService", "()Z", "GetDiscoverServiceHandler")]
		public virtual unsafe bool DiscoverService ()
		{
			const string __id = "discoverService.()Z";
			try {
				// Same dispatch rule as the other members: virtual on an exact instance,
				// non-virtual on a subclass, so an override calling base does not recurse.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for handleMessage from Android's Handler.Callback interface.
		/// </summary>
		static Delegate? cb_handleMessage_Landroid_os_Message_;
		static Delegate GetHandleMessage_Landroid_os_Message_Handler ()
		{
			if (cb_handleMessage_Landroid_os_Message_ == null)
				cb_handleMessage_Landroid_os_Message_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HandleMessage_Landroid_os_Message_);
			return cb_handleMessage_Landroid_os_Message_;
		}

		/// <summary>
		/// Called when Java invokes handleMessage, such as when a Handler built with this object as
		/// its callback delivers a Message.
		/// </summary>
		static bool n_HandleMessage_Landroid_os_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java Message without taking ownership, because the reference belongs to
			// the caller for the length of this callback.
			var msg = global::Java.Lang.Object.GetObject<global::Android.OS.Message> (native_msg, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.HandleMessage (msg);
			return __ret;
		}

		/// <summary>
		/// Implements Handler.ICallback. As Android defines that interface, returning true tells
		/// the Handler that no further handling of the message is needed.
		/// </summary>
		[Register ("handleMessage", "(Landroid/os/Message;)Z", "GetHandleMessage_Landroid_os_Message_Handler")]
		public virtual unsafe bool HandleMessage (global::Android.OS.Message? msg)
		{
			const string __id = "handleMessage.(Landroid/os/Message;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null message is sent as a null reference; otherwise the message's own handle
				// is passed.
				__args [0] = new JniArgumentValue (msg == null ? IntPtr.Zero : ((global::Java.Lang.Object) msg).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the Message wrapper alive until the Java call returns, so its handle stays
				// valid.
				GC.KeepAlive (msg);
			}
		}

		/// <summary>
		/// Cached delegate for onCharacteristicChanged, taking a characteristic and a byte array.
		/// </summary>
		static Delegate? cb_onCharacteristicChanged_Landroid_bluetooth_BluetoothGattCharacteristic_arrayB;
		static Delegate GetOnCharacteristicChanged_Landroid_bluetooth_BluetoothGattCharacteristic_arrayBHandler ()
		{
			if (cb_onCharacteristicChanged_Landroid_bluetooth_BluetoothGattCharacteristic_arrayB == null)
				cb_onCharacteristicChanged_Landroid_bluetooth_BluetoothGattCharacteristic_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnCharacteristicChanged_Landroid_bluetooth_BluetoothGattCharacteristic_arrayB);
			return cb_onCharacteristicChanged_Landroid_bluetooth_BluetoothGattCharacteristic_arrayB;
		}

		/// <summary>
		/// Java-side entry for onCharacteristicChanged. The byte array is copied both ways around
		/// the managed call.
		/// </summary>
		static void n_OnCharacteristicChanged_Landroid_bluetooth_BluetoothGattCharacteristic_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic, IntPtr native_value)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java byte array into a new managed array, or yields null for a
			// null reference. DoNotTransfer leaves the Java array owned by the caller.
			var value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The null-forgiving operator lets a null array reach the override even though the
			// parameter is declared non-nullable, so overrides should be ready for null.
			__this.OnCharacteristicChanged (characteristic, value!);
			// Copies the managed array back into the Java array so that changes made by the
			// override reach the Java caller. For example, if Java sends {1,2,3} and the override
			// sets value[0] = 9, Java then sees {9,2,3}.
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
		}

		[Register ("onCharacteristicChanged", "(Landroid/bluetooth/BluetoothGattCharacteristic;[B)V", "GetOnCharacteristicChanged_Landroid_bluetooth_BluetoothGattCharacteristic_arrayBHandler")]
		public virtual unsafe void OnCharacteristicChanged (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic, byte[] value)
		{
			const string __id = "onCharacteristicChanged.(Landroid/bluetooth/BluetoothGattCharacteristic;[B)V";
			// Creates a Java byte array with the same contents as value, held as a local
			// reference. It is built before the try, and the finally block frees it only when
			// value is non-null.
			IntPtr native_value = JNIEnv.NewArray (value);
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			__args [1] = new JniArgumentValue (native_value);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// For a null value no Java array was made, so there is nothing to copy back or
				// delete. Otherwise Java's changes are written into value first, and then the
				// local reference is freed.
				if (value != null) {
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				// Keeps the characteristic wrapper and the managed array reachable until after the
				// call and the copy-back.
				GC.KeepAlive (characteristic);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for onCharacteristicRead, taking characteristic, status and bytes.
		/// </summary>
		static Delegate? cb_onCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB;
		static Delegate GetOnCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayBHandler ()
		{
			if (cb_onCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB == null)
				cb_onCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB);
			return cb_onCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB;
		}

		/// <summary>
		/// Java-side entry for onCharacteristicRead. The int status passes through as is, and the
		/// bytes are copied in and copied back after the call.
		/// </summary>
		static void n_OnCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic, int status, IntPtr native_value)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer)!;
			var value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The status is handed over unchanged; its meaning is set by the Java caller.
			__this.OnCharacteristicRead (characteristic, status, value!);
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
		}

		/// <summary>
		/// Calls Java onCharacteristicRead. The array handling matches OnCharacteristicChanged,
		/// with an int status slot between the characteristic and the bytes.
		/// </summary>
		[Register ("onCharacteristicRead", "(Landroid/bluetooth/BluetoothGattCharacteristic;I[B)V", "GetOnCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayBHandler")]
		public virtual unsafe void OnCharacteristicRead (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic, int status, byte[] value)
		{
			const string __id = "onCharacteristicRead.(Landroid/bluetooth/BluetoothGattCharacteristic;I[B)V";
			// Temporary Java copy of value, freed in the finally block when value is non-null.
			IntPtr native_value = JNIEnv.NewArray (value);
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			// The middle slot carries the status as a plain JNI int, so nothing needs releasing
			// for it.
			__args [1] = new JniArgumentValue (status);
			__args [2] = new JniArgumentValue (native_value);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Pulls any changes Java made to the array back into value before freeing the
				// local reference.
				if (value != null) {
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				GC.KeepAlive (characteristic);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for onCharacteristicWrite.
		/// </summary>
		static Delegate? cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB;
		static Delegate GetOnCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayBHandler ()
		{
			if (cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB == null)
				cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB);
			return cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB;
		}

		/// <summary>
		/// Java-side entry for onCharacteristicWrite; it marshals the same way as the read
		/// callback.
		/// </summary>
		static void n_OnCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic, int status, IntPtr native_value)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer)!;
			var value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override receives a managed copy of the written bytes. The next lines copy any
			// edits back to Java.
			__this.OnCharacteristicWrite (characteristic, status, value!);
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
		}

		/// <summary>
		/// Calls Java onCharacteristicWrite with the characteristic, the status and a copied byte
		/// array.
		/// </summary>
		[Register ("onCharacteristicWrite", "(Landroid/bluetooth/BluetoothGattCharacteristic;I[B)V", "GetOnCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayBHandler")]
		public virtual unsafe void OnCharacteristicWrite (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic, int status, byte[] value)
		{
			const string __id = "onCharacteristicWrite.(Landroid/bluetooth/BluetoothGattCharacteristic;I[B)V";
			// Local Java array made from value; the finally block copies it back and deletes it.
			IntPtr native_value = JNIEnv.NewArray (value);
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
			__args [1] = new JniArgumentValue (status);
			__args [2] = new JniArgumentValue (native_value);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both steps are skipped for a null value, because native_value is then
				// IntPtr.Zero.
				if (value != null) {
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				GC.KeepAlive (characteristic);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for onConnectionStateChange.
		/// </summary>
		static Delegate? cb_onConnectionStateChange_II;
		static Delegate GetOnConnectionStateChange_IIHandler ()
		{
			if (cb_onConnectionStateChange_II == null)
				cb_onConnectionStateChange_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnConnectionStateChange_II);
			return cb_onConnectionStateChange_II;
		}

		/// <summary>
		/// Java-side entry for onConnectionStateChange. Both ints arrive by value, so no conversion
		/// or cleanup is needed.
		/// </summary>
		static void n_OnConnectionStateChange_II (IntPtr jnienv, IntPtr native__this, int status, int newState)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnConnectionStateChange (status, newState);
		}

		/// <summary>
		/// Calls Java onConnectionStateChange with status first and newState second, matching the
		/// (II)V signature order.
		/// </summary>
		[Register ("onConnectionStateChange", "(II)V", "GetOnConnectionStateChange_IIHandler")]
		public virtual unsafe void OnConnectionStateChange (int status, int newState)
		{
			const string __id = "onConnectionStateChange.(II)V";
			try {
				// Swapping the two slots would silently exchange the values, since both are ints
				// and the types cannot catch it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (status);
				__args [1] = new JniArgumentValue (newState);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for onDescriptorRead.
		/// </summary>
		static Delegate? cb_onDescriptorRead_Landroid_bluetooth_BluetoothGattDescriptor_IarrayB;
		static Delegate GetOnDescriptorRead_Landroid_bluetooth_BluetoothGattDescriptor_IarrayBHandler ()
		{
			if (cb_onDescriptorRead_Landroid_bluetooth_BluetoothGattDescriptor_IarrayB == null)
				cb_onDescriptorRead_Landroid_bluetooth_BluetoothGattDescriptor_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnDescriptorRead_Landroid_bluetooth_BluetoothGattDescriptor_IarrayB);
			return cb_onDescriptorRead_Landroid_bluetooth_BluetoothGattDescriptor_IarrayB;
		}

		/// <summary>
		/// Java-side entry for onDescriptorRead. It wraps the descriptor, copies the bytes in, and
		/// copies any edits back after the override runs.
		/// </summary>
		static void n_OnDescriptorRead_Landroid_bluetooth_BluetoothGattDescriptor_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_descriptor, int status, IntPtr native_value)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var descriptor = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattDescriptor> (native_descriptor, JniHandleOwnership.DoNotTransfer)!;
			var value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The null-forgiving operator forwards a null descriptor or array as is.
			__this.OnDescriptorRead (descriptor, status, value!);
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
		}

		/// <summary>
		/// Calls Java onDescriptorRead. The byte array is marshalled the same way as in the
		/// characteristic callbacks.
		/// </summary>
		[Register ("onDescriptorRead", "(Landroid/bluetooth/BluetoothGattDescriptor;I[B)V", "GetOnDescriptorRead_Landroid_bluetooth_BluetoothGattDescriptor_IarrayBHandler")]
		public virtual unsafe void OnDescriptorRead (global::Android.Bluetooth.BluetoothGattDescriptor? descriptor, int status, byte[] value)
		{
			const string __id = "onDescriptorRead.(Landroid/bluetooth/BluetoothGattDescriptor;I[B)V";
			// Java copy of value, released in the finally block when value is non-null.
			IntPtr native_value = JNIEnv.NewArray (value);
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (descriptor == null ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
			__args [1] = new JniArgumentValue (status);
			__args [2] = new JniArgumentValue (native_value);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies back and frees only when an array was actually created.
				if (value != null) {
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				GC.KeepAlive (descriptor);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for onDescriptorWrite, which has no byte array.
		/// </summary>
		static Delegate? cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I;
		static Delegate GetOnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_IHandler ()
		{
			if (cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I == null)
				cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I);
			return cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I;
		}

		/// <summary>
		/// Java-side entry for onDescriptorWrite. With no array, no copy-back is needed after the
		/// call.
		/// </summary>
		static void n_OnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I (IntPtr jnienv, IntPtr native__this, IntPtr native_descriptor, int status)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var descriptor = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattDescriptor> (native_descriptor, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDescriptorWrite (descriptor, status);
		}

		/// <summary>
		/// Calls Java onDescriptorWrite. Only the descriptor wrapper needs to stay alive during the
		/// call.
		/// </summary>
		[Register ("onDescriptorWrite", "(Landroid/bluetooth/BluetoothGattDescriptor;I)V", "GetOnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_IHandler")]
		public virtual unsafe void OnDescriptorWrite (global::Android.Bluetooth.BluetoothGattDescriptor? descriptor, int status)
		{
			const string __id = "onDescriptorWrite.(Landroid/bluetooth/BluetoothGattDescriptor;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (descriptor == null ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				__args [1] = new JniArgumentValue (status);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the descriptor's handle valid until Java returns.
				GC.KeepAlive (descriptor);
			}
		}

		/// <summary>
		/// Cached delegate for onIntercept, taking an object, a reflected Method and an Object
		/// array, and returning a boolean.
		/// </summary>
		static Delegate? cb_onIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_;
		static Delegate GetOnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_Handler ()
		{
			if (cb_onIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ == null)
				cb_onIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_);
			return cb_onIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_;
		}

		/// <summary>
		/// Java-side entry for onIntercept. Any of the three references may be null, and each is
		/// passed on with the null-forgiving operator.
		/// </summary>
		static bool n_OnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native__object, IntPtr native_method, IntPtr native_args)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __object = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native__object, JniHandleOwnership.DoNotTransfer);
			var method = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.Method> (native_method, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed array of wrappers, one for each element of the Java
			// Object[].
			var args = (global::Java.Lang.Object[]?) JNIEnv.GetArray (native_args, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			bool __ret = __this.OnIntercept (__object!, method!, args!);
			// Writes the managed elements back into the Java array, so an override that replaces
			// an element in args changes what the Java caller sees.
			if (args != null)
				JNIEnv.CopyArray (args, native_args);
			// The boolean from the override goes straight back to Java; its meaning is set by the
			// proxy interceptor interface this class implements.
			return __ret;
		}

		[Register ("onIntercept", "(Ljava/lang/Object;Ljava/lang/reflect/Method;[Ljava/lang/Object;)Z", "GetOnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_Handler")]
		public virtual unsafe bool OnIntercept (global::Java.Lang.Object @object, global::Java.Lang.Reflect.Method method, global::Java.Lang.Object[] args)
		{
			const string __id = "onIntercept.(Ljava/lang/Object;Ljava/lang/reflect/Method;[Ljava/lang/Object;)Z";
			// Creates a Java Object[] holding each element's Java reference, as a local reference
			// freed in the finally block.
			IntPtr native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : @object.Handle);
				__args [1] = new JniArgumentValue (method == null ? IntPtr.Zero : ((global::Java.Lang.Object) method).Handle);
				__args [2] = new JniArgumentValue (native_args);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// After the call, Java's changes to the array are copied back into args, and then
				// the local array is released.
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				// All three arguments stay reachable until the copy-back finishes, so none of
				// their handles is finalized mid-call.
				GC.KeepAlive (@object);
				GC.KeepAlive (method);
				GC.KeepAlive (args);
			}
		}

		/// <summary>
		/// Cached delegate for onMtuChanged.
		/// </summary>
		static Delegate? cb_onMtuChanged_II;
		static Delegate GetOnMtuChanged_IIHandler ()
		{
			if (cb_onMtuChanged_II == null)
				cb_onMtuChanged_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnMtuChanged_II);
			return cb_onMtuChanged_II;
		}

		/// <summary>
		/// Java-side entry for onMtuChanged. Note that mtu comes before status, the reverse of
		/// OnConnectionStateChange.
		/// </summary>
		static void n_OnMtuChanged_II (IntPtr jnienv, IntPtr native__this, int mtu, int status)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMtuChanged (mtu, status);
		}

		/// <summary>
		/// Calls Java onMtuChanged with two ints in (mtu, status) order.
		/// </summary>
		[Register ("onMtuChanged", "(II)V", "GetOnMtuChanged_IIHandler")]
		public virtual unsafe void OnMtuChanged (int mtu, int status)
		{
			const string __id = "onMtuChanged.(II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (mtu);
				__args [1] = new JniArgumentValue (status);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for onReadRemoteRssi.
		/// </summary>
		static Delegate? cb_onReadRemoteRssi_II;
		static Delegate GetOnReadRemoteRssi_IIHandler ()
		{
			if (cb_onReadRemoteRssi_II == null)
				cb_onReadRemoteRssi_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnReadRemoteRssi_II);
			return cb_onReadRemoteRssi_II;
		}

		/// <summary>
		/// Java-side entry for onReadRemoteRssi, ordered (rssi, status).
		/// </summary>
		static void n_OnReadRemoteRssi_II (IntPtr jnienv, IntPtr native__this, int rssi, int status)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnReadRemoteRssi (rssi, status);
		}

		/// <summary>
		/// Calls Java onReadRemoteRssi. Both ints pass by value, so the finally block has nothing
		/// to release.
		/// </summary>
		[Register ("onReadRemoteRssi", "(II)V", "GetOnReadRemoteRssi_IIHandler")]
		public virtual unsafe void OnReadRemoteRssi (int rssi, int status)
		{
			const string __id = "onReadRemoteRssi.(II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (rssi);
				__args [1] = new JniArgumentValue (status);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for onServicesDiscovered.
		/// </summary>
		static Delegate? cb_onServicesDiscovered_I;
		static Delegate GetOnServicesDiscovered_IHandler ()
		{
			if (cb_onServicesDiscovered_I == null)
				cb_onServicesDiscovered_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnServicesDiscovered_I);
			return cb_onServicesDiscovered_I;
		}

		/// <summary>
		/// Java-side entry for onServicesDiscovered, which carries a single status int.
		/// </summary>
		static void n_OnServicesDiscovered_I (IntPtr jnienv, IntPtr native__this, int status)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnServicesDiscovered (status);
		}

		/// <summary>
		/// Calls Java onServicesDiscovered with one int slot.
		/// </summary>
		[Register ("onServicesDiscovered", "(I)V", "GetOnServicesDiscovered_IHandler")]
		public virtual unsafe void OnServicesDiscovered (int status)
		{
			const string __id = "onServicesDiscovered.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (status);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for openGatt.
		/// </summary>
		static Delegate? cb_openGatt;
		static Delegate GetOpenGattHandler ()
		{
			if (cb_openGatt == null)
				cb_openGatt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OpenGatt);
			return cb_openGatt;
		}

		/// <summary>
		/// Java-side entry for openGatt, returning the managed bool to Java.
		/// </summary>
		static bool n_OpenGatt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OpenGatt ();
		}

		/// <summary>
		/// Calls Java openGatt and returns its boolean. Anything that follows from it arrives
		/// through OnConnectionStateChange and the other callbacks.
		/// </summary>
		[Register ("openGatt", "()Z", "GetOpenGattHandler")]
		public virtual unsafe bool OpenGatt ()
		{
			const string __id = "openGatt.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for readCharacteristic, taking two UUIDs.
		/// </summary>
		static Delegate? cb_readCharacteristic_Ljava_util_UUID_Ljava_util_UUID_;
		static Delegate GetReadCharacteristic_Ljava_util_UUID_Ljava_util_UUID_Handler ()
		{
			if (cb_readCharacteristic_Ljava_util_UUID_Ljava_util_UUID_ == null)
				cb_readCharacteristic_Ljava_util_UUID_Ljava_util_UUID_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_ReadCharacteristic_Ljava_util_UUID_Ljava_util_UUID_);
			return cb_readCharacteristic_Ljava_util_UUID_Ljava_util_UUID_;
		}

		/// <summary>
		/// Java-side entry for readCharacteristic. The UUIDs stay Java.Util.UUID wrappers rather
		/// than System.Guid values.
		/// </summary>
		static bool n_ReadCharacteristic_Ljava_util_UUID_Ljava_util_UUID_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer)!;
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ReadCharacteristic (service, character);
			return __ret;
		}

		/// <summary>
		/// Passes the service UUID first and the characteristic UUID second, as the signature
		/// declares. Either may be null, which is sent as a null reference.
		/// </summary>
		[Register ("readCharacteristic", "(Ljava/util/UUID;Ljava/util/UUID;)Z", "GetReadCharacteristic_Ljava_util_UUID_Ljava_util_UUID_Handler")]
		public virtual unsafe bool ReadCharacteristic (global::Java.Util.UUID? service, global::Java.Util.UUID? character)
		{
			const string __id = "readCharacteristic.(Ljava/util/UUID;Ljava/util/UUID;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue (character == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps both UUID wrappers alive until the Java call returns.
				GC.KeepAlive (service);
				GC.KeepAlive (character);
			}
		}

		/// <summary>
		/// Cached delegate for readDescriptor, taking three UUIDs.
		/// </summary>
		static Delegate? cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_;
		static Delegate GetReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Handler ()
		{
			if (cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_ == null)
				cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_ReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_);
			return cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_;
		}

		/// <summary>
		/// Java-side entry for readDescriptor. It wraps service, character and descriptor UUIDs in
		/// signature order.
		/// </summary>
		static bool n_ReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_descriptor)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer)!;
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer)!;
			var descriptor = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_descriptor, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ReadDescriptor (service, character, descriptor);
			return __ret;
		}

		/// <summary>
		/// Calls Java readDescriptor with three UUID slots: service, characteristic, descriptor.
		/// </summary>
		[Register ("readDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;)Z", "GetReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Handler")]
		public virtual unsafe bool ReadDescriptor (global::Java.Util.UUID? service, global::Java.Util.UUID? character, global::Java.Util.UUID? descriptor)
		{
			const string __id = "readDescriptor.(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue (character == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [2] = new JniArgumentValue (descriptor == null ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// All three UUID wrappers stay reachable for the length of the call.
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (descriptor);
			}
		}

		/// <summary>
		/// Cached delegate for readRemoteRssi.
		/// </summary>
		static Delegate? cb_readRemoteRssi;
		static Delegate GetReadRemoteRssiHandler ()
		{
			if (cb_readRemoteRssi == null)
				cb_readRemoteRssi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ReadRemoteRssi);
			return cb_readRemoteRssi;
		}

		/// <summary>
		/// Java-side entry for readRemoteRssi.
		/// </summary>
		static bool n_ReadRemoteRssi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadRemoteRssi ();
		}

		/// <summary>
		/// Calls Java readRemoteRssi and returns its boolean. The reading itself is delivered
		/// through OnReadRemoteRssi.
		/// </summary>
		[Register ("readRemoteRssi", "()Z", "GetReadRemoteRssiHandler")]
		public virtual unsafe bool ReadRemoteRssi ()
		{
			const string __id = "readRemoteRssi.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for refreshDeviceCache.
		/// </summary>
		static Delegate? cb_refreshDeviceCache;
		static Delegate GetRefreshDeviceCacheHandler ()
		{
			if (cb_refreshDeviceCache == null)
				cb_refreshDeviceCache = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_RefreshDeviceCache);
			return cb_refreshDeviceCache;
		}

		/// <summary>
		/// Java-side entry for refreshDeviceCache.
		/// </summary>
		static bool n_RefreshDeviceCache (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RefreshDeviceCache ();
		}

		/// <summary>
		/// Calls Java refreshDeviceCache with no arguments and returns its boolean unchanged.
		/// </summary>
		[Register ("refreshDeviceCache", "()Z", "GetRefreshDeviceCacheHandler")]
		public virtual unsafe bool RefreshDeviceCache ()
		{
			const string __id = "refreshDeviceCache.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for registerGattResponseListener.
		/// </summary>
		static Delegate? cb_registerGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_;
		static Delegate GetRegisterGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_Handler ()
		{
			if (cb_registerGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ == null)
				cb_registerGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_);
			return cb_registerGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_;
		}

		/// <summary>
		/// Java-side entry for registerGattResponseListener. A Java listener without a managed peer
		/// is wrapped by an object that implements the interface.
		/// </summary>
		static void n_RegisterGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterGattResponseListener (listener);
		}

		/// <summary>
		/// Hands a listener to Java registerGattResponseListener; ClearGattResponseListener is the
		/// matching call on the managed side.
		/// </summary>
		[Register ("registerGattResponseListener", "(Lcom/tuya/sdk/blelib/connect/listener/GattResponseListener;)V", "GetRegisterGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_Handler")]
		public virtual unsafe void RegisterGattResponseListener (global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener? listener)
		{
			const string __id = "registerGattResponseListener.(Lcom/tuya/sdk/blelib/connect/listener/GattResponseListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A non-null listener must derive from Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Cached delegate for requestConnectionPriority.
		/// </summary>
		static Delegate? cb_requestConnectionPriority_I;
		static Delegate GetRequestConnectionPriority_IHandler ()
		{
			if (cb_requestConnectionPriority_I == null)
				cb_requestConnectionPriority_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RequestConnectionPriority_I);
			return cb_requestConnectionPriority_I;
		}

		/// <summary>
		/// Java-side entry for requestConnectionPriority, with a single int argument.
		/// </summary>
		static void n_RequestConnectionPriority_I (IntPtr jnienv, IntPtr native__this, int priority)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RequestConnectionPriority (priority);
		}

		/// <summary>
		/// Forwards the priority int unchanged to Java requestConnectionPriority, which returns
		/// nothing.
		/// </summary>
		[Register ("requestConnectionPriority", "(I)V", "GetRequestConnectionPriority_IHandler")]
		public virtual unsafe void RequestConnectionPriority (int priority)
		{
			const string __id = "requestConnectionPriority.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (priority);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for requestMTU.
		/// </summary>
		static Delegate? cb_requestMTU_I;
		static Delegate GetRequestMTU_IHandler ()
		{
			if (cb_requestMTU_I == null)
				cb_requestMTU_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_RequestMTU_I);
			return cb_requestMTU_I;
		}

		/// <summary>
		/// Java-side entry for requestMTU, returning the managed bool to Java.
		/// </summary>
		static bool n_RequestMTU_I (IntPtr jnienv, IntPtr native__this, int mtu)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RequestMTU (mtu);
		}

		/// <summary>
		/// Calls Java requestMTU with the requested size and returns its boolean. The negotiated
		/// value comes back later through OnMtuChanged.
		/// </summary>
		[Register ("requestMTU", "(I)Z", "GetRequestMTU_IHandler")]
		public virtual unsafe bool RequestMTU (int mtu)
		{
			const string __id = "requestMTU.(I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (mtu);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for setCharacteristicIndication.
		/// </summary>
		static Delegate? cb_setCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z;
		static Delegate GetSetCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_ZHandler ()
		{
			if (cb_setCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z == null)
				cb_setCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, bool>) n_SetCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z);
			return cb_setCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z;
		}

		/// <summary>
		/// Java-side entry for setCharacteristicIndication. The enable flag arrives as a JNI
		/// boolean and is passed on directly.
		/// </summary>
		static bool n_SetCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, bool enable)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer)!;
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.SetCharacteristicIndication (service, character, enable);
			return __ret;
		}

		/// <summary>
		/// Calls Java setCharacteristicIndication with service UUID, characteristic UUID and enable
		/// flag, in that order.
		/// </summary>
		[Register ("setCharacteristicIndication", "(Ljava/util/UUID;Ljava/util/UUID;Z)Z", "GetSetCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_ZHandler")]
		public virtual unsafe bool SetCharacteristicIndication (global::Java.Util.UUID? service, global::Java.Util.UUID? character, bool enable)
		{
			const string __id = "setCharacteristicIndication.(Ljava/util/UUID;Ljava/util/UUID;Z)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue (character == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				// The bool goes into the third slot as a JNI boolean; no release is needed.
				__args [2] = new JniArgumentValue (enable);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (service);
				GC.KeepAlive (character);
			}
		}

		/// <summary>
		/// Cached delegate for setCharacteristicNotification.
		/// </summary>
		static Delegate? cb_setCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z;
		static Delegate GetSetCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_ZHandler ()
		{
			if (cb_setCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z == null)
				cb_setCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, bool>) n_SetCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z);
			return cb_setCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z;
		}

		/// <summary>
		/// Java-side entry for setCharacteristicNotification; it marshals the same way as the
		/// indication callback.
		/// </summary>
		static bool n_SetCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, bool enable)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer)!;
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.SetCharacteristicNotification (service, character, enable);
			return __ret;
		}

		/// <summary>
		/// Calls Java setCharacteristicNotification. Its argument layout is the same as
		/// SetCharacteristicIndication, and only the Java method differs.
		/// </summary>
		[Register ("setCharacteristicNotification", "(Ljava/util/UUID;Ljava/util/UUID;Z)Z", "GetSetCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_ZHandler")]
		public virtual unsafe bool SetCharacteristicNotification (global::Java.Util.UUID? service, global::Java.Util.UUID? character, bool enable)
		{
			const string __id = "setCharacteristicNotification.(Ljava/util/UUID;Ljava/util/UUID;Z)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue (character == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [2] = new JniArgumentValue (enable);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (service);
				GC.KeepAlive (character);
			}
		}

		/// <summary>
		/// Cached delegate for writeCharacteristic.
		/// </summary>
		static Delegate? cb_writeCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB;
		static Delegate GetWriteCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler ()
		{
			if (cb_writeCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB == null)
				cb_writeCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_WriteCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB);
			return cb_writeCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB;
		}

		/// <summary>
		/// Java-side entry for writeCharacteristic. The payload is copied into a managed array and
		/// copied back after the override runs.
		/// </summary>
		static bool n_WriteCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_value)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer)!;
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer)!;
			var value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.WriteCharacteristic (service, character, value!);
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
			return __ret;
		}

		/// <summary>
		/// Calls Java writeCharacteristic. For a 20-byte payload, NewArray builds a 20-element Java
		/// array, Java receives it, and its final contents are copied back into value before
		/// release.
		/// </summary>
		[Register ("writeCharacteristic", "(Ljava/util/UUID;Ljava/util/UUID;[B)Z", "GetWriteCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler")]
		public virtual unsafe bool WriteCharacteristic (global::Java.Util.UUID? service, global::Java.Util.UUID? character, byte[] value)
		{
			const string __id = "writeCharacteristic.(Ljava/util/UUID;Ljava/util/UUID;[B)Z";
			// Local Java copy of the payload; it is IntPtr.Zero when value is null.
			IntPtr native_value = JNIEnv.NewArray (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue (character == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [2] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Copy-back and release happen only for a non-null value.
				if (value != null) {
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				// The UUID wrappers and the payload all stay alive until the Java call and the
				// copy-back have finished.
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for writeCharacteristicWithNoRsp.
		/// </summary>
		static Delegate? cb_writeCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB;
		static Delegate GetWriteCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler ()
		{
			if (cb_writeCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB == null)
				cb_writeCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_WriteCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB);
			return cb_writeCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB;
		}

		/// <summary>
		/// Java-side entry for writeCharacteristicWithNoRsp; it marshals like writeCharacteristic.
		/// </summary>
		static bool n_WriteCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_value)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer)!;
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer)!;
			var value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.WriteCharacteristicWithNoRsp (service, character, value!);
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
			return __ret;
		}

		/// <summary>
		/// Same marshalling as WriteCharacteristic: two UUIDs and a copied byte array. It calls the
		/// Java writeCharacteristicWithNoRsp method instead.
		/// </summary>
		[Register ("writeCharacteristicWithNoRsp", "(Ljava/util/UUID;Ljava/util/UUID;[B)Z", "GetWriteCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler")]
		public virtual unsafe bool WriteCharacteristicWithNoRsp (global::Java.Util.UUID? service, global::Java.Util.UUID? character, byte[] value)
		{
			const string __id = "writeCharacteristicWithNoRsp.(Ljava/util/UUID;Ljava/util/UUID;[B)Z";
			// Temporary Java array for the payload, freed in the finally block when value is
			// non-null.
			IntPtr native_value = JNIEnv.NewArray (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue (character == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [2] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Brings any changes Java made back into value, then deletes the local reference.
				if (value != null) {
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for writeDescriptor, taking three UUIDs and a byte array.
		/// </summary>
		static Delegate? cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB;
		static Delegate GetWriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler ()
		{
			if (cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB == null)
				cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_WriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB);
			return cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB;
		}

		/// <summary>
		/// Java-side entry for writeDescriptor. It wraps the three UUIDs and copies the byte array
		/// in and back out.
		/// </summary>
		static bool n_WriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_descriptor, IntPtr native_value)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.BleConnectWorker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_service, JniHandleOwnership.DoNotTransfer)!;
			var character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_character, JniHandleOwnership.DoNotTransfer)!;
			var descriptor = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_descriptor, JniHandleOwnership.DoNotTransfer)!;
			var value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.WriteDescriptor (service, character, descriptor, value!);
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
			return __ret;
		}

		/// <summary>
		/// Calls Java writeDescriptor with four slots: service, characteristic, descriptor and the
		/// copied payload.
		/// </summary>
		[Register ("writeDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[B)Z", "GetWriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler")]
		public virtual unsafe bool WriteDescriptor (global::Java.Util.UUID? service, global::Java.Util.UUID? character, global::Java.Util.UUID? descriptor, byte[] value)
		{
			const string __id = "writeDescriptor.(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[B)Z";
			// Java copy of the payload, released in the finally block when value is non-null.
			IntPtr native_value = JNIEnv.NewArray (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue (character == null ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [2] = new JniArgumentValue (descriptor == null ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				__args [3] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Copies Java's changes back into value before the local array is deleted.
				if (value != null) {
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				// Keeps all four arguments reachable until the call and the copy-back complete.
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (descriptor);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Java class reference that the base Java.Lang.Object uses as the threshold for choosing
		/// virtual or non-virtual dispatch to Java.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass. A runtime type other than this one marks the
		/// instance as a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Single member table shared by every instance. It resolves Java methods by the __id
		/// strings on first use and caches their IDs for later calls.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("com/tuya/sdk/blelib/connect/BleConnectWorker", typeof (BleConnectWorker));

		/// <summary>
		/// Hides the base member of the same name and returns this Java class's reference, taken
		/// from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class this type's member table, so its own JNI lookups run against the
		/// bound Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. transfer says whether the wrapper
		/// takes over javaReference or leaves it with the caller.
		/// </summary>
		protected BleConnectWorker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
#pragma warning restore 1591
