/*
 * Lets .NET code implement the Java ITransferServiceAidlInterface$Stub class by subclassing this
 * abstract Binder and overriding its members. Java-to-.NET calls follow one path: the runtime asks
 * a static Get…Handler method for a cached delegate, the delegate points at an n_… method, and
 * that method recovers the managed peer with GetObject, converts the JNI arguments, calls the
 * abstract or virtual member, and converts the result back into a JNI handle. The other direction,
 * used by AsBinder, AsInterface and OnTransact, goes through the shared _members table, which
 * resolves Java methods by "name.signature" strings. The Java constructor must run through
 * StartCreateInstance/FinishCreateInstance before any of this dispatch can happen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Hardware
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/class[@abstract='true'][@name='Stub'][@static='true']"
	[Register ("com/tuya/smart/android/hardware/ITransferServiceAidlInterface$Stub", DoNotGenerateAcw=true)]
	public abstract class TransferServiceAidlInterfaceStub : global::Android.OS.Binder, global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface
	{
		/// <summary>
		/// Caches the Java class reference and the JNI method IDs for
		/// ITransferServiceAidlInterface$Stub. Every InstanceMethods and StaticMethods call below
		/// looks up its method through this object, so the class name string must match the Java
		/// class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/android/hardware/ITransferServiceAidlInterface$Stub", typeof (TransferServiceAidlInterfaceStub));

		/// <summary>
		/// Raw JNI class handle for the Stub class. It is read from the same _members cache, so it
		/// stays valid as long as that cache does.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the Java.Lang.Object base at this type's member cache, so inherited invocations
		/// resolve against the Stub class and not against Binder.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this decides how InvokeVirtual calls are made. When the
		/// runtime type is exactly this peer type, they use normal virtual dispatch. When a .NET
		/// subclass overrides a method, they dispatch non-virtually on this class, so calling base
		/// from an override does not loop back into the override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists. The transfer value tells the base
		/// whether this wrapper takes ownership of the incoming reference or only borrows it.
		/// </summary>
		protected TransferServiceAidlInterfaceStub (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/class[@abstract='true'][@name='Stub'][@static='true']/constructor[@name='ITransferServiceAidlInterface.Stub' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TransferServiceAidlInterfaceStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base constructor already attached a Java object, as
			// happens when Java created the instance first. Creating a second Java peer here would
			// orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Passing this.GetType() lets a .NET subclass get a Java instance of its own Java
				// class instead of the bare Stub.
				o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// The handle is attached before the Java constructor runs in FinishCreateInstance,
				// so any callback made during construction can find this managed object.
				// TransferLocalRef hands the local reference to the wrapper.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for Java getServiceVersion. Once it is set, every later registration
		/// reuses it.
		/// </summary>
		static Delegate cb_ServiceVersion;
#pragma warning disable 0169
		/// <summary>
		/// The third argument of the getServiceVersion Register attribute names this getter, which
		/// is how the runtime finds it when it registers native methods for a subclass.
		/// CreateDelegate wraps n_GetServiceVersion so that a .NET exception is passed to the Java
		/// side rather than crossing JNI unhandled.
		/// </summary>
		static Delegate GetGetServiceVersionHandler ()
		{
			if (cb_ServiceVersion == null)
				cb_ServiceVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServiceVersion);
			return cb_ServiceVersion;
		}

		static IntPtr n_GetServiceVersion (IntPtr jnienv, IntPtr native__this)
		{
			// Uses DoNotTransfer because JNI still owns native__this for the length of the call.
			// The null-forgiving operator assumes a managed peer is always registered for an
			// object that reaches this callback.
			global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string as a local reference, which Java receives as the method's
			// result.
			return JNIEnv.NewString (__this.ServiceVersion);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each subclass supplies the version string, and Java getServiceVersion calls arrive here
		/// through n_GetServiceVersion.
		/// </summary>
		public abstract global::System.String ServiceVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/class[@abstract='true'][@name='Stub'][@static='true']/method[@abstract='true'][@name='getServiceVersion' and count(parameter)=0]"
			[Register ("getServiceVersion", "()Ljava/lang/String;", "GetGetServiceVersionHandler")] get;
		}

		/// <summary>
		/// Cached delegate for Java addGw, built on first request by the getter below.
		/// </summary>
		static Delegate cb_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_Handler ()
		{
			if (cb_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ == null)
				cb_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_);
			return cb_addGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the JNI arguments in the order of the signature. A zero handle for native_p0 or
		/// native_p1 becomes null, which is why AddGw takes nullable parameters.
		/// </summary>
		static void n_AddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AddGw (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Subclasses implement this, and Java addGw calls land here with the HgwBean and string
		/// already converted.
		/// </summary>
		[Register ("addGw", "(Lcom/tuya/smart/android/hardware/bean/HgwBean;Ljava/lang/String;)V", "GetAddGw_Lcom_tuya_smart_android_hardware_bean_HgwBean_Ljava_lang_String_Handler")]
		public abstract void AddGw (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? p0, string? p1);

		static Delegate cb_closeService;
#pragma warning disable 0169
		static Delegate GetCloseServiceHandler ()
		{
			if (cb_closeService == null)
				cb_closeService = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseService);
			return cb_closeService;
		}

		/// <summary>
		/// Has no arguments or return value, so the callback only needs to recover the peer before
		/// forwarding the call.
		/// </summary>
		static void n_CloseService (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CloseService ();
		}
#pragma warning restore 0169

		[Register ("closeService", "()V", "GetCloseServiceHandler")]
		public abstract void CloseService ();

		/// <summary>
		/// Cached delegate for Java controlByBinary. Its shape (env, this, string handle, int,
		/// array handle) returning bool must match "(Ljava/lang/String;I[B)Z".
		/// </summary>
		static Delegate cb_controlByBinary_Ljava_lang_String_IarrayB;
#pragma warning disable 0169
		static Delegate GetControlByBinary_Ljava_lang_String_IarrayBHandler ()
		{
			if (cb_controlByBinary_Ljava_lang_String_IarrayB == null)
				cb_controlByBinary_Ljava_lang_String_IarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, bool>) n_ControlByBinary_Ljava_lang_String_IarrayB);
			return cb_controlByBinary_Ljava_lang_String_IarrayB;
		}

		static bool n_ControlByBinary_Ljava_lang_String_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte array into a new managed byte[], so the implementation
			// works on a copy and not on the Java array itself.
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.ControlByBinary (p0, p1, p2);
			// Copies the managed array back into the Java array after the call, so that changes
			// the implementation makes in place reach the Java caller. For example, if Java passes
			// {1,2,3} and the override sets p2[0] = 9, Java then sees {9,2,3}. When the argument
			// was null there is nothing to copy.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("controlByBinary", "(Ljava/lang/String;I[B)Z", "GetControlByBinary_Ljava_lang_String_IarrayBHandler")]
		public abstract bool ControlByBinary (string? p0, int p1, byte[]? p2);

		static Delegate cb_deleteGw_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDeleteGw_Ljava_lang_String_Handler ()
		{
			if (cb_deleteGw_Ljava_lang_String_ == null)
				cb_deleteGw_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteGw_Ljava_lang_String_);
			return cb_deleteGw_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts only the string argument and forwards it to DeleteGw.
		/// </summary>
		static void n_DeleteGw_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteGw (p0);
		}
#pragma warning restore 0169

		[Register ("deleteGw", "(Ljava/lang/String;)V", "GetDeleteGw_Ljava_lang_String_Handler")]
		public abstract void DeleteGw (string? p0);

		static Delegate cb_getGw_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetGw_Ljava_lang_String_Handler ()
		{
			if (cb_getGw_Ljava_lang_String_ == null)
				cb_getGw_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetGw_Ljava_lang_String_);
			return cb_getGw_Ljava_lang_String_;
		}

		static IntPtr n_GetGw_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the returned HgwBean in a new local reference for Java. A null result gives a
			// zero handle, which Java receives as null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetGw (p0));
			return __ret;
		}
#pragma warning restore 0169

		[Register ("getGw", "(Ljava/lang/String;)Lcom/tuya/smart/android/hardware/bean/HgwBean;", "GetGetGw_Ljava_lang_String_Handler")]
		public abstract global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean? GetGw (string? p0);

		static Delegate cb_queryGw;
#pragma warning disable 0169
		static Delegate GetQueryGwHandler ()
		{
			if (cb_queryGw == null)
				cb_queryGw = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_QueryGw);
			return cb_queryGw;
		}

		static IntPtr n_QueryGw (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the IList returned by the override into a java.util.List handle, since the
			// Java signature "()Ljava/util/List;" can only return a Java object.
			return JavaList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>.ToLocalJniHandle (__this.QueryGw ());
		}
#pragma warning restore 0169

		[Register ("queryGw", "()Ljava/util/List;", "GetQueryGwHandler")]
		public abstract global::System.Collections.Generic.IList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean>? QueryGw ();

		static Delegate cb_registerCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_;
#pragma warning disable 0169
		static Delegate GetRegisterCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_Handler ()
		{
			if (cb_registerCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_ == null)
				cb_registerCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_);
			return cb_registerCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_;
		}

		static void n_RegisterCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java callback object as the managed ITransferAidlInterface type, so the
			// override can call back into Java through it.
			global::Com.Tuya.Smart.Android.Hardware.ITransferAidlInterface? p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.ITransferAidlInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterCallback (p0);
		}
#pragma warning restore 0169

		[Register ("registerCallback", "(Lcom/tuya/smart/android/hardware/ITransferAidlInterface;)V", "GetRegisterCallback_Lcom_tuya_smart_android_hardware_ITransferAidlInterface_Handler")]
		public abstract void RegisterCallback (global::Com.Tuya.Smart.Android.Hardware.ITransferAidlInterface? p0);

		static Delegate cb_unRegisterCallback_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUnRegisterCallback_Ljava_lang_String_Handler ()
		{
			if (cb_unRegisterCallback_Ljava_lang_String_ == null)
				cb_unRegisterCallback_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnRegisterCallback_Ljava_lang_String_);
			return cb_unRegisterCallback_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the string argument and forwards it. The Java signature takes a string here,
		/// unlike registerCallback, which takes the callback object.
		/// </summary>
		static void n_UnRegisterCallback_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnRegisterCallback (p0);
		}
#pragma warning restore 0169

		[Register ("unRegisterCallback", "(Ljava/lang/String;)V", "GetUnRegisterCallback_Ljava_lang_String_Handler")]
		public abstract void UnRegisterCallback (string? p0);

		static Delegate cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Java asBinder calls arrive here and are forwarded to the virtual AsBinder. If that
		/// method is not overridden, it calls back into Java through _members.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/class[@abstract='true'][@name='Stub'][@static='true']/method[@abstract='true'][@name='asBinder' and count(parameter)=0]"
		[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder? AsBinder ()
		{
			try {
				// The Java method is abstract on Stub, so dispatch reaches whichever Java subclass
				// this instance is.
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null);
				// TransferLocalRef gives the returned local reference to the wrapper, which
				// releases it, so no explicit DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/class[@abstract='true'][@name='Stub'][@static='true']/method[@name='asInterface' and count(parameter)=1 and parameter[1][@type='android.os.IBinder']]"
		[Register ("asInterface", "(Landroid/os/IBinder;)Lcom/tuya/smart/android/hardware/ITransferServiceAidlInterface;", "")]
		public static unsafe global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface? AsInterface (global::Android.OS.IBinder? obj)
		{
			try {
				// One JNI argument slot on the stack, enough for the single IBinder parameter. A
				// null obj is sent as a zero handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/tuya/smart/android/hardware/ITransferServiceAidlInterface;", __args);
				// Wraps the Java result as the managed interface. GetObject returns null when the
				// handle is zero.
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.ITransferServiceAidlInterface> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, int, bool>) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Passes code and flags through as plain ints. The data and reply parcels are wrapped
		/// without taking ownership, because Java still owns them for the length of the call.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int code, IntPtr native_data, IntPtr native_reply, int flags)
		{
			global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.TransferServiceAidlInterfaceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Parcel? data = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_data, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel? reply = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_reply, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnTransact (code, data, reply, flags);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.hardware']/interface[@abstract='true'][@name='ITransferServiceAidlInterface']/class[@abstract='true'][@name='Stub'][@static='true']/method[@abstract='true'][@name='onTransact' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='android.os.Parcel'] and parameter[3][@type='android.os.Parcel'] and parameter[4][@type='int']]"
		[Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int code, global::Android.OS.Parcel? data, global::Android.OS.Parcel? reply, int flags)
		{
			try {
				// The four slots must follow the Java parameter order: int, Parcel, Parcel, int.
				// Putting them in a different order would make the JNI call pass the wrong values.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (code);
				__args [1] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				__args [2] = new JniArgumentValue (reply == null ? IntPtr.Zero : ((global::Java.Lang.Object) reply).Handle);
				__args [3] = new JniArgumentValue (flags);
				bool __result = _members.InstanceMethods.InvokeVirtualBooleanMethod ("onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", this, __args);
				return __result;
			} finally {
			}
		}
	}
}
