/*
 * Exposes a Java Base64 helper class to .NET. Each method packs its managed arguments into JNI
 * values, calls the Java method found by its name and signature through the shared _members table,
 * and turns the Java result back into a managed value. Byte arrays are copied into fresh Java
 * arrays before the call and copied back afterward, so the caller's array shows any change the
 * Java side made. Decode and Encode are virtual, and Java calls to them are routed through the n_
 * callbacks, so a managed subclass can override them; the static methods cannot be overridden.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Common.Utils {
	[global::Android.Runtime.Register ("com/tuya/smart/android/common/utils/Base64", DoNotGenerateAcw = true)]
	public class Base64 : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class and its method IDs, keyed by the name-and-signature string each
		/// method passes; every call below goes through this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/android/common/utils/Base64", typeof (Base64));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from _members; it hides the base class member of
		/// the same name.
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
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// binding stands for, so it can tell a direct instance from a managed subclass when it
		/// dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; the runtime uses it when a Java
		/// reference must appear as a Base64, and transfer decides whether the wrapper takes over
		/// that reference.
		/// </summary>
		protected Base64 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe Base64 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle is already set when the Java side created this object first, so creating a
			// second Java instance here must be skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creates the Java object, binds its reference to this wrapper, then finishes
			// construction; the handle must be set before FinishCreateInstance receives this.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Built on first request and then reused; the Register attribute on Decode names
		/// GetDecode_arrayBHandler, which is how Java calls reach n_Decode_arrayB.
		/// </summary>
		static Delegate? cb_decode_arrayB;
#pragma warning disable 0169
		static Delegate GetDecode_arrayBHandler ()
		{
			if (cb_decode_arrayB == null)
				cb_decode_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Decode_arrayB);
			return cb_decode_arrayB;
		}

		/// <summary>
		/// Entry point when Java calls decode on an object with a managed peer. It looks up the
		/// peer without taking ownership, copies the Java array into a managed one, and runs the
		/// virtual Decode so that a managed override wins. It then returns a new Java array holding
		/// the result.
		/// </summary>
		static IntPtr n_Decode_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pArray)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Smart.Android.Common.Utils.Base64> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_pArray, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = global::Android.Runtime.JNIEnv.NewArray (__this.Decode (p0));
			// Copies the managed argument back into the caller's Java array so that in-place edits
			// by a managed override are seen by Java; a null argument has nothing to copy.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_pArray);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='Base64']/method[@name='decode' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("decode", "([B)[B", "GetDecode_arrayBHandler")]
		public virtual unsafe byte[]? Decode (byte[]? pArray)
		{
			const string __id = "decode.([B)[B";
			// The managed array is copied into a new Java array, and its local reference is
			// released in the finally block.
			IntPtr native_pArray = global::Android.Runtime.JNIEnv.NewArray (pArray);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pArray);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef converts the returned Java array into a managed byte[] and
				// releases the Java reference in the same step.
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			}
			finally {
				// Any change the Java method made to its argument is copied back into pArray
				// before the local reference is freed, so one call copies the input twice; a 1 MB
				// input moves 2 MB besides the result. Nothing is copied back or freed when pArray
				// is null.
				if (pArray != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_pArray, pArray);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pArray);
				}
				// Keeps pArray reachable until the Java call and the copy-back have finished.
				GC.KeepAlive (pArray);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='Base64']/method[@name='decodeBase64' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("decodeBase64", "([B)[B", "")]
		public static unsafe byte[]? DecodeBase64 (byte[]? base64Data)
		{
			const string __id = "decodeBase64.([B)[B";
			IntPtr native_base64Data = global::Android.Runtime.JNIEnv.NewArray (base64Data);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_base64Data);
				// Static call: it needs no instance, and no managed override can intercept it.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			}
			finally {
				if (base64Data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_base64Data, base64Data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_base64Data);
				}
				GC.KeepAlive (base64Data);
			}
		}

		/// <summary>
		/// Cached like cb_decode_arrayB; the Register attribute on Encode names
		/// GetEncode_arrayBHandler as the hook for Java calls.
		/// </summary>
		static Delegate? cb_encode_arrayB;
#pragma warning disable 0169
		static Delegate GetEncode_arrayBHandler ()
		{
			if (cb_encode_arrayB == null)
				cb_encode_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Encode_arrayB);
			return cb_encode_arrayB;
		}

		static IntPtr n_Encode_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pArray)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Smart.Android.Common.Utils.Base64> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_pArray, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = global::Android.Runtime.JNIEnv.NewArray (__this.Encode (p0));
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_pArray);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='Base64']/method[@name='encode' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("encode", "([B)[B", "GetEncode_arrayBHandler")]
		public virtual unsafe byte[]? Encode (byte[]? pArray)
		{
			const string __id = "encode.([B)[B";
			IntPtr native_pArray = global::Android.Runtime.JNIEnv.NewArray (pArray);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pArray);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			}
			finally {
				if (pArray != null) {
					// Same copy-back rule as Decode: Java-side edits reach pArray, and a null
					// pArray skips both copying and freeing.
					global::Android.Runtime.JNIEnv.CopyArray (native_pArray, pArray);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pArray);
				}
				GC.KeepAlive (pArray);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='Base64']/method[@name='encodeBase64' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("encodeBase64", "([B)[B", "")]
		public static unsafe byte[]? EncodeBase64 (byte[]? binaryData)
		{
			const string __id = "encodeBase64.([B)[B";
			IntPtr native_binaryData = global::Android.Runtime.JNIEnv.NewArray (binaryData);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_binaryData);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			}
			finally {
				if (binaryData != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_binaryData, binaryData);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_binaryData);
				}
				GC.KeepAlive (binaryData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='Base64']/method[@name='encodeBase64' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='boolean']]"
		[Register ("encodeBase64", "([BZ)[B", "")]
		public static unsafe byte[]? EncodeBase64 (byte[]? binaryData, bool isChunked)
		{
			const string __id = "encodeBase64.([BZ)[B";
			IntPtr native_binaryData = global::Android.Runtime.JNIEnv.NewArray (binaryData);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_binaryData);
				// The flag travels as a JNI boolean beside the array; the array is marshalled and
				// copied back exactly as in the one-argument overload.
				__args [1] = new JniArgumentValue (isChunked);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			}
			finally {
				if (binaryData != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_binaryData, binaryData);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_binaryData);
				}
				GC.KeepAlive (binaryData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='Base64']/method[@name='encodeBase64Chunked' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("encodeBase64Chunked", "([B)[B", "")]
		public static unsafe byte[]? EncodeBase64Chunked (byte[]? binaryData)
		{
			const string __id = "encodeBase64Chunked.([B)[B";
			IntPtr native_binaryData = global::Android.Runtime.JNIEnv.NewArray (binaryData);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_binaryData);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			}
			finally {
				if (binaryData != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_binaryData, binaryData);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_binaryData);
				}
				GC.KeepAlive (binaryData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='Base64']/method[@name='isArrayByteBase64' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("isArrayByteBase64", "([B)Z", "")]
		public static unsafe bool IsArrayByteBase64 (byte[]? arrayOctect)
		{
			const string __id = "isArrayByteBase64.([B)Z";
			IntPtr native_arrayOctect = global::Android.Runtime.JNIEnv.NewArray (arrayOctect);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_arrayOctect);
				// Only a bool comes back, so there is no result array to convert; the argument is
				// still copied back in finally.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			}
			finally {
				if (arrayOctect != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_arrayOctect, arrayOctect);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_arrayOctect);
				}
				GC.KeepAlive (arrayOctect);
			}
		}

	}
}
