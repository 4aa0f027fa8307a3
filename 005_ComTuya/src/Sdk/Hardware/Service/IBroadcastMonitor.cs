/*
 * Declares the managed side of a Java callback that receives gateway data, plus an invoker that
 * forwards calls to a Java object implementing it. The invoker is used when the Java side supplies
 * the implementation. It checks the object's type, keeps a global reference to its class, and
 * calls dataReceived through a method ID looked up once per instance. In the other direction, the
 * static n_ callback lets Java call a managed implementation of the interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Hardware.Service {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.hardware.service']/interface[@name='IBroadcastMonitor']"
	[Register ("com/tuya/sdk/hardware/service/IBroadcastMonitor", "", "Com.Tuya.Sdk.Hardware.Service.IBroadcastMonitorInvoker")]
	public interface IBroadcastMonitor : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.service']/interface[@name='IBroadcastMonitor']/method[@name='dataReceived' and count(parameter)=1 and parameter[1][@type='com.tuya.smart.android.hardware.bean.HgwBean']]"
		[global::Android.Runtime.Register ("dataReceived", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", "GetDataReceived_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler:Com.Tuya.Sdk.Hardware.Service.IBroadcastMonitorInvoker, ZalsaTor.Droid.Tuya")]
		void DataReceived (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? p0);

	}

	/// <summary>
	/// Wraps Java objects that implement the interface without a managed class of their own; the
	/// interface's Register attribute names this type as its invoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/tuya/sdk/hardware/service/IBroadcastMonitor", DoNotGenerateAcw=true)]
	internal class IBroadcastMonitorInvoker : global::Java.Lang.Object, IBroadcastMonitor {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/hardware/service/IBroadcastMonitor", typeof (IBroadcastMonitorInvoker));

		/// <summary>
		/// Global reference to the wrapped object's own class, so method lookups resolve against
		/// the concrete implementation; released in Dispose.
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
		/// Returns the existing managed peer for the handle, or a wrapper for it; transfer decides
		/// who owns the reference.
		/// </summary>
		public static new IBroadcastMonitor? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBroadcastMonitor> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so a Java object of any other type
		/// is rejected with InvalidCastException instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tuya.sdk.hardware.service.IBroadcastMonitor"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference only if one is held, then zeroes it so a second Dispose does
		/// not delete it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBroadcastMonitorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that would not outlive the current JNI
			// frame, so it is promoted to a global one and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached for reuse and kept reachable while Java may call through it.
		/// </summary>
		static Delegate? cb_dataReceived_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
#pragma warning disable 0169
		static Delegate GetDataReceived_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler ()
		{
			if (cb_dataReceived_Lcom_tuya_smart_android_hardware_bean_HgwBean_ == null)
				cb_dataReceived_Lcom_tuya_smart_android_hardware_bean_HgwBean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DataReceived_Lcom_tuya_smart_android_hardware_bean_HgwBean_);
			return cb_dataReceived_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
		}

		/// <summary>
		/// Called from Java when a managed class implements this interface; p0 may be null and is
		/// passed on as it is.
		/// </summary>
		static void n_DataReceived_Lcom_tuya_smart_android_hardware_bean_HgwBean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Service.IBroadcastMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DataReceived (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first DataReceived call resolves it against class_ref.
		/// </summary>
		IntPtr id_dataReceived_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
		public unsafe void DataReceived (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? p0)
		{
			// Looked up on first use and reused afterwards, so each invoker pays for the lookup
			// once.
			if (id_dataReceived_Lcom_tuya_smart_android_hardware_bean_HgwBean_ == IntPtr.Zero)
				id_dataReceived_Lcom_tuya_smart_android_hardware_bean_HgwBean_ = JNIEnv.GetMethodID (class_ref, "dataReceived", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Non-virtual lookup is not needed: the ID came from the object's own class, so the
			// call reaches its implementation.
			JNIEnv.CallVoidMethod (Handle, id_dataReceived_Lcom_tuya_smart_android_hardware_bean_HgwBean_, __args);
		}
	}
}
