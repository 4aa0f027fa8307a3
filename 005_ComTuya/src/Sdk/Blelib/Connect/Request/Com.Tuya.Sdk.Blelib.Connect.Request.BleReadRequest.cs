/*
 * Lets managed code build a Java request that reads one characteristic, identified by a service
 * UUID and a characteristic UUID, and receive the result. ProcessRequest starts the request in
 * Java. OnCharacteristicRead carries the characteristic, a status code and the value bytes. Both
 * can be overridden in managed code, and Java reaches those overrides through cached delegates and
 * n_ methods. Byte arrays cross the boundary as copies in each direction. After each call the copy
 * is written back, so changes made by either side show up in the caller's array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Connect.Request {
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/request/BleReadRequest", DoNotGenerateAcw=true)]
	public class BleReadRequest : global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest, global::Com.Tuya.Sdk.Blelib.Connect.Listener.IReadCharacterListener {

		/// <summary>
		/// Cached after the first onCharacteristicRead callback from Java; the delegate type lists
		/// the JNI env, the instance, the characteristic handle, the int status and the array
		/// handle in that order.
		/// </summary>
		static Delegate cb_onCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB;
#pragma warning disable 0169
		static Delegate GetOnCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayBHandler ()
		{
			if (cb_onCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB == null)
				cb_onCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB);
			return cb_onCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB;
		}

		static void n_OnCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic, int status, IntPtr native_value)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.Request.BleReadRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleReadRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a new managed array; a zero handle gives null.
			byte[]? value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed override receives the copy, not the Java array itself.
			__this.OnCharacteristicRead (characteristic!, status, value!);
			// Writes any changes the override made back into the Java array so the Java caller
			// sees them; nothing is copied when there was no array.
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
		}
#pragma warning restore 0169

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
		/// Wraps an existing Java object; transfer says whether its reference is taken over.
		/// </summary>
		protected BleReadRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
		public unsafe BleReadRequest (global::Java.Util.UUID? service, global::Java.Util.UUID? character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java object already backs this peer, so the constructor does not create another.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Null UUIDs or response are passed as zero handles, which Java sees as null.
				__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue ((character == null) ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [2] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", GetType (), __args);
				// The peer now owns the local reference from StartCreateInstance; it is set before
				// FinishCreateInstance runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (service);
				global::System.GC.KeepAlive (character);
				global::System.GC.KeepAlive (response);
			}
		}

		[Register ("onCharacteristicRead", "(Landroid/bluetooth/BluetoothGattCharacteristic;I[B)V", "GetOnCharacteristicRead_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayBHandler")]
		public virtual unsafe void OnCharacteristicRead (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic, int status, byte[]? value)
		{
			// Makes a Java copy of the managed bytes for the call.
			IntPtr native_value = JNIEnv.NewArray (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				__args [1] = new JniArgumentValue (status);
				// Passes the handle of that Java copy, not the managed array itself.
				__args [2] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCharacteristicRead.(Landroid/bluetooth/BluetoothGattCharacteristic;I[B)V", this, __args);
			} finally {
				// When value is null, nothing is copied back and no reference is deleted.
				if (value != null) {
					// Copies Java's changes back into the caller's array first, then frees the
					// local reference; reversing these would read a deleted reference.
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				// Keeps the characteristic wrapper and the byte array reachable until the JNI call
				// has returned, since only their handles went into __args.
				global::System.GC.KeepAlive (characteristic);
				global::System.GC.KeepAlive (value);
			}
		}

		static Delegate cb_processRequest;
#pragma warning disable 0169
		/// <summary>
		/// Found through the name in the Register attribute on ProcessRequest and cached after
		/// first use.
		/// </summary>
		static Delegate GetProcessRequestHandler ()
		{
			if (cb_processRequest == null)
				cb_processRequest = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ProcessRequest);
			return cb_processRequest;
		}

		static void n_ProcessRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.Request.BleReadRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleReadRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessRequest ();
		}
#pragma warning restore 0169

		/// <summary>
		/// No arguments, so null is passed as the argument array.
		/// </summary>
		[Register ("processRequest", "()V", "GetProcessRequestHandler")]
		public override unsafe void ProcessRequest ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("processRequest.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// All member lookups for this class go through this table, keyed by the JNI class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/connect/request/BleReadRequest", typeof (BleReadRequest));
	}
}
