/*
 * Wraps a Java request object that writes a byte array to one descriptor, identified by service,
 * characteristic and descriptor UUIDs, and reports the outcome to a general response callback. The
 * constructor creates the Java object over JNI and binds it to this managed instance. After that,
 * calls run both ways through the static _members table. Managed OnDescriptorWrite and
 * ProcessRequest invoke the Java methods, while Java reaches the static n_ functions through
 * lazily cached delegates, and these look up the managed instance and call its virtual methods.
 */
using System;

using Android.Runtime;
using Java.Interop;

using Com.Tuya.Sdk.Blelib.Connect.Response;
using Java.Util;

namespace Com.Tuya.Sdk.Blelib.Connect.Request
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/class[@name='BleWriteDescriptorRequest']"
	[global::Android.Runtime.Register("com/tuya/sdk/blelib/connect/request/BleWriteDescriptorRequest", DoNotGenerateAcw = true)]
	public class BleWriteDescriptorRequest : global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest, global::Com.Tuya.Sdk.Blelib.Connect.Listener.IWriteDescriptorListener
	{
		/// <summary>
		/// Holds the JNI class reference and the method-ID cache for this Java class, and every
		/// constructor and method call in this type goes through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tuya/sdk/blelib/connect/request/BleWriteDescriptorRequest", typeof (BleWriteDescriptorRequest));

		/// <summary>
		/// Hides the base class_ref, so code in this type gets this Java class rather than the
		/// BleRequest one.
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
		/// ThresholdClass and ThresholdType mark where this binding sits, so calls made from a
		/// managed subclass can be routed non-virtually instead of recursing.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists, and no new Java
		/// instance is created.
		/// </summary>
		protected BleWriteDescriptorRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/class[@name='BleWriteDescriptorRequest']/constructor[@name='BleWriteDescriptorRequest' and count(parameter)=5 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		[Register (".ctor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
		public unsafe BleWriteDescriptorRequest (global::Java.Util.UUID service, global::Java.Util.UUID character, global::Java.Util.UUID descriptor, byte[] bytes, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this instance, for example
			// when Java created it and activated the managed peer, so a second one is not built.
			if (Handle != IntPtr.Zero)
				return;

			// JNI cannot take a managed array, so the bytes are copied into a new Java array whose
			// local reference is freed in finally.
			IntPtr native_bytes = global::Android.Runtime.JNIEnv.NewArray (bytes);
			try {
				const string __id = "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";
				JniArgumentValue* __jargs = stackalloc JniArgumentValue [5];
				__jargs [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__jargs [1] = new JniArgumentValue ((character == null) ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__jargs [2] = new JniArgumentValue ((descriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				__jargs [3] = new JniArgumentValue (native_bytes);
				__jargs [4] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Passing the runtime type lets a managed subclass get an instance of its own Java
				// class. In that case the object is only allocated here, and its constructor runs
				// in FinishCreateInstance after SetHandle, so callbacks during construction
				// already find this instance.
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __jargs);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __jargs);
			} finally {
				// Copies any changes the Java constructor made back into the caller's array before
				// the Java array is freed.
				if (bytes != null) {
					if (bytes != null) global::Android.Runtime.JNIEnv.CopyArray (native_bytes, bytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bytes);
				}

				// Keeps the argument wrappers reachable until the JNI call returns, so their Java
				// references are not released while Java still uses them.
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (descriptor);
				GC.KeepAlive (bytes);
				GC.KeepAlive (response);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/class[@name='BleWriteDescriptorRequest']/method[@name='onDescriptorWrite' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothGattDescriptor'] and parameter[2][@type='int']]"
		[Register ("onDescriptorWrite", "(Landroid/bluetooth/BluetoothGattDescriptor;I)V", "GetOnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_IHandler")]
		public virtual unsafe void OnDescriptorWrite (global::Android.Bluetooth.BluetoothGattDescriptor descriptor, int status)
		{
			const string __id = "onDescriptorWrite.(Landroid/bluetooth/BluetoothGattDescriptor;I)V";
			try {
				JniArgumentValue* __jargs = stackalloc JniArgumentValue [2];
				__jargs [0] = new JniArgumentValue ((descriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				__jargs [1] = new JniArgumentValue (status);
				// If this instance is a managed subclass, the call goes non-virtually to the Java
				// implementation, so a base call from an override does not loop back into it.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __jargs);
			} finally {
				GC.KeepAlive (descriptor);
			}
		}

		/// <summary>
		/// Delegate for the onDescriptorWrite connector, created on first request and then reused
		/// for every later one.
		/// </summary>
		static Delegate cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I;
#pragma warning disable 0169
		static Delegate GetOnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_IHandler ()
		{
			if (cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I == null)
				cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I);
			return cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I;
		}

		static void n_OnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I (IntPtr jnienv, IntPtr native__this, IntPtr native_descriptor, int status)
		{
			// The handles belong to the Java caller, so they are wrapped without taking ownership.
			// The call then goes to the virtual method, which may be an override.
			global::Com.Tuya.Sdk.Blelib.Connect.Request.BleWriteDescriptorRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleWriteDescriptorRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothGattDescriptor descriptor = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattDescriptor> (native_descriptor, JniHandleOwnership.DoNotTransfer);
			__this.OnDescriptorWrite (descriptor, status);
		}
#pragma warning restore 0169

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
			// Finds the managed instance for the Java object and runs its ProcessRequest, which
			// reaches any managed override.
			global::Com.Tuya.Sdk.Blelib.Connect.Request.BleWriteDescriptorRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleWriteDescriptorRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ProcessRequest ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/class[@name='BleWriteDescriptorRequest']/method[@name='processRequest' and count(parameter)=0]"
		[Register ("processRequest", "()V", "GetProcessRequestHandler")]
		public override unsafe void ProcessRequest ()
		{
			const string __id = "processRequest.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
