/*
 * Exposes the Java HexUtil class's static string and byte conversions to managed code, plus a
 * public constructor for an instance. Each static wrapper follows one sequence: copy the managed
 * argument into a new Java local reference, invoke the Java method by name and JNI signature
 * through the shared _members table, convert the result back to a managed value, and delete the
 * argument's local reference in a finally block. Results come back as managed copies, so nothing
 * returned holds a Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Common.Utils {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='HexUtil']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/common/utils/HexUtil", DoNotGenerateAcw=true)]
	public class HexUtil : global::Java.Lang.Object {
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// binds. The base class compares them with an instance's runtime type to decide whether an
		/// instance call is dispatched virtually.
		/// </summary>
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java HexUtil; transfer says whether the
		/// wrapper takes over that reference.
		/// </summary>
		protected HexUtil (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe HexUtil () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when a subclass or the runtime attached a Java peer first, and
			// returning keeps this object bound to that single Java object.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='HexUtil']/method[@name='HexString2Bytes' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("HexString2Bytes", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] HexString2Bytes (string? src)
		{
			// NewString copies src into a Java string local reference. The finally block deletes
			// it even if the Java method throws, so repeated calls do not exhaust the local
			// reference table.
			IntPtr native_src = global::Android.Runtime.JNIEnv.NewString (src);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_src);
				// The key is the Java name, a dot, then the JNI signature: (Ljava/lang/String;)[B
				// means one String in and a byte[] out. The signature has to match the Java method
				// for the lookup to succeed.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("HexString2Bytes.(Ljava/lang/String;)[B", __args);
				// TransferLocalRef lets GetArray free the returned Java array after copying it, so
				// a Java result of four bytes becomes a new managed byte[4].
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_src);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='HexUtil']/method[@name='bytesToHexString' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("bytesToHexString", "([B)Ljava/lang/String;", "")]
		public static unsafe string? BytesToHexString (byte[]? src)
		{
			// src is copied into a new Java byte array; for {0x0A, 0xFF}, Java receives a
			// two-element byte[].
			IntPtr native_src = global::Android.Runtime.JNIEnv.NewArray (src);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_src);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("bytesToHexString.([B)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Java can change array contents, so they are copied back into src before the
				// local reference is freed. A null src skips both steps.
				if (src != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_src, src);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_src);
				}

				GC.KeepAlive (src);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='HexUtil']/method[@name='checkHexString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("checkHexString", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool CheckHexString (string? value)
		{
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// A JNI boolean comes back as a value, not a reference, so there is no result
				// reference to free.
				bool __result = _members.StaticMethods.InvokeBooleanMethod ("checkHexString.(Ljava/lang/String;)Z", __args);
				return __result;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='HexUtil']/method[@name='decode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("decode", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? Decode (string? bytes)
		{
			IntPtr native_bytes = global::Android.Runtime.JNIEnv.NewString (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bytes);
				// decode, encode and stringToHexString share the signature
				// (Ljava/lang/String;)Ljava/lang/String;, so only the name before the dot selects
				// which Java method runs.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("decode.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// Because of TransferLocalRef, GetString copies the Java string into a managed one
				// and frees the returned local reference.
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bytes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='HexUtil']/method[@name='encode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("encode", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? Encode (string? str)
		{
			IntPtr native_str = global::Android.Runtime.JNIEnv.NewString (str);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_str);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("encode.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_str);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='HexUtil']/method[@name='hexStringToBytes' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("hexStringToBytes", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] HexStringToBytes (string? hexString)
		{
			// HexString2Bytes and hexStringToBytes are separate Java methods with the same
			// signature. Each wrapper is bound to its own method by the exact Java name, so
			// merging the two would change which Java code runs.
			IntPtr native_hexString = global::Android.Runtime.JNIEnv.NewString (hexString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_hexString);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("hexStringToBytes.(Ljava/lang/String;)[B", __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_hexString);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='HexUtil']/method[@name='stringToHexString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("stringToHexString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? StringToHexString (string? strPart)
		{
			IntPtr native_strPart = global::Android.Runtime.JNIEnv.NewString (strPart);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_strPart);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("stringToHexString.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_strPart);
			}
		}

		/// <summary>
		/// Every wrapper above resolves its Java class and method IDs through this one table, which
		/// keeps them after the first lookup.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tuya/smart/android/common/utils/HexUtil", typeof (HexUtil));
	}
}
