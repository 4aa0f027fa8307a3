/*
 * Binds a Java byte-and-integer conversion helper so .NET code can call it. Static methods convert
 * between byte arrays, hex strings and integers, and GetUnsignedIntt is the only instance method.
 * Each call wraps its arguments as JNI values, invokes the Java method through the shared _members
 * table, and converts the result back. Array arguments are copied into Java arrays and copied back
 * afterward, while int and long arguments pass by value. GetUnsignedIntt is virtual and reachable
 * from Java through its n_ callback, so a managed subclass may override it.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Common.Utils {
	[global::Android.Runtime.Register ("com/tuya/smart/android/common/utils/ByteUtils", DoNotGenerateAcw = true)]
	public class ByteUtils : global::Java.Lang.Object {
		/// <summary>
		/// Cached Java class and method IDs for ByteUtils, looked up by the name-and-signature
		/// string each call passes.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/android/common/utils/ByteUtils", typeof (ByteUtils));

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

		protected ByteUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe ByteUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Skips creating a Java object when one already backs this wrapper, as happens when
			// Java constructed it first.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creates the Java object, binds its reference to this wrapper, then finishes
			// construction; the handle must be set before FinishCreateInstance receives this.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='ByteUtils']/method[@name='bytesToHexString' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.String']]"
		[Register ("bytesToHexString", "([BLjava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? BytesToHexString (byte[]? array, string? separator)
		{
			const string __id = "bytesToHexString.([BLjava/lang/String;)Ljava/lang/String;";
			IntPtr native_array = global::Android.Runtime.JNIEnv.NewArray (array);
			// The separator becomes a Java string, which is always freed in finally whether or not
			// the array was null.
			IntPtr native_separator = global::Android.Runtime.JNIEnv.NewString (separator);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_array);
				__args [1] = new JniArgumentValue (native_separator);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally {
				// The byte array is copied back and freed only when it was non-null; the separator
				// string needs no copy-back because Java strings cannot change.
				if (array != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_array, array);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_array);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_separator);
				GC.KeepAlive (array);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='ByteUtils']/method[@name='bytesToInt' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("bytesToInt", "([BI)I", "")]
		public static unsafe int BytesToInt (byte[]? src, int offset)
		{
			const string __id = "bytesToInt.([BI)I";
			IntPtr native_src = global::Android.Runtime.JNIEnv.NewArray (src);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_src);
				// offset is passed unchanged; this wrapper does no range check against src, so any
				// bounds rule belongs to the Java method.
				__args [1] = new JniArgumentValue (offset);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			}
			finally {
				if (src != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_src, src);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_src);
				}
				GC.KeepAlive (src);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='ByteUtils']/method[@name='bytesToInt2' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("bytesToInt2", "([BI)I", "")]
		public static unsafe int BytesToInt2 (byte[]? src, int offset)
		{
			const string __id = "bytesToInt2.([BI)I";
			IntPtr native_src = global::Android.Runtime.JNIEnv.NewArray (src);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_src);
				// Same marshalling as BytesToInt; only the Java method called differs.
				__args [1] = new JniArgumentValue (offset);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			}
			finally {
				if (src != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_src, src);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_src);
				}
				GC.KeepAlive (src);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='ByteUtils']/method[@name='contact' and count(parameter)=1 and parameter[1][@type='byte[][]']]"
		[Register ("contact", "([[B)[B", "")]
		public static unsafe byte[]? Contact (params byte[][]? args)
		{
			const string __id = "contact.([[B)[B";
			// params lets callers write Contact(a, b, c). The array of arrays is copied into a
			// Java byte[][] whose inner arrays are Java arrays as well.
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray<byte[]> (args);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_args);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			}
			finally {
				if (args != null) {
					// Copies each inner Java array back into the matching managed array before the
					// outer reference is freed.
					global::Android.Runtime.JNIEnv.CopyArray<byte[]> (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				GC.KeepAlive (args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='ByteUtils']/method[@name='getBigEndian' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getBigEndian", "(J)[B", "")]
		public static unsafe byte[]? GetBigEndian (long anUnsignedInt)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The long goes across as a JNI long; with no array argument there is nothing to
				// copy back, so the finally block is empty.
				__args [0] = new JniArgumentValue (anUnsignedInt);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getBigEndian.(J)[B", __args);
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			}
			finally {
			}
		}

		/// <summary>
		/// Created on first use and cached; the Register attribute on GetUnsignedIntt names
		/// GetGetUnsignedIntt_IHandler as the hook for Java calls.
		/// </summary>
		static Delegate? cb_getUnsignedIntt_I;
#pragma warning disable 0169
		static Delegate GetGetUnsignedIntt_IHandler ()
		{
			if (cb_getUnsignedIntt_I == null)
				cb_getUnsignedIntt_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long>) n_GetUnsignedIntt_I);
			return cb_getUnsignedIntt_I;
		}

		/// <summary>
		/// Java-to-managed callback: it finds the managed peer without taking ownership and calls
		/// the virtual method, so an override in a subclass runs; the int and long pass by value
		/// with no marshalling.
		/// </summary>
		static long n_GetUnsignedIntt_I (IntPtr jnienv, IntPtr native__this, int data)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Smart.Android.Common.Utils.ByteUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetUnsignedIntt (data);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='ByteUtils']/method[@name='getUnsignedIntt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getUnsignedIntt", "(I)J", "GetGetUnsignedIntt_IHandler")]
		public virtual unsafe long GetUnsignedIntt (int data)
		{
			const string __id = "getUnsignedIntt.(I)J";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (data);
				// Virtual instance call that takes an int and returns a wider JNI long.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			}
			finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='ByteUtils']/method[@name='intToBytes' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("intToBytes", "(I)[B", "")]
		public static unsafe byte[]? IntToBytes (int value)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// value passes as a JNI int; the returned Java array is converted to a managed
				// byte[] and its local reference released.
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("intToBytes.(I)[B", __args);
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			}
			finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='ByteUtils']/method[@name='intToBytes2' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("intToBytes2", "(I)[B", "")]
		public static unsafe byte[]? IntToBytes2 (int value)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Same marshalling as IntToBytes, calling intToBytes2 instead.
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("intToBytes2.(I)[B", __args);
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			}
			finally {
			}
		}

	}
}
