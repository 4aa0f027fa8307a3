/*
 * Calls two static Java sha256 overloads, one for byte arrays and one for strings, and returns
 * their string results as managed strings. The byte overload copies the array into Java and back
 * again afterward, while the string overload builds a temporary Java string; both release their
 * local references in finally blocks.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Common.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='SHA256Util']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/common/utils/SHA256Util", DoNotGenerateAcw=true)]
	public class SHA256Util : global::Java.Lang.Object
	{
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; only used by the runtime, since all useful members are
		/// static.
		/// </summary>
		protected SHA256Util (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='SHA256Util']/constructor[@name='SHA256Util' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SHA256Util () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips making a Java object when this wrapper is being built for one that already
			// exists.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='SHA256Util']/method[@name='sha256' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("sha256", "([B)Ljava/lang/String;", "")]
		public static unsafe string? Sha256 (byte[]? shaData)
		{
			// The bytes are copied into a new Java array before the call; the finally block copies
			// them back into shaData.
			IntPtr native_shaData = JNIEnv.NewArray (shaData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_shaData);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("sha256.([B)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only a non-null shaData had a Java array made for it, so only then is there
				// anything to copy back or release.
				if (shaData != null) {
					JNIEnv.CopyArray (native_shaData, shaData);
					JNIEnv.DeleteLocalRef (native_shaData);
				}
				global::System.GC.KeepAlive (shaData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='SHA256Util']/method[@name='sha256' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sha256", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? Sha256 (string? strForEncrypt)
		{
			// The string is turned into a Java string local reference that the finally block
			// always frees.
			IntPtr native_strForEncrypt = JNIEnv.NewString (strForEncrypt);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_strForEncrypt);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("sha256.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// The Java result is copied into a managed string, or null if Java returned null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_strForEncrypt);
			}
		}

		/// <summary>
		/// Shared by both overloads, which differ only in the descriptor used to find the Java
		/// method.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/tuya/smart/android/common/utils/SHA256Util", typeof (SHA256Util));
	}
}
