/*
 * Wraps a Java bean class holding three strings, Passwd, Ssid and Token, so managed code can read
 * and set them and managed subclasses can override them. Each property runs in one of two
 * directions. Managed calls to the getter or setter invoke the Java method through the shared
 * _members descriptor, turning strings into JNI references and back. When Java calls the same
 * method on an object backed by a managed subclass, the runtime uses the handler named in the
 * property's Register attribute to reach a static n_ method, which finds the managed peer and runs
 * the virtual property. All three properties follow this same pattern.
 */
#pragma warning disable 0067, 0169

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Config.Bean
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.config.bean']/class[@name='APConfigBeanUDP']"
	[global::Android.Runtime.Register ("com/tuya/smart/config/bean/APConfigBeanUDP", DoNotGenerateAcw=true)]
	public class APConfigBeanUDP : global::Java.Lang.Object
	{
	/// <summary>
	/// Shared by every instance; it maps this type to the Java class and caches the method IDs
	/// looked up by the __id strings below.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/config/bean/APConfigBeanUDP", typeof (APConfigBeanUDP));

	/// <summary>
	/// The JNI class handle, taken from the shared descriptor rather than looked up again.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	/// <summary>
	/// The Java class and managed type that the base Java.Lang.Object uses when it dispatches calls
	/// for this peer.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	protected override global::System.Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}

	/// <summary>
	/// Used when the runtime wraps an existing Java object; transfer decides whether this peer
	/// takes ownership of the incoming reference.
	/// </summary>
	protected APConfigBeanUDP (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.config.bean']/class[@name='APConfigBeanUDP']/constructor[@name='APConfigBeanUDP' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe APConfigBeanUDP () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// If a handle is already set, the Java object already exists, so no second one is created.
		if (Handle != IntPtr.Zero)
			return;

		try {
			const string __id = "()V";

			global::Java.Interop.JniObjectReference o;
			// Creation is split into start and finish so the handle can be attached to this peer
			// between the two steps; the runtime type lets a managed subclass get its own Java
			// class.
			o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Cached so the marshaling delegate is built at most once per process and then reused for
	/// every Java call to getPasswd.
	/// </summary>
	static Delegate cb_getPasswd;
#pragma warning disable 0169
	static Delegate GetGetPasswdHandler ()
	{
		// Lazy check-then-set: if two threads race here, each may build a delegate, and the last
		// write wins.
		if (cb_getPasswd == null)
			cb_getPasswd = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPasswd);
		return cb_getPasswd;
	}

	/// <summary>
	/// Entry point when Java calls getPasswd. It looks up the managed peer without taking ownership
	/// of the borrowed this reference, then reads the virtual property, so a managed override
	/// supplies the value.
	/// </summary>
	static IntPtr n_GetPasswd (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tuya.Smart.Config.Bean.APConfigBeanUDP __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.Bean.APConfigBeanUDP> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// The result goes back to Java as a newly created string reference.
		return global::Android.Runtime.JNIEnv.NewString (__this.Passwd);
	}
#pragma warning restore 0169

	static Delegate cb_setPasswd_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetPasswd_Ljava_lang_String_Handler ()
	{
		if (cb_setPasswd_Ljava_lang_String_ == null)
			cb_setPasswd_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPasswd_Ljava_lang_String_);
		return cb_setPasswd_Ljava_lang_String_;
	}

	/// <summary>
	/// Entry point when Java calls setPasswd. It reads the borrowed Java string into a managed
	/// string and assigns it through the virtual property, so a managed override receives it.
	/// </summary>
	static void n_SetPasswd_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_passwd)
	{
		global::Com.Tuya.Smart.Config.Bean.APConfigBeanUDP __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.Bean.APConfigBeanUDP> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string passwd = global::Android.Runtime.JNIEnv.GetString (native_passwd, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.Passwd = passwd;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.config.bean']/class[@name='APConfigBeanUDP']/method[@name='getPasswd' and count(parameter)=0]"
	public virtual unsafe string Passwd {
		[global::Android.Runtime.Register ("getPasswd", "()Ljava/lang/String;", "GetGetPasswdHandler")]
		get {
			// Method name plus JNI signature; the descriptor uses this key to find and cache the
			// Java method ID.
			const string __id = "getPasswd.()Ljava/lang/String;";

			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes GetString release the returned local reference after
				// copying its text, so each get leaves no local reference behind.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		[global::Android.Runtime.Register ("setPasswd", "(Ljava/lang/String;)V", "GetSetPasswd_Ljava_lang_String_Handler")]
		set {
			const string __id = "setPasswd.(Ljava/lang/String;)V";
			// A local Java string reference that must be released after the call, because local
			// reference slots are limited.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				// One argument slot on the stack, sized to match the single parameter in the JNI
				// signature.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even when the Java call throws, so the local string reference is always
				// released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Ssid uses the same handler, native callback and getter/setter pattern as Passwd, with its
	/// own cached delegate and JNI method keys.
	/// </summary>
	static Delegate cb_getSsid;
#pragma warning disable 0169
	static Delegate GetGetSsidHandler ()
	{
		if (cb_getSsid == null)
			cb_getSsid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSsid);
		return cb_getSsid;
	}

	static IntPtr n_GetSsid (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tuya.Smart.Config.Bean.APConfigBeanUDP __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.Bean.APConfigBeanUDP> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.Ssid);
	}
#pragma warning restore 0169

	static Delegate cb_setSsid_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetSsid_Ljava_lang_String_Handler ()
	{
		if (cb_setSsid_Ljava_lang_String_ == null)
			cb_setSsid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSsid_Ljava_lang_String_);
		return cb_setSsid_Ljava_lang_String_;
	}

	static void n_SetSsid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ssid)
	{
		global::Com.Tuya.Smart.Config.Bean.APConfigBeanUDP __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.Bean.APConfigBeanUDP> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// The incoming reference is borrowed from Java, so DoNotTransfer copies the text without
		// releasing the reference.
		string ssid = global::Android.Runtime.JNIEnv.GetString (native_ssid, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.Ssid = ssid;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.config.bean']/class[@name='APConfigBeanUDP']/method[@name='getSsid' and count(parameter)=0]"
	public virtual unsafe string Ssid {
		[global::Android.Runtime.Register ("getSsid", "()Ljava/lang/String;", "GetGetSsidHandler")]
		get {
			const string __id = "getSsid.()Ljava/lang/String;";

			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// As with Passwd, the returned local reference is released once its text is
				// copied.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		[global::Android.Runtime.Register ("setSsid", "(Ljava/lang/String;)V", "GetSetSsid_Ljava_lang_String_Handler")]
		set {
			const string __id = "setSsid.(Ljava/lang/String;)V";
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the argument string even if setSsid throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Token follows the same pattern as Passwd and Ssid, with its own cached delegate and JNI
	/// keys.
	/// </summary>
	static Delegate cb_getToken;
#pragma warning disable 0169
	static Delegate GetGetTokenHandler ()
	{
		if (cb_getToken == null)
			cb_getToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToken);
		return cb_getToken;
	}

	static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tuya.Smart.Config.Bean.APConfigBeanUDP __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.Bean.APConfigBeanUDP> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.NewString (__this.Token);
	}
#pragma warning restore 0169

	static Delegate cb_setToken_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetToken_Ljava_lang_String_Handler ()
	{
		if (cb_setToken_Ljava_lang_String_ == null)
			cb_setToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetToken_Ljava_lang_String_);
		return cb_setToken_Ljava_lang_String_;
	}

	static void n_SetToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_token)
	{
		// Resolves the existing managed peer for the Java object without taking ownership of the
		// borrowed handle.
		global::Com.Tuya.Smart.Config.Bean.APConfigBeanUDP __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Config.Bean.APConfigBeanUDP> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string token = global::Android.Runtime.JNIEnv.GetString (native_token, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.Token = token;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.config.bean']/class[@name='APConfigBeanUDP']/method[@name='getToken' and count(parameter)=0]"
	public virtual unsafe string Token {
		[global::Android.Runtime.Register ("getToken", "()Ljava/lang/String;", "GetGetTokenHandler")]
		get {
			const string __id = "getToken.()Ljava/lang/String;";

			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local reference returned by getToken is released after conversion.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		[global::Android.Runtime.Register ("setToken", "(Ljava/lang/String;)V", "GetSetToken_Ljava_lang_String_Handler")]
		set {
			const string __id = "setToken.(Ljava/lang/String;)V";
			// Created before the try, so the finally block only ever releases a reference that was
			// created.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Always releases the argument string, including when the Java call fails.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	}
}
