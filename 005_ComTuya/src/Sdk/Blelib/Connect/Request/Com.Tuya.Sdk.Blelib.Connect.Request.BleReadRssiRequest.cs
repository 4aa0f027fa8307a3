/*
 * Lets managed code build a Java request that reads the remote signal strength, and receive the
 * result through OnReadRemoteRssi. Only a response object is passed at construction.
 * ProcessRequest and OnReadRemoteRssi forward to Java virtual methods. Java reaches managed
 * overrides through the getters named in each Register attribute and the n_ methods they wrap,
 * which resolve the managed peer from the Java handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Connect.Request {
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/request/BleReadRssiRequest", DoNotGenerateAcw=true)]
	public class BleReadRssiRequest : global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest, global::Com.Tuya.Sdk.Blelib.Connect.Listener.IReadRssiListener {

		/// <summary>
		/// Cached delegate for onReadRemoteRssi callbacks, built once by the getter below.
		/// </summary>
		static Delegate cb_onReadRemoteRssi_II;
#pragma warning disable 0169
		static Delegate GetOnReadRemoteRssi_IIHandler ()
		{
			if (cb_onReadRemoteRssi_II == null)
				cb_onReadRemoteRssi_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnReadRemoteRssi_II);
			return cb_onReadRemoteRssi_II;
		}

		/// <summary>
		/// Both values arrive as plain ints and are passed through unchanged; only the instance
		/// handle needs resolving, and it is borrowed, not released.
		/// </summary>
		static void n_OnReadRemoteRssi_II (IntPtr jnienv, IntPtr native__this, int rssi, int status)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.Request.BleReadRssiRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleReadRssiRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnReadRemoteRssi (rssi, status);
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

		/// <summary>
		/// Gives the base object machinery this bound type so it can tell this class apart from
		/// managed subclasses when invoking Java methods.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BleReadRssiRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
		public unsafe BleReadRssiRequest (global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object already backs this peer, so the constructor
			// stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null response is passed as a zero handle.
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", GetType (), __args);
				// The peer takes ownership of the new local reference before FinishCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Forwards rssi and status to Java in that order, matching the (II) signature. Neither is
		/// an object, so the finally has nothing to keep alive.
		/// </summary>
		[Register ("onReadRemoteRssi", "(II)V", "GetOnReadRemoteRssi_IIHandler")]
		public virtual unsafe void OnReadRemoteRssi (int rssi, int status)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (rssi);
				__args [1] = new JniArgumentValue (status);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onReadRemoteRssi.(II)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_processRequest;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by the name in the Register attribute on ProcessRequest; the delegate is built
		/// once and reused.
		/// </summary>
		static Delegate GetProcessRequestHandler ()
		{
			if (cb_processRequest == null)
				cb_processRequest = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ProcessRequest);
			return cb_processRequest;
		}

		static void n_ProcessRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.Request.BleReadRssiRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleReadRssiRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessRequest ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Invoked with a null argument array because processRequest takes none.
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
		/// Binds this class to its Java counterpart by JNI name for every lookup made through
		/// _members.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/connect/request/BleReadRssiRequest", typeof (BleReadRssiRequest));
	}
}
