/*
 * Wraps the Java request that writes a byte array to one characteristic, chosen by a service UUID
 * and a characteristic UUID, and reports the write result to a general response callback. Managed
 * calls are forwarded to the Java methods through the shared member table. Java callbacks reach
 * managed overrides through static n_ handlers, whose delegates are cached once per process. Byte
 * arrays cannot be shared across the boundary, so each crossing makes a copy on the other side.
 * After the call, the copy is written back, so changes made by either side are kept.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Connect.Request
{
	/// <summary>
	/// <para> a request to send a write command to the remote device for a given characteritistic. </para>
	/// </summary>
	/// <java-name>
	/// com/tuya/sdk/blelib/connect/request/BleWriteRequest
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/request/BleWriteRequest", DoNotGenerateAcw=true)]
	public class BleWriteRequest : global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest, global::Com.Tuya.Sdk.Blelib.Connect.Listener.IWriteCharacterListener, global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener
	{
		/// <summary>
		/// This is the member table bound to the Java class name, and every Java call and
		/// constructor below resolves its method through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/connect/request/BleWriteRequest", typeof (BleWriteRequest));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name this exact class, so a managed subclass can be
		/// told apart when virtual calls are dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object; transfer decides whether the JNI
		/// reference is taken over.
		/// </summary>
		protected BleWriteRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB;
#pragma warning disable 0169
		/// <summary>
		/// The handler delegate is built on first request and then shared by all instances.
		/// </summary>
		static Delegate GetOnCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayBHandler ()
		{
			if (cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB == null)
				cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB);
			return cb_onCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB;
		}

		static void n_OnCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_characteristic, int status, IntPtr native_value)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.Request.BleWriteRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleWriteRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattCharacteristic> (native_characteristic, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte[] into a new managed array, so the override works on a
			// copy and not on the Java array itself.
			byte[]? value = (byte[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The null-forgiving operator only silences the nullable warning; an override can
			// still receive null when Java passed no array.
			__this.OnCharacteristicWrite (characteristic, status, value!);
			// Copies the managed array back into the Java array, so the Java caller sees any
			// change the override made. For example, if the override sets value[0] to 7, the Java
			// array holds 7 once the callback returns.
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/class[@name='BleWriteRequest']/method[@name='onCharacteristicWrite' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothGattCharacteristic'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("onCharacteristicWrite", "(Landroid/bluetooth/BluetoothGattCharacteristic;I[B)V", "GetOnCharacteristicWrite_Landroid_bluetooth_BluetoothGattCharacteristic_IarrayBHandler")]
		public virtual unsafe void OnCharacteristicWrite (global::Android.Bluetooth.BluetoothGattCharacteristic? characteristic, int status, byte[]? value)
		{
			// Makes a Java copy of value for the call. A null value allocates nothing, and the
			// finally block relies on this when it skips the copy-back.
			IntPtr native_value = JNIEnv.NewArray (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((characteristic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) characteristic).Handle);
				__args [1] = new JniArgumentValue (status);
				// The Java array handle goes in the third slot, matching the [B in the signature.
				__args [2] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCharacteristicWrite.(Landroid/bluetooth/BluetoothGattCharacteristic;I[B)V", this, __args);
			} finally {
				// Copies back anything the Java method changed, then releases the local reference
				// so it does not pile up. Both steps are skipped for null because no Java array
				// was made.
				if (value != null) {
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				GC.KeepAlive (characteristic);
				// Keeps characteristic and value reachable until the Java call and the copy-back
				// are done.
				GC.KeepAlive (value);
			}
		}

		static Delegate cb_processRequest;
#pragma warning disable 0169
		static Delegate GetProcessRequestHandler ()
		{
			// Cached handler for processRequest; it is separate from the one in the notification
			// request because each class keeps its own static field.
			if (cb_processRequest == null)
				cb_processRequest = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ProcessRequest);
			return cb_processRequest;
		}

		static void n_ProcessRequest (IntPtr jnienv, IntPtr native__this)
		{
			// Maps the Java this to its managed wrapper without taking over the reference, then
			// makes a virtual call so subclass overrides run.
			global::Com.Tuya.Sdk.Blelib.Connect.Request.BleWriteRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleWriteRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessRequest ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/class[@name='BleWriteRequest']/method[@name='processRequest' and count(parameter)=0]"
		[Register ("processRequest", "()V", "GetProcessRequestHandler")]
		public override unsafe void ProcessRequest ()
		{
			try {
				// A managed subclass gets a nonvirtual call to the Java method here, so calling
				// base from an override does not recurse.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("processRequest.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/class[@name='BleWriteRequest']/constructor[@name='BleWriteRequest' and count(parameter)=4 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
		public unsafe BleWriteRequest (global::Java.Util.UUID? service, global::Java.Util.UUID? character, byte[]? bytes, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object was already created, for example by a
			// subclass or from Java, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// The Java constructor receives a Java copy of bytes. Later changes to the managed
			// array do not reach that copy.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue ((character == null) ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [2] = new JniArgumentValue (native_bytes);
				__args [3] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Allocates the Java object for the runtime type and takes ownership of its local
				// reference. The Java constructor then runs with the four arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				if (bytes != null) {
					// Copies the Java array back into bytes before its local reference is deleted,
					// so bytes matches what the constructor left in it.
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (bytes);
				GC.KeepAlive (response);
			}
		}
	}
}
