/*
 * Declares the managed side of a Java gateway callback that has two notifications, plus an invoker
 * that passes them on to a Java implementation. One notification reports a gateway's online change
 * keyed by a string, and the other carries a response object as a result. The invoker checks the
 * object's type, holds a global reference to its class, and looks up each method ID on the first
 * call to that method. The static n_ methods work the other way, turning Java calls into calls on
 * a managed implementation. The string argument becomes a managed string on the way in and is
 * built as a Java string on the way out.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Hardware.Service {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.hardware.service']/interface[@name='IGwTransferCallback']"
	[Register ("com/tuya/sdk/hardware/service/IGwTransferCallback", "", "Com.Tuya.Sdk.Hardware.Service.IGwTransferCallbackInvoker")]
	public partial interface IGwTransferCallback : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.service']/interface[@name='IGwTransferCallback']/method[@name='onGwOnlineChanged' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("onGwOnlineChanged", "(Ljava/lang/String;Z)V", "GetOnGwOnlineChanged_Ljava_lang_String_ZHandler:Com.Tuya.Sdk.Hardware.Service.IGwTransferCallbackInvoker, ZalsaTor.Droid.Tuya")]
		void OnGwOnlineChanged (string? p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.service']/interface[@name='IGwTransferCallback']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.hardware.bean.HResponse']]"
		[global::Android.Runtime.Register ("onResult", "(Lcom/tuya/sdk/hardware/bean/HResponse;)V", "GetOnResult_Lcom_tuya_sdk_hardware_bean_HResponse_Handler:Com.Tuya.Sdk.Hardware.Service.IGwTransferCallbackInvoker, ZalsaTor.Droid.Tuya")]
		void OnResult (global::Com.Tuya.Sdk.Hardware.Bean.HResponse? p0);

	}

	/// <summary>
	/// Invoker for Java-side implementations; selected through the interface's Register attribute
	/// when a Java callback object has no managed peer.
	/// </summary>
	[global::Android.Runtime.Register ("com/tuya/sdk/hardware/service/IGwTransferCallback", DoNotGenerateAcw=true)]
	internal class IGwTransferCallbackInvoker : global::Java.Lang.Object, IGwTransferCallback {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/hardware/service/IGwTransferCallback", typeof (IGwTransferCallbackInvoker));

		/// <summary>
		/// Per-instance global reference to the concrete class, used for both method lookups below
		/// and freed in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hands back the existing peer or a wrapper for it; ownership of the handle follows
		/// transfer.
		/// </summary>
		public static new IGwTransferCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IGwTransferCallback> (handle, transfer);
		}

		/// <summary>
		/// Type check done before the base constructor runs, so a mismatched object throws
		/// InvalidCastException and no wrapper is created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tuya.sdk.hardware.service.IGwTransferCallback"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once, since the field is zeroed afterwards,
		/// then lets the base class release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGwTransferCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference is made global because the local one is only valid until control
			// returns to Java; the local is freed right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Created once per process and held statically so the native callback stays valid.
		/// </summary>
		static Delegate? cb_onGwOnlineChanged_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetOnGwOnlineChanged_Ljava_lang_String_ZHandler ()
		{
			if (cb_onGwOnlineChanged_Ljava_lang_String_Z == null)
				cb_onGwOnlineChanged_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnGwOnlineChanged_Ljava_lang_String_Z);
			return cb_onGwOnlineChanged_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Java calling onGwOnlineChanged on a managed implementation arrives here; the Java string
		/// is copied into a managed string without taking over the caller's reference.
		/// </summary>
		static void n_OnGwOnlineChanged_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Service.IGwTransferCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnGwOnlineChanged (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each method has its own cached ID; zero means the lookup has not happened yet.
		/// </summary>
		IntPtr id_onGwOnlineChanged_Ljava_lang_String_Z;
		public unsafe void OnGwOnlineChanged (string? p0, bool p1)
		{
			// Resolved once against the object's own class and reused for later calls.
			if (id_onGwOnlineChanged_Ljava_lang_String_Z == IntPtr.Zero)
				id_onGwOnlineChanged_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "onGwOnlineChanged", "(Ljava/lang/String;Z)V");
			// NewString creates a local reference that this method owns, so it must be deleted
			// after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			// Arguments follow the signature order: gateway string first, then the online flag.
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_onGwOnlineChanged_Ljava_lang_String_Z, __args);
			// Freed straight away so repeated callbacks on one thread do not build up local
			// references.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Same caching as the online-change delegate, for onResult.
		/// </summary>
		static Delegate? cb_onResult_Lcom_tuya_sdk_hardware_bean_HResponse_;
#pragma warning disable 0169
		static Delegate GetOnResult_Lcom_tuya_sdk_hardware_bean_HResponse_Handler ()
		{
			if (cb_onResult_Lcom_tuya_sdk_hardware_bean_HResponse_ == null)
				cb_onResult_Lcom_tuya_sdk_hardware_bean_HResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Lcom_tuya_sdk_hardware_bean_HResponse_);
			return cb_onResult_Lcom_tuya_sdk_hardware_bean_HResponse_;
		}

		/// <summary>
		/// Response handle is borrowed, not owned; a null response reaches OnResult as null.
		/// </summary>
		static void n_OnResult_Lcom_tuya_sdk_hardware_bean_HResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Service.IGwTransferCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Bean.HResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first OnResult call looks it up.
		/// </summary>
		IntPtr id_onResult_Lcom_tuya_sdk_hardware_bean_HResponse_;
		public unsafe void OnResult (global::Com.Tuya.Sdk.Hardware.Bean.HResponse? p0)
		{
			// Same lazy lookup as OnGwOnlineChanged, with no local reference to free because the
			// argument is already a Java object.
			if (id_onResult_Lcom_tuya_sdk_hardware_bean_HResponse_ == IntPtr.Zero)
				id_onResult_Lcom_tuya_sdk_hardware_bean_HResponse_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lcom/tuya/sdk/hardware/bean/HResponse;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onResult_Lcom_tuya_sdk_hardware_bean_HResponse_, __args);
		}
	}
}
