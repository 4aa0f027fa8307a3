/*
 * Wraps a Java request object that writes a byte array to a characteristic, identified by service
 * and characteristic UUIDs, without waiting for a reply, and reports the outcome through a general
 * response callback. The constructor creates the Java object over JNI and binds it to this
 * instance. All later calls share the static _members table. Managed OnCharacteristicWrite and
 * ProcessRequest call into Java, and Java calls back through static n_ functions that find the
 * managed instance and run its virtual methods. Byte arrays are copied between managed and Java
 * memory in both directions, so changes made on either side reach the other.
 */
using System;

using Android.Runtime;
using Java.Interop;

using Com.Tuya.Sdk.Blelib.Connect.Response;
using Java.Util;

namespace Com.Tuya.Sdk.Blelib.Connect.Request
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/class[@name='BleWriteNoRspRequest']"
	[global::Android.Runtime.Register("com/tuya/sdk/blelib/connect/request/BleWriteNoRspRequest", DoNotGenerateAcw = true)]
	public class BleWriteNoRspRequest : global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest, global::Com.Tuya.Sdk.Blelib.Connect.Listener.IWriteCharacterListener
	{
		/// <summary>
		/// Caches the Java class reference and method IDs that every call in this type looks up.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tuya/sdk/blelib/connect/request/BleWriteNoRspRequest", typeof (BleWriteNoRspRequest));

		/// <summary>
		/// Shadows the base class_ref so this type resolves its own Java class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the runtime where this binding stops in the hierarchy, so calls from a managed
		/// subclass's base calls go non-virtually to Java.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for the runtime's use; it does not construct a
		/// Java instance.
		/// </summary>
		protected BleWriteNoRspRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/class[@name='BleWriteNoRspRequest']/constructor[@name='BleWriteNoRspRequest' and count(parameter)=4 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		[Register (".ctor", "(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
		public unsafe BleWriteNoRspRequest (global::Java.Util.UUID service, global::Java.Util.UUID character, byte[] bytes, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already bound to a Java object, as when Java created it first and activated this
			// peer, so construction stops here to avoid making a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a fresh Java array, since JNI takes only Java arrays;
			// the local reference is deleted in finally.
			IntPtr native_bytes = global::Android.Runtime.JNIEnv.NewArray (bytes);
			try {
				const string __id = "(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";
				JniArgumentValue* __jargs = stackalloc JniArgumentValue [4];
				__jargs [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__jargs [1] = new JniArgumentValue ((character == null) ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__jargs [2] = new JniArgumentValue (native_bytes);
				__jargs [3] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// For a managed subclass the object is allocated here and its Java constructor
				// runs in FinishCreateInstance. SetHandle comes between them so callbacks made
				// during construction resolve to this instance.
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __jargs);
				// The local reference is handed to this instance, which keeps a lasting reference
				// of its own.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __jargs);
			} finally {
				// Writes any changes Java made to the array back into the caller's bytes, then
				// frees the Java copy.
				if (bytes != null) {
					if (bytes != null) global::Android.Runtime.JNIEnv.CopyArray (native_bytes, bytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bytes);
				}

				// Prevents the argument wrappers from being collected, and their Java references
				// released, before the JNI call has returned.
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (bytes);
				GC.KeepAlive (response);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/class[@name='BleWriteNoRspRequest']/method[@name='onCharacteristicWrite' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothGattCharacteristic'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("onCharacteristicWrite", "(Landroid/bluetooth/BluetoothGattCharacteristic;I[B)V", "GetOnCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayBHandler")]
		public virtual unsafe void OnCharacteristicWrite (global::Android.Bluetooth.BluetoothGattCharacteristic characteristic, int status, byte[] value)
		{
			const string __id = "onCharacteristicWrite.(Landroid/bluetooth/BluetoothGattCharacteristic;I[B)V";
			// The value goes to Java as a copy, and whatever Java writes into it is copied back
			// into value in finally.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray (value);
			try {
				JniArgumentValue* __jargs = stackalloc JniArgumentValue [3];
				__jargs [0] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				__jargs [1] = new JniArgumentValue (status);
				__jargs [2] = new JniArgumentValue (native_value);
				// Dispatches virtually unless this is a managed subclass, where the call goes
				// straight to the Java implementation, so an override calling base does not
				// recurse.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __jargs);
			} finally {
				if (value != null) {
					if (value != null) global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}

				GC.KeepAlive (characteristic);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached connector delegate for onCharacteristicWrite, built on first use.
		/// </summary>
		static Delegate cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on OnCharacteristicWrite; the runtime calls it when
		/// wiring a managed override to Java.
		/// </summary>
		static Delegate GetOnCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayBHandler ()
		{
			if (cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB == null)
				cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB);
			return cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB;
		}

		static void n_OnCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic, int status, IntPtr native_value)
		{
			// The incoming references belong to Java, so the wrappers are made without taking
			// ownership.
			global::Com.Tuya.Sdk.Blelib.Connect.Request.BleWriteNoRspRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleWriteNoRspRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGattCharacteristic characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
			// The Java array arrives as a new managed copy. After the managed method runs, any
			// changes it made are copied back into the Java array so the Java caller sees them.
			byte[] value = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnCharacteristicWrite (characteristic, status, value);
			if (value != null)
				global::Android.Runtime.JNIEnv.CopyArray (value, native_value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached connector delegate for processRequest, created once on first request.
		/// </summary>
		static Delegate cb_processRequest;
#pragma warning disable 0169
		static Delegate GetProcessRequestHandler ()
		{
			if (cb_processRequest == null)
				cb_processRequest = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ProcessRequest);
			return cb_processRequest;
		}

		static void n_ProcessRequest (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed instance behind the Java object so a managed override of
			// ProcessRequest runs.
			global::Com.Tuya.Sdk.Blelib.Connect.Request.BleWriteNoRspRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleWriteNoRspRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ProcessRequest ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/class[@name='BleWriteNoRspRequest']/method[@name='processRequest' and count(parameter)=0]"
		[Register ("processRequest", "()V", "GetProcessRequestHandler")]
		public override unsafe void ProcessRequest ()
		{
			const string __id = "processRequest.()V";
			try {
				// Runs the Java processRequest with no arguments. Java-side calls to it come back
				// through n_ProcessRequest.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
