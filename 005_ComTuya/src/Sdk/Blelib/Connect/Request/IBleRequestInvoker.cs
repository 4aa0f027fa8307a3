using System;
using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect.Request
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/interface[@name='IBleRequest']"
	[Register ("com/tuya/sdk/blelib/connect/request/IBleRequest", DoNotGenerateAcw=true)]
	internal class IBleRequestInvoker : global::Java.Lang.Object, global::Com.Tuya.Sdk.Blelib.Connect.Request.IBleRequest {

		/// <summary>
		/// Peer member table keyed by the Java interface name; java_class_ref reads the interface's
		/// class handle from it, so Validate can check a handle before any wrapper instance exists.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/connect/request/IBleRequest", typeof (IBleRequestInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// released in Dispose; every method ID below is looked up against it.
		/// </summary>
		IntPtr class_ref;

		public static new IBleRequest? GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.IBleRequest> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a Java object that does not implement the
		/// interface throws InvalidCastException before any wrapper state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.tuya.sdk.blelib.connect.request.IBleRequest"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset afterwards let Dispose run more than once without
			// deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBleRequestInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid for the current JNI
			// frame, so it is promoted to a global reference for class_ref and the local one is
			// deleted at once.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the object's own runtime class rather than the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static Delegate? cb_cancel;
		#pragma warning disable 0169
		/// <summary>
		/// The delegate is built once and cached in the static field, so every later request for
		/// the cancel callback reuses the same wrapped delegate.
		/// </summary>
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cancel);
			return cb_cancel;
		}

		/// <summary>
		/// Entry point for calls coming from Java: finds the managed object for native__this
		/// without taking ownership of the handle, then forwards to its Cancel.
		/// </summary>
		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.Request.IBleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.IBleRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Cancel ();
		}
		#pragma warning restore 0169

		IntPtr id_cancel;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.connect.request']/interface[@name='IBleRequest']/method[@name='cancel' and count(parameter)=0]"
		public void Cancel ()
		{
			// The method ID is resolved on first use and cached per instance; "()V" is the JNI
			// signature for no arguments and a void return.
			if (id_cancel == IntPtr.Zero)
				id_cancel = JNIEnv.GetMethodID (class_ref, "cancel", "()V");
			JNIEnv.CallVoidMethod(((Java.Lang.Object) this).Handle, id_cancel);
		}

		static Delegate? cb_process_Lcom_tuya_sdk_blelib_connect_IBleConnectDispatcher_;
		#pragma warning disable 0169
		static Delegate GetProcess_Lcom_tuya_sdk_blelib_connect_IBleConnectDispatcher_Handler ()
		{
			if (cb_process_Lcom_tuya_sdk_blelib_connect_IBleConnectDispatcher_ == null)
				cb_process_Lcom_tuya_sdk_blelib_connect_IBleConnectDispatcher_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Process_Lcom_tuya_sdk_blelib_connect_IBleConnectDispatcher_);
			return cb_process_Lcom_tuya_sdk_blelib_connect_IBleConnectDispatcher_;
		}

		static void n_Process_Lcom_tuya_sdk_blelib_connect_IBleConnectDispatcher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Blelib.Connect.Request.IBleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.IBleRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null handle from Java yields a null p0, which is passed on to Process unchanged.
			global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectDispatcher? p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectDispatcher> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Process (p0);
		}
		#pragma warning restore 0169

		IntPtr id_process_Lcom_tuya_sdk_blelib_connect_IBleConnectDispatcher_;
		public unsafe void Process (global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectDispatcher? p0)
		{
			// The JNI signature takes one IBleConnectDispatcher object and returns void.
			if (id_process_Lcom_tuya_sdk_blelib_connect_IBleConnectDispatcher_ == IntPtr.Zero)
				id_process_Lcom_tuya_sdk_blelib_connect_IBleConnectDispatcher_ = JNIEnv.GetMethodID (class_ref, "process", "(Lcom/tuya/sdk/blelib/connect/IBleConnectDispatcher;)V");
			// A one-element argument array on the stack, which is why the method is unsafe; it
			// only has to live until CallVoidMethod returns.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod(((Java.Lang.Object) this).Handle, id_process_Lcom_tuya_sdk_blelib_connect_IBleConnectDispatcher_, __args);
		}

	}
}
