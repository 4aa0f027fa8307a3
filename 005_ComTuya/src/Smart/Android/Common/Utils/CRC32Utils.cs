/*
 * Binds a Java checksum helper with two static methods, each of which takes a byte array and
 * returns a 32-bit int. The array is copied into a Java array for the call and copied back
 * afterward, and the Java result is returned as is.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Common.Utils {
	[global::Android.Runtime.Register ("com/tuya/smart/android/common/utils/CRC32Utils", DoNotGenerateAcw = true)]
	public class CRC32Utils : global::Java.Lang.Object {
		/// <summary>
		/// Cached Java class and method IDs; crc32 and getChecksum are resolved through it by name
		/// and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/android/common/utils/CRC32Utils", typeof (CRC32Utils));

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

		protected CRC32Utils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe CRC32Utils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='CRC32Utils']/method[@name='crc32' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("crc32", "([B)I", "")]
		public static unsafe int Crc32 (byte[]? bytes)
		{
			const string __id = "crc32.([B)I";
			IntPtr native_bytes = global::Android.Runtime.JNIEnv.NewArray (bytes);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bytes);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				// The result is a signed Java int, so a value with its top bit set comes back
				// negative: 0xFFFFFFFF arrives as -1. Use unchecked((uint)result) to read it as
				// unsigned.
				return __rm;
			}
			finally {
				// Copies any change Java made to the array back into bytes, then frees the local
				// reference; both steps are skipped when bytes is null.
				if (bytes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_bytes, bytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bytes);
				}
				GC.KeepAlive (bytes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='CRC32Utils']/method[@name='getChecksum' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("getChecksum", "([B)I", "")]
		public static unsafe int GetChecksum (byte[]? data)
		{
			const string __id = "getChecksum.([B)I";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				// Same signed int result and copy-back handling as Crc32, calling getChecksum
				// instead.
				return __rm;
			}
			finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

	}
}
