/*
 * Gives the runtime a concrete managed wrapper for Java objects whose runtime type is the abstract
 * BleRequest, so such an object can be wrapped when no more specific managed subclass is
 * registered for it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Connect.Request
{
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/request/BleRequest", DoNotGenerateAcw=true)]
	internal class BleRequestInvoker : global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/connect/request/BleRequest", typeof (BleRequestInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public BleRequestInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/class[@name='BleRequest']/method[@name='processRequest' and count(parameter)=0]"
		[global::Android.Runtime.Register ("processRequest", "()V", "GetProcessRequestHandler")]
		public override unsafe void ProcessRequest ()
		{
			try {
				// The call is made as an abstract call, which dispatches on the Java object, so
				// the processRequest of whatever concrete Java subclass the object really is will
				// run.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("processRequest.()V", this, null);
			} finally {
			}
		}
	}
}
