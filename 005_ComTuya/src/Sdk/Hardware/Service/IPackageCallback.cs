/*
 * Declares the managed side of the Java PackageCallback, whose one method hands over a gateway
 * bean, plus an invoker that calls it on a Java implementation. The managed name IPackageCallback
 * maps to the Java name PackageCallback, and both the Register strings and the type check use the
 * Java name. The invoker checks the object's type on construction, keeps a global class reference
 * that Dispose frees, and caches the method ID on first call. A static n_ entry point lets Java
 * call a managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Hardware.Service {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.hardware.service']/interface[@name='PackageCallback']"
	[Register ("com/tuya/sdk/hardware/service/PackageCallback", "", "Com.Tuya.Sdk.Hardware.Service.IPackageCallbackInvoker")]
	public interface IPackageCallback : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.service']/interface[@name='PackageCallback']/method[@name='getGWBean' and count(parameter)=1 and parameter[1][@type='com.tuya.smart.android.hardware.bean.HgwBean']]"
		[global::Android.Runtime.Register ("getGWBean", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", "GetGetGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler:Com.Tuya.Sdk.Hardware.Service.IPackageCallbackInvoker, ZalsaTor.Droid.Tuya")]
		void GetGWBean (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? p0);

	}

	/// <summary>
	/// Invoker for Java objects implementing PackageCallback; registered under the Java class name,
	/// not the managed interface name.
	/// </summary>
	[global::Android.Runtime.Register ("com/tuya/sdk/hardware/service/PackageCallback", DoNotGenerateAcw=true)]
	internal class IPackageCallbackInvoker : global::Java.Lang.Object, IPackageCallback {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/hardware/service/PackageCallback", typeof (IPackageCallbackInvoker));

		/// <summary>
		/// Global reference to the concrete class of the wrapped object; it stays valid across
		/// calls until Dispose.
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
		/// Resolves a handle to a managed IPackageCallback, reusing a known peer when one exists.
		/// </summary>
		public static new IPackageCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPackageCallback> (handle, transfer);
		}

		/// <summary>
		/// Rejects any object that is not a PackageCallback before the handle is stored; the error
		/// names the Java type.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tuya.sdk.hardware.service.PackageCallback"));
			return handle;
		}

		/// <summary>
		/// Zeroing after the delete keeps repeated Dispose calls from freeing the same global
		/// reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPackageCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Local class reference promoted to a global one, then freed, since a local reference
			// dies with the JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Created once and held statically so Java can keep calling it.
		/// </summary>
		static Delegate? cb_getGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
#pragma warning disable 0169
		static Delegate GetGetGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler ()
		{
			if (cb_getGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_ == null)
				cb_getGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_);
			return cb_getGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
		}

		/// <summary>
		/// Java-to-managed path for getGWBean: the bean handle is borrowed and may be null, and is
		/// passed unchanged to the managed implementation.
		/// </summary>
		static void n_GetGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Hardware.Service.IPackageCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetGWBean (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first GetGWBean call.
		/// </summary>
		IntPtr id_getGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
		public unsafe void GetGWBean (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? p0)
		{
			// Lookup against the object's own class happens once; later calls reuse the ID.
			if (id_getGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_ == IntPtr.Zero)
				id_getGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_ = JNIEnv.GetMethodID (class_ref, "getGWBean", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V");
			JValue* __args = stackalloc JValue [1];
			// The bean wrapper is already a Java object, so no local reference is created here and
			// none needs freeing.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_getGWBean_Lcom_tuya_smart_android_hardware_bean_HgwBean_, __args);
		}
	}
}
