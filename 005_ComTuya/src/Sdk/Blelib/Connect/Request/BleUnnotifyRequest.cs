/*
 * Wraps the Java request that disables notifications or indications for one characteristic, chosen
 * by a service UUID and a characteristic UUID, with the outcome going to a general response
 * callback. Calls cross in both directions. Managed calls to ProcessRequest and OnDescriptorWrite
 * are forwarded to the Java methods through the shared member table. Java calls reach managed
 * overrides through the static n_ handlers, which the runtime gets from the handler getters named
 * in each Register attribute. Each handler delegate is built once and then cached in a static
 * field for all instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Connect.Request
{
	/// <summary>
	/// <para> A BleRequest for disable client to update notifications or indications for a given characteristic. </para>
	/// </summary>
	/// <java-name>
	/// com/tuya/sdk/blelib/connect/request/BleUnnotifyRequest
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/request/BleUnnotifyRequest", DoNotGenerateAcw=true)]
	public class BleUnnotifyRequest : global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest, global::Com.Tuya.Sdk.Blelib.Connect.Listener.IWriteDescriptorListener, global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener
	{
		/// <summary>
		/// This is the member table bound to the Java class name. Every Java call below looks up
		/// its method through it, and the managed type given here is the one ThresholdType reports.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/connect/request/BleUnnotifyRequest", typeof (BleUnnotifyRequest));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this wrapper stands for. A managed subclass is then told apart from this exact class
		/// when virtual calls are dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the JNI reference.
		/// </summary>
		protected BleUnnotifyRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This stays null until the runtime first asks for the onDescriptorWrite handler, and
		/// after that it is shared by every instance.
		/// </summary>
		static Delegate cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I;
#pragma warning disable 0169
		static Delegate GetOnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_IHandler ()
		{
			// The delegate is built lazily. It is wrapped by JNINativeWrapper so that a managed
			// exception does not unwind straight into the Java caller.
			if (cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I == null)
				cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I);
			return cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I;
		}

		static void n_OnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I (IntPtr jnienv, IntPtr native__this, IntPtr native_descriptor, int status)
		{
			// Looks up the managed wrapper for the Java this. DoNotTransfer is used because the
			// reference belongs to the current JNI call, and the null-forgiving operator assumes a
			// wrapper can always be found.
			global::Com.Tuya.Sdk.Blelib.Connect.Request.BleUnnotifyRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleUnnotifyRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// descriptor is null when the Java caller passed null, and it is handed on as null.
			global::Android.Bluetooth.BluetoothGattDescriptor? descriptor = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattDescriptor> (native_descriptor, JniHandleOwnership.DoNotTransfer);
			// This is a virtual call, so a managed subclass that overrides OnDescriptorWrite
			// receives the Java callback.
			__this.OnDescriptorWrite (descriptor, status);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/class[@name='BleUnnotifyRequest']/method[@name='onDescriptorWrite' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothGattDescriptor'] and parameter[2][@type='int']]"
		[Register ("onDescriptorWrite", "(Landroid/bluetooth/BluetoothGattDescriptor;I)V", "GetOnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_IHandler")]
		public virtual unsafe void OnDescriptorWrite (global::Android.Bluetooth.BluetoothGattDescriptor? descriptor, int status)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null descriptor is sent as a null JNI reference instead of failing.
				__args [0] = new JniArgumentValue ((descriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				__args [1] = new JniArgumentValue (status);
				// If the instance is a managed subclass, the Java method is called nonvirtually. A
				// subclass override that calls base then reaches Java instead of looping back into
				// itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onDescriptorWrite.(Landroid/bluetooth/BluetoothGattDescriptor;I)V", this, __args);
			} finally {
				// Only the raw handle was placed in the argument block, so descriptor must stay
				// reachable until the Java call has returned.
				GC.KeepAlive (descriptor);
			}
		}

		/// <summary>
		/// Cached handler for processRequest, built on first request in the same way as the
		/// descriptor handler.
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
			// Same lookup as in the descriptor handler: the Java this is mapped to its managed
			// wrapper without taking over the reference.
			global::Com.Tuya.Sdk.Blelib.Connect.Request.BleUnnotifyRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleUnnotifyRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessRequest ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/class[@name='BleUnnotifyRequest']/method[@name='processRequest' and count(parameter)=0]"
		[Register ("processRequest", "()V", "GetProcessRequestHandler")]
		public override unsafe void ProcessRequest ()
		{
			try {
				// The call takes no arguments, so null is passed instead of an argument block.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("processRequest.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/class[@name='BleUnnotifyRequest']/constructor[@name='BleUnnotifyRequest' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleGeneralResponse']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
		public unsafe BleUnnotifyRequest (global::Java.Util.UUID? service, global::Java.Util.UUID? character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists, for example when a subclass
			// constructor or Java code created it, so a second Java instance must not be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue ((character == null) ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [2] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// StartCreateInstance allocates the Java object for the runtime type, so a managed
				// subclass gets its matching Java class. SetHandle then takes ownership of the
				// returned local reference, and FinishCreateInstance runs the Java constructor
				// with the three arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// Keeps the three arguments alive until the Java constructor has finished, because
				// only their handles were passed.
				GC.KeepAlive (service);
				GC.KeepAlive (character);
				GC.KeepAlive (response);
			}
		}

	}
}
