/*
 * Wraps a Java class whose one value is a string constant compiled into callers. The members below
 * only create or wrap a Java instance and tell the runtime which Java class this type stands for.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Tuya.Sdk.Hardware.Config {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='ServiceConfig']"
	[global::Android.Runtime.Register ("com/tuya/sdk/hardware/config/ServiceConfig", DoNotGenerateAcw=true)]
	public class ServiceConfig : global::Java.Lang.Object {

		/// <summary>
		/// Member table keyed by the Java class name; the class handle and the constructor both
		/// resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/hardware/config/ServiceConfig", typeof (ServiceConfig));
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='ServiceConfig']/field[@name='INTENT_SERVICE_FOREGROUND']"
		[Register ("INTENT_SERVICE_FOREGROUND")]
		public const string IntentServiceForeground = (string) ("intent_service_foreground");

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

		protected ServiceConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='ServiceConfig']/constructor[@name='ServiceConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ServiceConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the runtime already attached a Java object, so construction never
			// happens twice.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Adopts the new local reference before the Java constructor runs on this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
