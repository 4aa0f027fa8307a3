/*
 * Makes a Java error-code class usable from .NET. Its one code is a string constant, "11005", so
 * compare it with string equality rather than as a number; the compiler copies it into callers.
 * The remaining members only create or wrap a Java instance.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Tuya.Sdk.Hardware.Config {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareErrorCode']"
	[global::Android.Runtime.Register ("com/tuya/sdk/hardware/config/HardwareErrorCode", DoNotGenerateAcw=true)]
	public class HardwareErrorCode : global::Java.Lang.Object {

		/// <summary>
		/// Member table for this Java class; the no-argument constructor resolves its Java
		/// constructor through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/hardware/config/HardwareErrorCode", typeof (HardwareErrorCode));
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareErrorCode']/field[@name='DEV_PUBLISH_ERROR']"
		[Register ("DEV_PUBLISH_ERROR")]
		public const string DevPublishError = (string) ("11005");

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

		protected HardwareErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareErrorCode']/constructor[@name='HardwareErrorCode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe HardwareErrorCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when the runtime has already bound an instance to this
			// wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Must come before FinishCreateInstance, which needs the handle set here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
