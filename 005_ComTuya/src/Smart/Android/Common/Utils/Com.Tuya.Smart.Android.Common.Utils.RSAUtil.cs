/*
 * Exposes static RSA helpers of a Java class to managed code by forwarding each call through JNI.
 * Arguments become Java references, strings or arrays, the Java static method is found by its
 * name-and-descriptor string, and the result is wrapped back into a managed string, byte array or
 * key. Byte arrays are copied into Java before a call and copied back afterward, so any change
 * Java makes to them reaches the caller's array. Every member, including the pubKey static field
 * and the nested CryptoProvider class, goes through a static _members table for its Java class.
 * Local references made for arguments are freed in finally blocks, and managed arguments are kept
 * alive until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Common.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='RSAUtil']"
	[global::Android.Runtime.Register("com/tuya/smart/android/common/utils/RSAUtil", DoNotGenerateAcw=true)]
	public class RSAUtil : global::Java.Lang.Object
	{

		/// <summary>
		/// Mirrors the Java constant, but as a C# const its value is compiled into every caller, so
		/// a change on the Java side is not seen until callers are rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("KEY_SIZE")]
		public const int KeySize = (int) (512);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='RSAUtil']/field[@name='pubKey']"
		[global::Android.Runtime.Register ("pubKey")]
		public static global::Java.Security.Interfaces.IRSAPublicKey PubKey {
			// Each read fetches the Java static field afresh and wraps the returned local
			// reference, so a value set from Java is seen at once; the descriptor after the dot
			// must match the Java field type exactly or the lookup fails at run time.
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Security.Interfaces.IRSAPublicKey> (_members.StaticFields.GetObjectValue ("pubKey.Ljava/security/interfaces/RSAPublicKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Makes a temporary local reference for the value, stores it into the Java static
			// field, then frees that local reference; the field holds its own reference to the
			// key, so the delete does not clear it.
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue ("pubKey.Ljava/security/interfaces/RSAPublicKey;", new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Java class handle for RSAUtil, resolved through _members and reused by ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper maps, so it can tell an instance of RSAUtil itself from one of
		/// a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java instance; transfer says whether the wrapper
		/// takes over the given reference.
		/// </summary>
		protected RSAUtil(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='RSAUtil']/constructor[@name='RSAUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RSAUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when this object is being built for a Java instance that
			// exists already, and then no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance uses the runtime type so a managed subclass gets its own
				// Java class; SetHandle must adopt the new reference before FinishCreateInstance
				// runs the Java constructor, because that step needs this object's handle.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='RSAUtil']/method[@name='decrypt' and count(parameter)=2 and parameter[1][@type='java.security.PrivateKey'] and parameter[2][@type='byte[]']]"
		[System.Obsolete ("deprecated")]
		[Register ("decrypt", "(Ljava/security/PrivateKey;[B)[B", "")]
		public static unsafe byte[] Decrypt (global::Java.Security.IPrivateKey? pk, byte[]? raw)
		{
			// A Java copy of raw is made before the call so the Java method can read it; the
			// finally block writes it back into raw.
			IntPtr native_raw = JNIEnv.NewArray (raw);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null key is passed to Java as a null reference rather than rejected here.
				__args [0] = new JniArgumentValue (pk == null ? IntPtr.Zero : ((global::Java.Lang.Object) pk).Handle);
				__args [1] = new JniArgumentValue (native_raw);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("decrypt.(Ljava/security/PrivateKey;[B)[B", __args);
				// The returned Java array is copied into a new managed byte array, and
				// TransferLocalRef frees the Java local reference afterward.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Only a non-null raw had a Java array made for it, so only then is there anything
				// to copy back or release.
				if (raw != null) {
					JNIEnv.CopyArray (native_raw, raw);
					JNIEnv.DeleteLocalRef (native_raw);
				}
				// Keeps pk and raw reachable until the JNI call has finished, so their Java
				// references are not released while Java still uses them.
				global::System.GC.KeepAlive (pk);
				global::System.GC.KeepAlive (raw);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='RSAUtil']/method[@name='encrypt' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[System.Obsolete ("deprecated")]
		[Register ("encrypt", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? Encrypt (string? inputStr)
		{
			// Converts the managed string into a Java string local reference, which the finally
			// block frees whether the call returns or throws.
			IntPtr native_inputStr = JNIEnv.NewString (inputStr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_inputStr);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("encrypt.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// The Java result is copied into a managed string and its local reference
				// released.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_inputStr);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='RSAUtil']/method[@name='encrypt' and count(parameter)=2 and parameter[1][@type='java.security.PublicKey'] and parameter[2][@type='byte[]']]"
		[System.Obsolete ("deprecated")]
		[Register ("encrypt", "(Ljava/security/PublicKey;[B)[B", "")]
		public static unsafe byte[] Encrypt (global::Java.Security.IPublicKey? pk, byte[]? data)
		{
			// Same copy-in, copy-back flow as Decrypt: data is mirrored into a Java array, and
			// after the call any changes are copied back into data.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (pk == null ? IntPtr.Zero : ((global::Java.Lang.Object) pk).Handle);
				__args [1] = new JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("encrypt.(Ljava/security/PublicKey;[B)[B", __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (pk);
				global::System.GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='RSAUtil']/method[@name='generateRSAPublicKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("generateRSAPublicKey", "(Ljava/lang/String;)Ljava/security/interfaces/RSAPublicKey;", "")]
		public static unsafe global::Java.Security.Interfaces.IRSAPublicKey? GenerateRSAPublicKey (string? spubKey)
		{
			// The key text is handed to Java as a temporary string reference; parsing it into a
			// key happens entirely on the Java side.
			IntPtr native_spubKey = JNIEnv.NewString (spubKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_spubKey);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("generateRSAPublicKey.(Ljava/lang/String;)Ljava/security/interfaces/RSAPublicKey;", __args);
				// GetObject wraps the returned Java key in a managed interface wrapper and takes
				// over the local reference; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Security.Interfaces.IRSAPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_spubKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='RSAUtil']/method[@name='generateRSAPublicKey' and count(parameter)=2 and parameter[1][@type='java.math.BigInteger'] and parameter[2][@type='java.math.BigInteger']]"
		[Register ("generateRSAPublicKey", "(Ljava/math/BigInteger;Ljava/math/BigInteger;)Ljava/security/interfaces/RSAPublicKey;", "")]
		public static unsafe global::Java.Security.Interfaces.IRSAPublicKey? GenerateRSAPublicKey (global::Java.Math.BigInteger? modulus, global::Java.Math.BigInteger? publicExponent)
		{
			// The BigInteger arguments already are Java objects, so their handles go straight into
			// the argument block with no conversion or local reference to free.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (modulus == null ? IntPtr.Zero : ((global::Java.Lang.Object) modulus).Handle);
				__args [1] = new JniArgumentValue (publicExponent == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicExponent).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("generateRSAPublicKey.(Ljava/math/BigInteger;Ljava/math/BigInteger;)Ljava/security/interfaces/RSAPublicKey;", __args);
				return global::Java.Lang.Object.GetObject<global::Java.Security.Interfaces.IRSAPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (modulus);
				global::System.GC.KeepAlive (publicExponent);
			}
		}

		/// <summary>
		/// Holds the class reference and caches field and method IDs by their name-and-descriptor
		/// strings; every member of RSAUtil relies on it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/tuya/smart/android/common/utils/RSAUtil", typeof (RSAUtil));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='RSAUtil.CryptoProvider']"
		[global::Android.Runtime.Register ("com/tuya/smart/android/common/utils/RSAUtil$CryptoProvider", DoNotGenerateAcw=true)]
		public sealed class CryptoProvider : global::Java.Security.Provider
		{
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reads the class handle from _members directly, the same value class_ref returns.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so only the runtime wraps an existing Java provider this way; managed code
			/// uses the public constructor.
			/// </summary>
			internal CryptoProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='RSAUtil.CryptoProvider']/constructor[@name='RSAUtil.CryptoProvider' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe CryptoProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when this wrapper is being built for a Java provider that already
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

			/// <summary>
			/// Keyed by the nested Java class name with its $ separator, which must match the JNI
			/// class name for any lookup to succeed.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =
				new XAPeerMembers ("com/tuya/smart/android/common/utils/RSAUtil$CryptoProvider", typeof (CryptoProvider));
		}

	}
}
