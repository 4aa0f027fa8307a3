/*
 * Exposes a Java utility object to C# through a managed peer, so C# code can call its string,
 * byte-array and key methods, and Java can call back into C# overrides of them. Each public member
 * turns its managed arguments into JNI local references, calls the Java method by name and JNI
 * signature through the shared _members table, converts the result back and frees the local
 * reference. Each overridable member is paired with a cached delegate getter and a static n_
 * callback; the callback finds the managed peer for the Java object, runs the virtual member and
 * hands the result to Java as a new reference. Byte-array arguments are copied back after each
 * call in both directions, so changes one side makes to an array are seen by the other. Byte2hex
 * and Hex2byte are static Java calls with no callback, since a static Java method cannot be
 * overridden from C#.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace Com.Calrebex.Smart.Android.Common.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrebex.smart.android.common.utils']/class[@name='AESUtil']"
	[global::Android.Runtime.Register ("com/calrebex/smart/android/common/utils/AESUtil", DoNotGenerateAcw=true)]
	public class AESUtil : global::Java.Lang.Object {

		/// <summary>
		/// Cached callback delegates, one per overridable Java method. Each starts null, is filled
		/// on first request by its matching Get...Handler method and is then reused.
		/// </summary>
		static Delegate cb_getALGO;
		static Delegate cb_setALGO_Ljava_lang_String_;
		static Delegate cb_decrypt_arrayB;
		static Delegate cb_decrypt_Ljava_lang_String_;
		static Delegate cb_decryptWithBase64_Ljava_lang_String_;
		static Delegate cb_decryptWithBytes_arrayB;
		static Delegate cb_encrypt_Ljava_lang_String_;
		static Delegate cb_encryptWithBase64_Ljava_lang_String_;
		static Delegate cb_encryptWithBytes_arrayB;
		static Delegate cb_encryptWithBytes_Ljava_lang_String_;
		static Delegate cb_getKeyValue;
		static Delegate cb_setKeyValue_arrayB;
		/// <summary>
		/// JNI handle of the Java class, read from _members; `new` hides the class_ref of the base
		/// class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base Java.Lang.Object route its JNI calls through this class's member table
		/// instead of its own.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base class which Java class and managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this peer takes ownership
		/// of the passed reference and must release it later.
		/// </summary>
		protected AESUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calrebex.smart.android.common.utils']/class[@name='AESUtil']/constructor[@name='AESUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AESUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when the managed peer was bound to a Java object before
			// this body ran; returning here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The finally is empty because nothing needs releasing here: SetHandle takes over the
			// local reference.
			try {
				// GetType() rather than typeof(AESUtil), so that a managed subclass gets an
				// instance of its own Java type, which is what lets Java route overridden methods
				// back to C#.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the local reference to the peer, which keeps its own
				// reference in its place.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the newly allocated object, after
				// SetHandle has tied that object to this peer.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Supplies the delegate registered for Java getALGO; its name is the third argument of the
		/// getter's Register attribute. It is built on the first request and returned from the
		/// cache afterwards.
		/// </summary>
		private static Delegate GetGetALGOHandler ()
		{
			if (cb_getALGO == null)
				cb_getALGO = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetALGO);
			return cb_getALGO;
		}

		/// <summary>
		/// Entry point from Java: finds the managed peer for the Java object without taking over
		/// the caller's reference, reads the virtual ALGO property so a C# override runs, and
		/// returns its value as a new Java string.
		/// </summary>
		static IntPtr n_GetALGO (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ALGO);
		}

		private static Delegate GetSetALGO_Ljava_lang_String_Handler ()
		{
			if (cb_setALGO_Ljava_lang_String_ == null)
				cb_setALGO_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetALGO_Ljava_lang_String_);
			return cb_setALGO_Ljava_lang_String_;
		}

		/// <summary>
		/// Reverse of n_GetALGO: converts the Java string argument, then assigns it through the
		/// virtual setter so a subclass override receives it.
		/// </summary>
		static void n_SetALGO_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_aLGO)
		{
			global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? aLGO = JNIEnv.GetString (native_aLGO, JniHandleOwnership.DoNotTransfer)!;
			__this.ALGO = aLGO;
		}

		/// <summary>
		/// Getter and setter call Java getALGO and setALGO; no managed copy of the value is kept,
		/// so every read asks the Java object again.
		/// </summary>
		public virtual unsafe string? ALGO {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.smart.android.common.utils']/class[@name='AESUtil']/method[@name='getALGO' and count(parameter)=0]"
			[Register ("getALGO", "()Ljava/lang/String;", "GetGetALGOHandler")]
			get {
				try {
					// The key "getALGO.()Ljava/lang/String;" is the Java method name joined to its
					// JNI signature, which is how _members finds the method.
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getALGO.()Ljava/lang/String;", this, null);
					// TransferLocalRef makes GetString free the returned local reference once the
					// text is copied into a managed string; a null Java result comes back as null.
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.smart.android.common.utils']/class[@name='AESUtil']/method[@name='setALGO' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setALGO", "(Ljava/lang/String;)V", "GetSetALGO_Ljava_lang_String_Handler")]
			set {
				// Local references are a limited per-thread resource, so the one made here is
				// deleted in the finally even when the Java call throws.
				IntPtr native_value = JNIEnv.NewString (value);

				try {
					// A one-slot argument buffer on the stack, matching the single parameter in
					// the "(Ljava/lang/String;)V" signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setALGO.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.smart.android.common.utils']/class[@name='AESUtil']/method[@name='byte2hex' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("byte2hex", "([B)Ljava/lang/String;", "")]
		public static unsafe string Byte2hex (byte[]? b)
		{
			// NewArray copies the managed bytes into a new Java byte[]; for example, a 4-byte
			// input becomes a 4-element Java array.
			IntPtr native_b = JNIEnv.NewArray (b);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_b);
				// A static call on the Java class; the Register attribute names no handler because
				// static methods cannot be overridden.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("byte2hex.([B)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// After the call the Java array is copied back into b, so any change the Java
				// method made to its argument appears in the caller's array; with a null b there
				// is nothing to copy or delete.
				if (b != null) {
					JNIEnv.CopyArray (native_b, b);
					JNIEnv.DeleteLocalRef (native_b);
				}
				// Keeps b reachable until the copy-back above has finished.
				GC.KeepAlive (b);
			}
		}

		/// <summary>
		/// Same lazy caching as GetGetALGOHandler, for the byte-array overload of decrypt.
		/// </summary>
		private static Delegate GetDecrypt_arrayBHandler ()
		{
			if (cb_decrypt_arrayB == null)
				cb_decrypt_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Decrypt_arrayB);
			return cb_decrypt_arrayB;
		}

		/// <summary>
		/// Callback for Java calls of decrypt(byte[]): the Java array is copied into a new managed
		/// array, the virtual Decrypt(byte[]) runs, and its string result becomes a new Java
		/// string.
		/// </summary>
		static IntPtr n_Decrypt_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptedData)
		{
			global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? encryptedData = (byte[]?) JNIEnv.GetArray (native_encryptedData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewString (__this.Decrypt (encryptedData));
			// Writes any changes the override made to the managed copy back into the caller's Java
			// array, mirroring the copy-back done on C#-to-Java calls.
			if (encryptedData != null)
				JNIEnv.CopyArray (encryptedData, native_encryptedData);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.smart.android.common.utils']/class[@name='AESUtil']/method[@name='decrypt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("decrypt", "([B)Ljava/lang/String;", "GetDecrypt_arrayBHandler")]
		public virtual unsafe string Decrypt (byte[]? encryptedData)
		{
			IntPtr native_encryptedData = JNIEnv.NewArray (encryptedData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_encryptedData);
				// Java has two methods named decrypt; the signature part of this key,
				// "([B)Ljava/lang/String;", selects the byte-array one.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("decrypt.([B)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				if (encryptedData != null) {
					// For example, if the Java method overwrote a 32-byte argument, encryptedData
					// holds those 32 new bytes once this copy finishes.
					JNIEnv.CopyArray (native_encryptedData, encryptedData);
					JNIEnv.DeleteLocalRef (native_encryptedData);
				}
				GC.KeepAlive (encryptedData);
			}
		}

		private static Delegate GetDecrypt_Ljava_lang_String_Handler ()
		{
			if (cb_decrypt_Ljava_lang_String_ == null)
				cb_decrypt_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Decrypt_Ljava_lang_String_);
			return cb_decrypt_Ljava_lang_String_;
		}

		/// <summary>
		/// String callback: Java strings cannot be changed, so unlike the byte-array callback
		/// nothing is copied back.
		/// </summary>
		static IntPtr n_Decrypt_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptedData)
		{
			global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? encryptedData = JNIEnv.GetString (native_encryptedData, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.NewString (__this.Decrypt (encryptedData));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.smart.android.common.utils']/class[@name='AESUtil']/method[@name='decrypt' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("decrypt", "(Ljava/lang/String;)Ljava/lang/String;", "GetDecrypt_Ljava_lang_String_Handler")]
		public virtual unsafe string Decrypt (string? encryptedData)
		{
			IntPtr native_encryptedData = JNIEnv.NewString (encryptedData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_encryptedData);
				// The "(Ljava/lang/String;)" part of the key selects the string overload of
				// decrypt.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("decrypt.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Only a delete is needed here; there is no copy-back because a string argument
				// cannot be changed by the callee.
				JNIEnv.DeleteLocalRef (native_encryptedData);
			}
		}

		private static Delegate GetDecryptWithBase64_Ljava_lang_String_Handler ()
		{
			if (cb_decryptWithBase64_Ljava_lang_String_ == null)
				cb_decryptWithBase64_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DecryptWithBase64_Ljava_lang_String_);
			return cb_decryptWithBase64_Ljava_lang_String_;
		}

		/// <summary>
		/// Same shape as n_Decrypt_Ljava_lang_String_, but calls the virtual DecryptWithBase64.
		/// </summary>
		static IntPtr n_DecryptWithBase64_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptedData)
		{
			global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? encryptedData = JNIEnv.GetString (native_encryptedData, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.NewString (__this.DecryptWithBase64 (encryptedData));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.smart.android.common.utils']/class[@name='AESUtil']/method[@name='decryptWithBase64' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("decryptWithBase64", "(Ljava/lang/String;)Ljava/lang/String;", "GetDecryptWithBase64_Ljava_lang_String_Handler")]
		public virtual unsafe string DecryptWithBase64 (string? encryptedData)
		{
			IntPtr native_encryptedData = JNIEnv.NewString (encryptedData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_encryptedData);
				// Forwards the string unchanged; any decoding of the input is done by the Java
				// method, not here.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("decryptWithBase64.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_encryptedData);
			}
		}

		private static Delegate GetDecryptWithBytes_arrayBHandler ()
		{
			if (cb_decryptWithBytes_arrayB == null)
				cb_decryptWithBytes_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DecryptWithBytes_arrayB);
			return cb_decryptWithBytes_arrayB;
		}

		/// <summary>
		/// Both input and result are byte arrays: the override's returned array is copied into a
		/// new Java array for the return value, separately from the argument array, which is copied
		/// back.
		/// </summary>
		static IntPtr n_DecryptWithBytes_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptedData)
		{
			global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? encryptedData = (byte[]?) JNIEnv.GetArray (native_encryptedData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.DecryptWithBytes (encryptedData));
			if (encryptedData != null)
				JNIEnv.CopyArray (encryptedData, native_encryptedData);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.smart.android.common.utils']/class[@name='AESUtil']/method[@name='decryptWithBytes' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("decryptWithBytes", "([B)[B", "GetDecryptWithBytes_arrayBHandler")]
		public virtual unsafe byte[] DecryptWithBytes (byte[]? encryptedData)
		{
			IntPtr native_encryptedData = JNIEnv.NewArray (encryptedData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_encryptedData);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("decryptWithBytes.([B)[B", this, __args);
				// GetArray builds a managed byte[] from the returned Java array and, because of
				// TransferLocalRef, frees that reference.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
			} finally {
				if (encryptedData != null) {
					JNIEnv.CopyArray (native_encryptedData, encryptedData);
					JNIEnv.DeleteLocalRef (native_encryptedData);
				}
				GC.KeepAlive (encryptedData);
			}
		}

		private static Delegate GetEncrypt_Ljava_lang_String_Handler ()
		{
			if (cb_encrypt_Ljava_lang_String_ == null)
				cb_encrypt_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Encrypt_Ljava_lang_String_);
			return cb_encrypt_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for Java encrypt(String); converts the argument, runs the virtual Encrypt and
		/// returns a new Java string.
		/// </summary>
		static IntPtr n_Encrypt_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_Data)
		{
			global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? Data = JNIEnv.GetString (native_Data, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.NewString (__this.Encrypt (Data));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.smart.android.common.utils']/class[@name='AESUtil']/method[@name='encrypt' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("encrypt", "(Ljava/lang/String;)Ljava/lang/String;", "GetEncrypt_Ljava_lang_String_Handler")]
		public virtual unsafe string Encrypt (string? Data)
		{
			IntPtr native_Data = JNIEnv.NewString (Data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_Data);
				// Java encrypt has only this string signature in this binding, so there is no
				// overload to tell apart.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encrypt.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_Data);
			}
		}

		private static Delegate GetEncryptWithBase64_Ljava_lang_String_Handler ()
		{
			if (cb_encryptWithBase64_Ljava_lang_String_ == null)
				cb_encryptWithBase64_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_EncryptWithBase64_Ljava_lang_String_);
			return cb_encryptWithBase64_Ljava_lang_String_;
		}

		/// <summary>
		/// Same shape as the other string callbacks, calling the virtual EncryptWithBase64.
		/// </summary>
		static IntPtr n_EncryptWithBase64_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_Data)
		{
			global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? Data = JNIEnv.GetString (native_Data, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.NewString (__this.EncryptWithBase64 (Data));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.smart.android.common.utils']/class[@name='AESUtil']/method[@name='encryptWithBase64' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("encryptWithBase64", "(Ljava/lang/String;)Ljava/lang/String;", "GetEncryptWithBase64_Ljava_lang_String_Handler")]
		public virtual unsafe string EncryptWithBase64 (string? Data)
		{
			IntPtr native_Data = JNIEnv.NewString (Data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_Data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encryptWithBase64.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_Data);
			}
		}

		private static Delegate GetEncryptWithBytes_arrayBHandler ()
		{
			if (cb_encryptWithBytes_arrayB == null)
				cb_encryptWithBytes_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_EncryptWithBytes_arrayB);
			return cb_encryptWithBytes_arrayB;
		}

		/// <summary>
		/// Callback for Java encryptWithBytes(byte[]); data is a managed copy of the Java argument,
		/// and the result array is returned as a new Java array.
		/// </summary>
		static IntPtr n_EncryptWithBytes_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.EncryptWithBytes (data));
			// Propagates any changes the override made to data back into Java's array.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.smart.android.common.utils']/class[@name='AESUtil']/method[@name='encryptWithBytes' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("encryptWithBytes", "([B)[B", "GetEncryptWithBytes_arrayBHandler")]
		public virtual unsafe byte[] EncryptWithBytes (byte[]? data)
		{
			// Java has two encryptWithBytes methods; this overload takes bytes and, unlike the
			// string overload, copies the argument back in the finally.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encryptWithBytes.([B)[B", this, __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
			} finally {
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		private static Delegate GetEncryptWithBytes_Ljava_lang_String_Handler ()
		{
			if (cb_encryptWithBytes_Ljava_lang_String_ == null)
				cb_encryptWithBytes_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_EncryptWithBytes_Ljava_lang_String_);
			return cb_encryptWithBytes_Ljava_lang_String_;
		}

		/// <summary>
		/// String in, byte array out: only the result needs array conversion, and nothing is copied
		/// back.
		/// </summary>
		static IntPtr n_EncryptWithBytes_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? data = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer)!;
			// Because data is a string, C# overload resolution picks EncryptWithBytes(string),
			// matching the "(Ljava/lang/String;)[B" method Java invoked.
			IntPtr __ret = JNIEnv.NewArray (__this.EncryptWithBytes (data));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.smart.android.common.utils']/class[@name='AESUtil']/method[@name='encryptWithBytes' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("encryptWithBytes", "(Ljava/lang/String;)[B", "GetEncryptWithBytes_Ljava_lang_String_Handler")]
		public virtual unsafe byte[] EncryptWithBytes (string? data)
		{
			IntPtr native_data = JNIEnv.NewString (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				// The signature "(Ljava/lang/String;)[B" picks the string overload of
				// encryptWithBytes on the Java side.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encryptWithBytes.(Ljava/lang/String;)[B", this, __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		private static Delegate GetGetKeyValueHandler ()
		{
			if (cb_getKeyValue == null)
				cb_getKeyValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKeyValue);
			return cb_getKeyValue;
		}

		/// <summary>
		/// Callback for Java getKeyValue: runs the virtual GetKeyValue and returns its bytes as a
		/// new Java array.
		/// </summary>
		static IntPtr n_GetKeyValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetKeyValue ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.smart.android.common.utils']/class[@name='AESUtil']/method[@name='getKeyValue' and count(parameter)=0]"
		[Register ("getKeyValue", "()[B", "GetGetKeyValueHandler")]
		public virtual unsafe byte[] GetKeyValue ()
		{
			try {
				// No arguments, so null is passed instead of an argument buffer.
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getKeyValue.()[B", this, null);
				// GetArray returns a fresh managed copy, so changing that array does not change
				// what the Java object holds unless it is passed back through SetKeyValue.
				return (byte[]?) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.smart.android.common.utils']/class[@name='AESUtil']/method[@name='hex2byte' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hex2byte", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] Hex2byte (string? strhex)
		{
			IntPtr native_strhex = JNIEnv.NewString (strhex);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_strhex);
				// A static call like Byte2hex; the string argument needs only a delete afterwards,
				// no copy-back.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("hex2byte.(Ljava/lang/String;)[B", __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
			} finally {
				JNIEnv.DeleteLocalRef (native_strhex);
			}
		}

		private static Delegate GetSetKeyValue_arrayBHandler ()
		{
			if (cb_setKeyValue_arrayB == null)
				cb_setKeyValue_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetKeyValue_arrayB);
			return cb_setKeyValue_arrayB;
		}

		/// <summary>
		/// Callback for Java setKeyValue: passes a managed copy of the array to the virtual
		/// SetKeyValue, then copies any changes back into the Java array.
		/// </summary>
		static void n_SetKeyValue_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyValue)
		{
			global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil __this = global::Java.Lang.Object.GetObject<global::Com.Calrebex.Smart.Android.Common.Utils.AESUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? keyValue = (byte[]?) JNIEnv.GetArray (native_keyValue, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetKeyValue (keyValue);
			if (keyValue != null)
				JNIEnv.CopyArray (keyValue, native_keyValue);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrebex.smart.android.common.utils']/class[@name='AESUtil']/method[@name='setKeyValue' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setKeyValue", "([B)V", "GetSetKeyValue_arrayBHandler")]
		public virtual unsafe void SetKeyValue (byte[]? keyValue)
		{
			// The bytes are copied into a new Java array for the call, so later changes to
			// keyValue in C# do not reach whatever array the Java side keeps; call SetKeyValue
			// again to pass new bytes.
			IntPtr native_keyValue = JNIEnv.NewArray (keyValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keyValue);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setKeyValue.([B)V", this, __args);
			} finally {
				if (keyValue != null) {
					// Changes the Java method made to the array during the call are copied back
					// into keyValue before the local reference is deleted.
					JNIEnv.CopyArray (native_keyValue, keyValue);
					JNIEnv.DeleteLocalRef (native_keyValue);
				}
				GC.KeepAlive (keyValue);
			}
		}
		/// <summary>
		/// Member table for the Java class, keyed by its JNI name, through which every call above
		/// resolves its Java method. As a static field initializer it runs before any member of the
		/// class is used, even though it is declared last.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrebex/smart/android/common/utils/AESUtil", typeof (AESUtil));
	}
}
