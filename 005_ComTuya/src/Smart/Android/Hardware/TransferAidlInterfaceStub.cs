/*
 * Lets .NET code subclass a Java Binder stub class, and lets it call Java instances of that class.
 * Java-to-.NET calls go through connectors. Each Register attribute names a Get…Handler method,
 * which builds a delegate around an n_ method once and caches it. The n_ method turns raw JNI
 * handles into managed peers or copies and then calls the managed member. .NET-to-Java calls work
 * the other way: each one packs its arguments into a stackalloc JniArgumentValue buffer. It then
 * invokes the Java method through the static _members table, using a "name.signature" key. The
 * internal invoker class gives a concrete type whose abstract members forward to the Java object
 * behind its handle.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Hardware {
	/// <java-name>com/tuya/smart/android/hardware/ITransferAidlInterface$Stub</java-name>
	[global::Android.Runtime.Register ("com/tuya/smart/android/hardware/ITransferAidlInterface$Stub", DoNotGenerateAcw=true)]
	public abstract class TransferAidlInterfaceStub : global::Android.OS.Binder, global::Com.Tuya.Smart.Android.Hardware.ITransferAidlInterface {
		/// <summary>
		/// Caches JNI class and method lookups for this Java class. Every call below finds its
		/// method by a "name.signature" string, so a string that does not match the Java
		/// declaration fails only when that call runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/android/hardware/ITransferAidlInterface$Stub", typeof (TransferAidlInterfaceStub));

		/// <summary>
		/// Exposes the raw JNI class handle from the cached peer type, for code that needs the
		/// jclass directly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The Java.Interop runtime uses this table for member lookups on instances of this type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, marks this class as the boundary between managed overrides
		/// and the Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// InvokeVirtual calls compare the runtime type with this type. A managed subclass then
		/// reaches the Java method without dispatching back into its own override.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object's handle. The transfer argument decides whether the
		/// wrapper takes over, copies or just borrows that reference.
		/// </summary>
		protected TransferAidlInterfaceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TransferAidlInterfaceStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java object exists first and this constructor runs
			// only to build its managed peer. Creating another Java instance then would leave two
			// objects.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passes the runtime type, so a managed subclass gets its own Java peer class
				// rather than this abstract one.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The handle is attached before FinishCreateInstance runs the Java constructor.
				// The local reference becomes owned by this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate Java uses to call asBinder. It is built once on first request and reused after
		/// that.
		/// </summary>
		static Delegate cb_asBinder;
#pragma warning disable 0169
		/// <summary>
		/// Found by the method name written in the Register attribute on AsBinder, so renaming it
		/// breaks registration.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Entry from Java. It resolves the managed peer without taking ownership of the borrowed
		/// handle, then calls the virtual AsBinder so an override runs. The result goes back to
		/// Java as a new local reference.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// The third Register argument names the handler that Java-side calls are bound to.
		/// </summary>
		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Lint", "JI9100:Missing nullable annotation/attribute", Justification="<Missing>")]
		public virtual unsafe global::Android.OS.IBinder? AsBinder()
		{
			try {
				// Dispatches to Java's asBinder, non-virtually when called from a managed
				// subclass, per ThresholdType.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null);
				// TransferLocalRef makes the returned wrapper own the local reference. A null Java
				// result gives null.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Static Java method with no callback connector, so managed code can call it but cannot
		/// override it.
		/// </summary>
		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/tuya/smart/android/hardware/ITransferAidlInterface;", "")]
		public static unsafe global::Com.Tuya.Smart.Android.Hardware.ITransferAidlInterface? AsInterface (global::Android.OS.IBinder? obj)
		{
			try {
				var __a = stackalloc JniArgumentValue [1];
				// A null binder is passed to Java as a zero handle.
				__a [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// Java decides which interface object it returns for the given binder.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/tuya/smart/android/hardware/ITransferAidlInterface;", __a);
				// The result is wrapped as the interface type, and that wrapper takes ownership of
				// the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.ITransferAidlInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to onTransact, created on the first handler request.
		/// </summary>
		static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		/// <summary>
		/// Found through the handler name given in OnTransact's Register attribute.
		/// </summary>
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, int, bool>) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Receives the transaction code, both parcels and the flags straight from Java. The
		/// parcels are borrowed references, not owned ones.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int code, IntPtr native_data, IntPtr native_reply, int flags)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the caller's parcel references alone. The wrappers must not
			// release them.
			var data = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_data, JniHandleOwnership.DoNotTransfer);
			var reply = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_reply, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a managed override of OnTransact handles the
			// transaction. Its bool result goes back to Java unchanged.
			bool __ret = __this.OnTransact (code, data, reply, flags);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature (ILandroid/os/Parcel;Landroid/os/Parcel;I)Z sets the argument order: code,
		/// data, reply, flags.
		/// </summary>
		[global::Android.Runtime.Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Lint", "JI9100:Missing nullable annotation/attribute", Justification="<Missing>")]
		public virtual unsafe bool OnTransact(int code, global::Android.OS.Parcel? data, global::Android.OS.Parcel? reply, int flags)
		{
			try {
				// The four slots must follow the Java parameter order. Swapping data and reply
				// would make Java read from the reply parcel.
				var __a = stackalloc JniArgumentValue [4];
				__a [0] = new JniArgumentValue (code);
				// A null parcel is passed as a zero handle.
				__a [1] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				__a [2] = new JniArgumentValue ((reply == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reply).Handle);
				__a [3] = new JniArgumentValue (flags);
				// The call runs virtually unless this instance is a managed subclass; then it goes
				// to Java's implementation.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", this, __a);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached connector delegate for Java calls to closeService.
		/// </summary>
		static Delegate cb_closeService;
#pragma warning disable 0169
		static Delegate GetCloseServiceHandler ()
		{
			if (cb_closeService == null)
				cb_closeService = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseService);
			return cb_closeService;
		}

		/// <summary>
		/// Resolves the managed peer for the Java object and runs its CloseService override.
		/// </summary>
		static void n_CloseService (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloseService ();
		}
#pragma warning restore 0169

		/// <java-name>closeService</java-name>
		[global::Android.Runtime.Register ("closeService", "()V", "GetCloseServiceHandler")]
		public abstract void CloseService ();

		/// <summary>
		/// Cached connector delegate for Java calls to gwOff with a bean argument.
		/// </summary>
		static Delegate cb_gwOff_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
#pragma warning disable 0169
		static Delegate GetGwOff_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler ()
		{
			if (cb_gwOff_Lcom_tuya_smart_android_hardware_bean_HgwBean_ == null)
				cb_gwOff_Lcom_tuya_smart_android_hardware_bean_HgwBean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GwOff_Lcom_tuya_smart_android_hardware_bean_HgwBean_);
			return cb_gwOff_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
		}

		/// <summary>
		/// Wraps the bean handle as a managed HgwBean peer without taking ownership, then calls the
		/// override.
		/// </summary>
		static void n_GwOff_Lcom_tuya_smart_android_hardware_bean_HgwBean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GwOff (p0);
		}
#pragma warning restore 0169

		/// <java-name>gwOff</java-name>
		[global::Android.Runtime.Register ("gwOff", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", "GetGwOff_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler")]
		public abstract void GwOff (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? p0);

		/// <summary>
		/// Cached connector delegate for Java calls to gwOn, built the same way as the gwOff one.
		/// </summary>
		static Delegate cb_gwOn_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
#pragma warning disable 0169
		static Delegate GetGwOn_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler ()
		{
			if (cb_gwOn_Lcom_tuya_smart_android_hardware_bean_HgwBean_ == null)
				cb_gwOn_Lcom_tuya_smart_android_hardware_bean_HgwBean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GwOn_Lcom_tuya_smart_android_hardware_bean_HgwBean_);
			return cb_gwOn_Lcom_tuya_smart_android_hardware_bean_HgwBean_;
		}

		/// <summary>
		/// Same conversion as the gwOff connector. The bean is borrowed and passed straight to
		/// GwOn.
		/// </summary>
		static void n_GwOn_Lcom_tuya_smart_android_hardware_bean_HgwBean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GwOn (p0);
		}
#pragma warning restore 0169

		/// <java-name>gwOn</java-name>
		[global::Android.Runtime.Register ("gwOn", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", "GetGwOn_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler")]
		public abstract void GwOn (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? p0);

		/// <summary>
		/// Cached connector delegate for hardwareLog, which takes three ints and one string.
		/// </summary>
		static Delegate cb_hardwareLog_ILjava_lang_String_II;
#pragma warning disable 0169
		static Delegate GetHardwareLog_ILjava_lang_String_IIHandler ()
		{
			if (cb_hardwareLog_ILjava_lang_String_II == null)
				cb_hardwareLog_ILjava_lang_String_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int, int>) n_HardwareLog_ILjava_lang_String_II);
			return cb_hardwareLog_ILjava_lang_String_II;
		}

		static void n_HardwareLog_ILjava_lang_String_II (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string. A null Java string arrives as null.
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.HardwareLog (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <java-name>hardwareLog</java-name>
		[global::Android.Runtime.Register ("hardwareLog", "(ILjava/lang/String;II)V", "GetHardwareLog_ILjava_lang_String_IIHandler")]
		public abstract void HardwareLog (int p0, string? p1, int p2, int p3);

		/// <summary>
		/// Cached connector delegate for responseByBinary, which takes two strings, three ints and
		/// a byte array.
		/// </summary>
		static Delegate cb_responseByBinary_Ljava_lang_String_Ljava_lang_String_IIIarrayB;
#pragma warning disable 0169
		static Delegate GetResponseByBinary_Ljava_lang_String_Ljava_lang_String_IIIarrayBHandler ()
		{
			if (cb_responseByBinary_Ljava_lang_String_Ljava_lang_String_IIIarrayB == null)
				cb_responseByBinary_Ljava_lang_String_Ljava_lang_String_IIIarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_ResponseByBinary_Ljava_lang_String_Ljava_lang_String_IIIarrayB);
			return cb_responseByBinary_Ljava_lang_String_Ljava_lang_String_IIIarrayB;
		}

		static void n_ResponseByBinary_Ljava_lang_String_Ljava_lang_String_IIIarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4, IntPtr native_p5)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a new managed array. The override works on this
			// copy, not on Java's array.
			var p5 = (byte[]) JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.ResponseByBinary (p0, p1, p2, p3, p4, p5);
			// Writes the managed array back after the call, so the Java caller sees element
			// changes made by the override. For example, setting p5[0] = 7 shows up as 7 in the
			// Java array.
			if (p5 != null)
				JNIEnv.CopyArray (p5, native_p5);
		}
#pragma warning restore 0169

		/// <java-name>responseByBinary</java-name>
		[global::Android.Runtime.Register ("responseByBinary", "(Ljava/lang/String;Ljava/lang/String;III[B)V", "GetResponseByBinary_Ljava_lang_String_Ljava_lang_String_IIIarrayBHandler")]
		public abstract void ResponseByBinary (string? p0, string? p1, int p2, int p3, int p4, byte[]? p5);

		/// <summary>
		/// Cached connector delegate for the Java getter getAppId.
		/// </summary>
		static Delegate cb_getAppId;
#pragma warning disable 0169
		static Delegate GetGetAppIdHandler ()
		{
			if (cb_getAppId == null)
				cb_getAppId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppId);
			return cb_getAppId;
		}

		static IntPtr n_GetAppId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's string as a new Java local reference, which Java then owns.
			return JNIEnv.NewString (__this.AppId);
		}
#pragma warning restore 0169

		/// <java-name>getAppId</java-name>
		public abstract string? AppId {
			// The getter is registered on its own. Java calls getAppId, and that reaches this
			// property.
			[global::Android.Runtime.Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler")]
			get;
		}
	}

	/// <summary>
	/// Concrete subclass that forwards each abstract member to the Java object behind its handle.
	/// </summary>
	[global::Android.Runtime.Register ("com/tuya/smart/android/hardware/ITransferAidlInterface$Stub", DoNotGenerateAcw=true)]
	internal class TransferAidlInterfaceStubInvoker : TransferAidlInterfaceStub {
		/// <summary>
		/// Only takes an existing handle; it never creates a Java instance.
		/// </summary>
		public TransferAidlInterfaceStubInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Has its own lookup table keyed to the invoker type, so ThresholdType below reports the
		/// invoker and not the abstract base.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/android/hardware/ITransferAidlInterface$Stub", typeof (TransferAidlInterfaceStubInvoker));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Same registration as the base member, so the connector stays bound to this override as
		/// well.
		/// </summary>
		[global::Android.Runtime.Register ("closeService", "()V", "GetCloseServiceHandler")]
		public override unsafe void CloseService ()
		{
			try {
				// Abstract calls always dispatch virtually in Java, which runs the Java object's
				// own implementation.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("closeService.()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("gwOff", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", "GetGwOff_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler")]
		public override unsafe void GwOff (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? p0)
		{
			try {
				var __a = stackalloc JniArgumentValue [1];
				// Only the raw handle of p0 goes into the buffer, so nothing else keeps the
				// managed wrapper reachable during the call.
				__a [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("gwOff.(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", this, __a);
			} finally {
				// Keeps p0 alive until the Java call returns, so the handle passed above stays
				// valid.
				global::System.GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("gwOn", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", "GetGwOn_Lcom_tuya_smart_android_hardware_bean_HgwBean_Handler")]
		public override unsafe void GwOn (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? p0)
		{
			try {
				var __a = stackalloc JniArgumentValue [1];
				__a [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Same argument handling as GwOff: the bean handle, or zero for null.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("gwOn.(Lcom/tuya/smart/android/hardware/bean/HgwBean;)V", this, __a);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("hardwareLog", "(ILjava/lang/String;II)V", "GetHardwareLog_ILjava_lang_String_IIHandler")]
		public override unsafe void HardwareLog (int p0, string? p1, int p2, int p3)
		{
			// Creates a Java local reference for the string before the call. The finally block
			// always frees it, even if the call throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				var __a = stackalloc JniArgumentValue [4];
				__a [0] = new JniArgumentValue (p0);
				__a [1] = new JniArgumentValue (native_p1);
				__a [2] = new JniArgumentValue (p2);
				__a [3] = new JniArgumentValue (p3);
				// The argument slots follow the Java order (int, String, int, int).
				_members.InstanceMethods.InvokeAbstractVoidMethod ("hardwareLog.(ILjava/lang/String;II)V", this, __a);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		[global::Android.Runtime.Register ("responseByBinary", "(Ljava/lang/String;Ljava/lang/String;III[B)V", "GetResponseByBinary_Ljava_lang_String_Ljava_lang_String_IIIarrayBHandler")]
		public override unsafe void ResponseByBinary (string? p0, string? p1, int p2, int p3, int p4, byte[]? p5)
		{
			// All three references are created before the try block and released in its finally
			// block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Copies the managed bytes into a new Java array that Java's method can read or
			// change.
			IntPtr native_p5 = JNIEnv.NewArray (p5);
			try {
				var __a = stackalloc JniArgumentValue [6];
				__a [0] = new JniArgumentValue (native_p0);
				__a [1] = new JniArgumentValue (native_p1);
				__a [2] = new JniArgumentValue (p2);
				__a [3] = new JniArgumentValue (p3);
				__a [4] = new JniArgumentValue (p4);
				__a [5] = new JniArgumentValue (native_p5);
				// Argument order must match (String, String, int, int, int, byte[]).
				_members.InstanceMethods.InvokeAbstractVoidMethod ("responseByBinary.(Ljava/lang/String;Ljava/lang/String;III[B)V", this, __a);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// A null array means nothing to copy back and nothing to delete.
				if (p5 != null) {
					// Copies Java's changes back into the caller's managed array before the Java
					// array is freed.
					JNIEnv.CopyArray (native_p5, p5);
					JNIEnv.DeleteLocalRef (native_p5);
				}
				// Keeps the managed array alive until the copy-back is done.
				global::System.GC.KeepAlive (p5);
			}
		}

		public override unsafe string? AppId {
			[global::Android.Runtime.Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler")]
			get {
				try {
					// Calls Java's getAppId on the wrapped object.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getAppId.()Ljava/lang/String;", this, null);
					// Converts the result to a managed string and releases the local reference. A
					// null Java string gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
