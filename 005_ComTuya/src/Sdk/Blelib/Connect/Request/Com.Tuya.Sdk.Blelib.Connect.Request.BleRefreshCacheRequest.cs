/*
 * Lets managed code build a Java request that refreshes the BLE connection cache and run it
 * through processRequest. The request carries only a response object. Java can reach a managed
 * ProcessRequest override through GetProcessRequestHandler and n_ProcessRequest, which resolve the
 * managed peer from the Java handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Connect.Request {
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/request/BleRefreshCacheRequest", DoNotGenerateAcw=true)]
	public class BleRefreshCacheRequest : global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest {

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

		protected BleRefreshCacheRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
		public unsafe BleRefreshCacheRequest (global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse? response) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object already backs this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null response is sent to Java as a zero handle.
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", GetType (), __args);
				// The peer takes ownership of the returned local reference before
				// FinishCreateInstance runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", this, __args);
			} finally {
				// Keeps the response wrapper alive until the Java constructor has used its handle.
				global::System.GC.KeepAlive (response);
			}
		}

		static Delegate cb_processRequest;
#pragma warning disable 0169
		/// <summary>
		/// Found through the name in the Register attribute on ProcessRequest; the delegate is
		/// built once and cached in cb_processRequest.
		/// </summary>
		static Delegate GetProcessRequestHandler ()
		{
			if (cb_processRequest == null)
				cb_processRequest = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ProcessRequest);
			return cb_processRequest;
		}

		/// <summary>
		/// The instance handle is borrowed from Java, so it is not released here.
		/// </summary>
		static void n_ProcessRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRefreshCacheRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRefreshCacheRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessRequest ();
		}
#pragma warning restore 0169

		[Register ("processRequest", "()V", "GetProcessRequestHandler")]
		public override unsafe void ProcessRequest ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("processRequest.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Binds this class to its Java counterpart by JNI name for all constructor and method
		/// lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/connect/request/BleRefreshCacheRequest", typeof (BleRefreshCacheRequest));
	}
}
