/*
 * Lets managed code build and drive a Java BLE notify request, and lets Java reach managed
 * overrides of that request. The constructor hands two UUIDs and a response object to the Java
 * constructor. ProcessRequest and OnDescriptorWrite forward to the Java virtual methods through
 * the static _members table. Calls that come the other way go through the getter named in each
 * Register attribute, which returns a cached delegate to an n_ method. That method finds the
 * managed peer for the Java handle and calls the virtual method on it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Connect.Request {
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/request/BleNotifyRequest", DoNotGenerateAcw=true)]
	public class BleNotifyRequest : global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest, global::Com.Tuya.Sdk.Blelib.Connect.Listener.IWriteDescriptorListener {

		/// <summary>
		/// Built on first use by the getter below and then reused for every later onDescriptorWrite
		/// callback into managed code.
		/// </summary>
		static Delegate cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I;
#pragma warning disable 0169
		/// <summary>
		/// Found by the name written in the Register attribute on OnDescriptorWrite, so renaming it
		/// without changing that string breaks callback binding.
		/// </summary>
		static Delegate GetOnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_IHandler ()
		{
			if (cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I == null)
				cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I);
			return cb_onDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I;
		}

		/// <summary>
		/// Java calls this with borrowed handles (DoNotTransfer), so it releases neither the
		/// instance reference nor the descriptor reference. A zero descriptor handle becomes null
		/// and is passed on as null despite the null-forgiving operator.
		/// </summary>
		static void n_OnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_I (IntPtr jnienv, IntPtr native__this, IntPtr native_descriptor, int status)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.Request.BleNotifyRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleNotifyRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothGattDescriptor? descriptor = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothGattDescriptor> (native_descriptor, JniHandleOwnership.DoNotTransfer);
			__this.OnDescriptorWrite (descriptor!, status);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java class handle for this exact type; it hides the base class_ref of the same name.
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
		/// ThresholdClass and ThresholdType give the base object machinery this bound type, so it
		/// can compare an instance's runtime type against it when invoking Java methods.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer takes ownership of the
		/// given reference.
		/// </summary>
		protected BleNotifyRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
		public unsafe BleNotifyRequest (global::Java.Util.UUID? service, global::Java.Util.UUID? character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means a Java object already backs this peer, so a second one
			// is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A null argument becomes a zero handle, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((service == null) ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				__args [1] = new JniArgumentValue ((character == null) ? IntPtr.Zero : ((global::Java.Lang.Object) character).Handle);
				__args [2] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", GetType (), __args);
				// TransferLocalRef makes the peer own the local reference returned by
				// StartCreateInstance, so nothing here deletes it; it is set before
				// FinishCreateInstance so construction completes on a peer that already has its
				// handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// Only raw handles were put into __args, so the managed wrappers are kept
				// reachable until the JNI calls have returned.
				global::System.GC.KeepAlive (service);
				global::System.GC.KeepAlive (character);
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Invokes Java onDescriptorWrite through _members. When Java itself raises the callback on
		/// an overriding subclass, it enters through n_OnDescriptorWrite instead.
		/// </summary>
		[Register ("onDescriptorWrite", "(Landroid/bluetooth/BluetoothGattDescriptor;I)V", "GetOnDescriptorWrite_Landroid_bluetooth_BluetoothGattDescriptor_IHandler")]
		public virtual unsafe void OnDescriptorWrite (global::Android.Bluetooth.BluetoothGattDescriptor? descriptor, int status)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((descriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) descriptor).Handle);
				__args [1] = new JniArgumentValue (status);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onDescriptorWrite.(Landroid/bluetooth/BluetoothGattDescriptor;I)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (descriptor);
			}
		}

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
			global::Com.Tuya.Sdk.Blelib.Connect.Request.BleNotifyRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleNotifyRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessRequest ();
		}
#pragma warning restore 0169

		/// <summary>
		/// No arguments, so a null argument array is passed; the empty finally has nothing to keep
		/// alive.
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
		/// Every member lookup in this class goes through this table, keyed by the JNI class name,
		/// which must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/connect/request/BleNotifyRequest", typeof (BleNotifyRequest));
	}
}
