/*
 * Gives a concrete managed type for Java ITransferServiceAidlInterface$Stub objects that reach
 * .NET without a managed subclass behind them. GetObject can therefore wrap them even though
 * TransferServiceAidlInterfaceStub is abstract. Each override turns its .NET arguments into JNI
 * values, calls the abstract Java method through this class's own _members cache, releases the
 * temporary local references in finally, and converts the result back. Java strings and arrays
 * exist only for the length of one call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Hardware {

	[global::Android.Runtime.Register ("com/tuya/smart/android/hardware/ITransferServiceAidlInterface$Stub", DoNotGenerateAcw=true)]
	internal class TransferServiceAidlInterfaceStubInvoker : TransferServiceAidlInterfaceStub {

		/// <summary>
		/// This is the only way this class gets built: around a Java handle that already exists,
		/// with ownership chosen by transfer.
		/// </summary>
		public TransferServiceAidlInterfaceStubInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returns this class's own member cache, which hides the base field, so that method
		/// lookups and ThresholdType refer to the invoker type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe global::System.String ServiceVersion {
			[Register ("getServiceVersion", "()Ljava/lang/String;", "GetGetServiceVersionHandler")]
			get {
				try {
					// Calls the abstract Java method, so dispatch goes to whatever the Java object
					// actually implements.
					JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod ("getServiceVersion.()Ljava/lang/String;", this, null);
					// Takes over the local reference returned by JNI. The null-forgiving operator
					// assumes Java never returns null for the version.
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		[Register ("addGw", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;Ljava/lang/String;)V", "GetAddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_Handler")]
		public override unsafe void AddGw (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? p0, string? p1)
		{
			// Creates a temporary Java string. Because it is released in finally, it is freed even
			// when the Java call throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("addGw.(Lcom/tuya/smart/android/hardware/bean/HgwBean;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the HgwBean wrapper reachable until the Java call returns, so its handle
				// cannot be collected while JNI is still using it.
				GC.KeepAlive (p0);
			}
		}

		[Register ("closeService", "()V", "GetCloseServiceHandler")]
		public override unsafe void CloseService ()
		{
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod ("closeService.()V", this, null);
			} finally {
			}
		}

		[Register ("controlByBinary", "(Ljava/lang/String;I[B)Z", "GetControlByBinary_Ljava_lang_String_IarrayBHandler")]
		public override unsafe bool ControlByBinary (string? p0, int p1, byte[]? p2)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// NewArray copies p2 into a new Java byte array, which Java may change during the
			// call.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				bool __result = _members.InstanceMethods.InvokeAbstractBooleanMethod ("controlByBinary.(Ljava/lang/String;I[B)Z", this, __args);
				return __result;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p2 != null) {
					// Copies the Java array back into p2 after the call, so changes made on the
					// Java side show up in the caller's array. Then it frees the temporary array.
					// Both steps are skipped when p2 is null.
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p2);
			}
		}

		[Register ("deleteGw", "(Ljava/lang/String;)V", "GetDeleteGw_Ljava_lang_String_Handler")]
		public override unsafe void DeleteGw (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("deleteGw.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("getGw", "(Ljava/lang/String;)Lcom/tuya/smart/android/hardware/bean/HgwBean;", "GetGetGw_Ljava_lang_String_Handler")]
		public override unsafe global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? GetGw (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod ("getGw.(Ljava/lang/String;)Lcom/tuya/smart/android/hardware/bean/HgwBean;", this, __args);
				// TransferLocalRef makes the HgwBean wrapper own the returned reference. A zero
				// handle becomes null.
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("queryGw", "()Ljava/util/List;", "GetQueryGwHandler")]
		public override unsafe global::System.Collections.Generic.IList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>? QueryGw ()
		{
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod ("queryGw.()Ljava/util/List;", this, null);
				// Wraps the returned java.util.List as an IList of HgwBean and takes ownership of
				// the local reference.
				return JavaList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("registerCallback", "(Lcom/tuya/smart/android/hardware/ITransferAidlInterface;)V", "GetRegisterCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_Handler")]
		public override unsafe void RegisterCallback (global::Com.Tuya.Smart.Android.Hardware.ITransferAidlInterface? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("registerCallback.(Lcom/tuya/smart/android/hardware/ITransferAidlInterface;)V", this, __args);
			} finally {
				// Keeps the callback wrapper alive until Java has received its handle.
				GC.KeepAlive (p0);
			}
		}

		[Register ("unRegisterCallback", "(Ljava/lang/String;)V", "GetUnRegisterCallback_Ljava_lang_String_Handler")]
		public override unsafe void UnRegisterCallback (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("unRegisterCallback.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The invoker's own peer cache for the same Java Stub class, keyed to the invoker type. It
		/// hides the base _members for every call in this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/android/hardware/ITransferServiceAidlInterface$Stub", typeof (TransferServiceAidlInterfaceStubInvoker));
	}
}
