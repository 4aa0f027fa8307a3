/*
 * Exposes the Java class com/tuya/sdk/blelib/connect/request/BleRequest to C# as an abstract
 * managed type, and lets a managed subclass be called back from Java. Every managed member
 * forwards through JNI to the Java method or field named in its Register attribute, using one
 * static peer table, _members, to look up and cache the JNI IDs. Each overridable Java method also
 * has three helpers: a static n_ callback, a lazily built delegate cached in a cb_ field, and a
 * Get…Handler method that returns it. Java calls these so that a managed override runs. A Java
 * peer must exist before any member is used: the public constructor creates it, and the protected
 * one adopts an existing one. Process takes the dispatcher and is invoked non-virtually, while
 * ProcessRequest is the one member a managed subclass must supply.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Connect.Request
{
    /// <summary>
    /// Maps this type onto the existing Java class at that path. DoNotGenerateAcw stops a Java
    /// wrapper being emitted for this class itself, so the Java implementation keeps doing the
    /// work. Because it implements Android's Handler.ICallback and the listed library interfaces,
    /// an instance can be handed to Java code that expects any of them. Only a concrete managed
    /// subclass, which must override ProcessRequest, can be instantiated.
    /// </summary>
    [Register("com/tuya/sdk/blelib/connect/request/BleRequest", DoNotGenerateAcw = true)]
    public abstract class BleRequest : Java.Lang.Object, Android.OS.Handler.ICallback, IRuntimeChecker, IBleConnectWorker, Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener, IBleRequest
    {
        /// <summary>
        /// Holds managed copies of the Java GATT_RESP_* int constants, and each Register attribute
        /// names the Java field it mirrors. The values are distinct, 1 through 6, but are declared
        /// out of numeric order: read RSSI is 5 and disconnect is 6. Code that switches on them
        /// should therefore use the names. Since these are C# const fields, their values are
        /// compiled into each caller and never read from Java at run time.
        /// </summary>
        public static class InterfaceConsts
        {

            [Register("GATT_RESP_CHARACTER_READ")]
            public const int GattRespCharacterRead = 2;

            [Register("GATT_RESP_CHARACTER_WRITE")]
            public const int GattRespCharacterWrite = 3;

            [Register("GATT_RESP_DESCRIPTOR_WRITE")]
            public const int GattRespDescriptorWrite = 4;

            [Register("GATT_RESP_DISCONNECT")]
            public const int GattRespDisconnect = 6;

            [Register("GATT_RESP_READ_RSSI")]
            public const int GattRespReadRssi = 5;

            /// <summary>
            /// Service discovery carries the lowest value, 1, even though it is listed last; the
            /// declaration order here has no bearing on the numbers.
            /// </summary>
            [Register("GATT_RESP_SERVICE_DISCOVER")]
            public const int GattRespServiceDiscover = 1;

        }

        /// <summary>
        /// A protected const that mirrors the Java MSG_REQUEST_TIMEOUT field, so only subclasses
        /// can see it. Like the constants above, the value 32 is compiled into any subclass that
        /// uses it, and is not fetched from Java.
        /// </summary>
        [Register("MSG_REQUEST_TIMEOUT")]
        protected const int MsgRequestTimeout = 32;
        /// <summary>
        /// The Java side reaches a managed override of this abstract method through
        /// GetProcessRequestHandler and n_ProcessRequest. The Java base class can therefore call
        /// processRequest without knowing the managed type. A managed subclass that leaves it out
        /// will not compile.
        /// </summary>
        [Register("processRequest", "()V", "GetProcessRequestHandler")]
        public abstract void ProcessRequest();

        /// <summary>
        /// Reads and writes the Java instance field mAddress directly by JNI field access, not
        /// through getAddress or setAddress. An override of Address therefore has no effect on what
        /// this property sees or stores. The field key passes the name and the JNI type descriptor
        /// joined by a dot, which must match the Java declaration exactly.
        /// </summary>
        [Register("mAddress")]
        protected string MAddress
        {
            get
            {
                // GetObjectValue returns a new local reference to the stored string. With
                // TransferLocalRef, GetString takes ownership and frees that reference after
                // copying the characters into a managed string.
                return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("mAddress.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // NewString creates the Java string as a local reference, and a null value gives a
                // zero handle, which stores Java null. The finally deletes the local reference
                // once the field holds the object, so repeated sets do not pile up entries in the
                // JNI local-reference table.
                var native_value = JNIEnv.NewString(value);
                try
                {
                    _members.InstanceFields.SetValue("mAddress.Ljava/lang/String;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Accesses mDispatcher directly, bypassing any Java accessor. The getter passes the
        /// returned handle to GetObject, which either returns the managed peer already bound to
        /// that Java object or wraps it as IBleConnectDispatcher; a null field gives null.
        /// </summary>
        [Register("mDispatcher")]
        protected IBleConnectDispatcher MDispatcher
        {
            get
            {
                return global::Java.Lang.Object.GetObject<IBleConnectDispatcher>(_members.InstanceFields.GetObjectValue("mDispatcher.Lcom/tuya/sdk/blelib/connect/IBleConnectDispatcher;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // ToLocalJniHandle makes a fresh local reference for the value, or zero for null.
                // The finally deletes that reference after the store, whether or not SetValue
                // throws.
                var native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("mDispatcher.Lcom/tuya/sdk/blelib/connect/IBleConnectDispatcher;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Reads and writes the Bundle field mExtra without calling getExtra. If a subclass
        /// overrides getExtra, the Extra property and this field accessor can return different
        /// bundles.
        /// </summary>
        [Register("mExtra")]
        protected global::Android.OS.Bundle MExtra
        {
            get
            {
                // GetObject takes ownership of the returned local reference and gives back a
                // managed Android.OS.Bundle, so the caller has nothing to release.
                return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle>(_members.InstanceFields.GetObjectValue("mExtra.Landroid/os/Bundle;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                var native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("mExtra.Landroid/os/Bundle;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Accesses the Handler field mHandler. It follows the same local-reference pattern as the
        /// other object fields: the getter transfers ownership to the wrapper, and the setter
        /// deletes its temporary reference in finally.
        /// </summary>
        [Register("mHandler")]
        protected global::Android.OS.Handler MHandler
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Android.OS.Handler>(_members.InstanceFields.GetObjectValue("mHandler.Landroid/os/Handler;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                var native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("mHandler.Landroid/os/Handler;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// mRequestTimeout is a Java boolean, shown by the Z descriptor. No JNI reference is
        /// created on either path, so the finally block in the setter has nothing to release and
        /// stays empty.
        /// </summary>
        [Register("mRequestTimeout")]
        protected bool MRequestTimeout
        {
            get
            {
                var __ret = _members.InstanceFields.GetBooleanValue("mRequestTimeout.Z", this);
                return __ret;
            }
            set
            {
                try
                {
                    _members.InstanceFields.SetValue("mRequestTimeout.Z", this, value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// The managed type is the interface IBleGeneralResponse, but the field descriptor names
        /// the Java class BleGeneralResponse. The descriptor must keep the Java class name, or the
        /// JNI field lookup fails at run time.
        /// </summary>
        [Register("mResponse")]
        protected Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse MResponse
        {
            get
            {
                return global::Java.Lang.Object.GetObject<Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse>(_members.InstanceFields.GetObjectValue("mResponse.Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                var native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("mResponse.Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// A second Handler field, separate from mHandler. Its accessors differ from the MHandler
        /// ones only in the field key, so it is easy to touch the wrong handler by picking the
        /// wrong property.
        /// </summary>
        [Register("mResponseHandler")]
        protected global::Android.OS.Handler MResponseHandler
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Android.OS.Handler>(_members.InstanceFields.GetObjectValue("mResponseHandler.Landroid/os/Handler;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                var native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("mResponseHandler.Landroid/os/Handler;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Assigns mWorker straight into the field. Any logic inside the Java setWorker method is
        /// skipped when code uses this property instead of SetWorker.
        /// </summary>
        [Register("mWorker")]
        protected IBleConnectWorker MWorker
        {
            get
            {
                return global::Java.Lang.Object.GetObject<IBleConnectWorker>(_members.InstanceFields.GetObjectValue("mWorker.Lcom/tuya/sdk/blelib/connect/IBleConnectWorker;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                var native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("mWorker.Lcom/tuya/sdk/blelib/connect/IBleConnectWorker;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// The JNI class handle for the Java BleRequest class, taken from the shared peer table.
        /// The new modifier hides the inherited member of the same name, so lookups made through
        /// this type use this class.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the interop runtime the member table for this level of the hierarchy. Every field
        /// access and method call in the class goes through this same static instance.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// The Java.Lang.Object base uses ThresholdClass and ThresholdType to tell which Java class
        /// and which managed type this binding level stands for.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps an existing Java object. It adopts the handle according to
        /// transfer and creates no new Java instance, so the public constructor's setup does not
        /// run.
        /// </summary>
        protected BleRequest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates the Java peer by calling the Java constructor that takes a BleGeneralResponse;
        /// the JNI signature string picks that overload. The actual runtime type is passed to
        /// StartCreateInstance, so a managed subclass is built through its own Java type and Java
        /// calls can reach its overrides.
        /// </summary>
        [Register(".ctor", "(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V", "")]
        public unsafe BleRequest(Com.Tuya.Sdk.Blelib.Connect.Response.IBleGeneralResponse response) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/tuya/sdk/blelib/connect/response/BleGeneralResponse;)V";

            // A non-zero handle means the Java object already exists, which is the case when Java
            // created it and the runtime is now building the managed peer. Creating another here
            // would leave a second, orphaned Java object.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null response becomes a Java null argument. Otherwise the response's existing
                // handle is passed as is, with no new reference to clean up afterwards.
                __args[0] = new JniArgumentValue(response == null ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                // SetHandle takes ownership of the local reference from StartCreateInstance and
                // binds this managed object to it. FinishCreateInstance then receives the same
                // signature and arguments to complete creation. The three calls must stay in this
                // order.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for the getAddress callback. It stays null until the runtime first
        /// asks for the handler.
        /// </summary>
        static Delegate cb_getAddress;
#pragma warning disable 0169
        /// <summary>
        /// The runtime finds this method by the name given in the Address getter's Register
        /// attribute, and calls it when it registers native methods for a managed subclass. The
        /// delegate is created once and the cached copy is returned on later calls.
        /// </summary>
        static Delegate GetGetAddressHandler()
        {
            if (cb_getAddress == null)
                cb_getAddress = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetAddress);
            return cb_getAddress;
        }

        /// <summary>
        /// Java invokes this when getAddress is called on a managed subclass. DoNotTransfer is used
        /// because the this-reference belongs to the JNI call frame. The method reads the virtual
        /// Address property, so an override runs, and returns a new Java string as the method
        /// result.
        /// </summary>
        static IntPtr n_GetAddress(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Address);
        }
#pragma warning restore 0169

        static Delegate cb_setAddress_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate that the setAddress registration names, building it on first
        /// use.
        /// </summary>
        static Delegate GetSetAddress_Ljava_lang_String_Handler()
        {
            if (cb_setAddress_Ljava_lang_String_ == null)
                cb_setAddress_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetAddress_Ljava_lang_String_);
            return cb_setAddress_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the incoming Java string without taking ownership, since the caller's frame
        /// still owns it. It then assigns through the virtual setter so that a managed override
        /// receives the value.
        /// </summary>
        static void n_SetAddress_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_address)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string address = JNIEnv.GetString(native_address, JniHandleOwnership.DoNotTransfer);
            __this.Address = address;
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls getAddress and setAddress virtually on the Java object, so any override on either
        /// side applies. This is unlike MAddress, which touches the field directly.
        /// </summary>
        public virtual unsafe string Address
        {
            [Register("getAddress", "()Ljava/lang/String;", "GetGetAddressHandler")]
            get
            {
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getAddress.()Ljava/lang/String;", this, null);
                    // The getter transfers the returned local reference to GetString, which frees
                    // it after copying; a null Java result comes back as null.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setAddress", "(Ljava/lang/String;)V", "GetSetAddress_Ljava_lang_String_Handler")]
            set
            {
                // The setter's argument string is a local reference that the finally always
                // deletes, even if the Java setter throws. A null value reaches Java as null.
                IntPtr native_address = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_address);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setAddress.(Ljava/lang/String;)V", this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_address);
                }
            }
        }

        /// <summary>
        /// Caches the delegate for the getCurrentStatus callback, created the first time
        /// GetGetCurrentStatusHandler runs.
        /// </summary>
        static Delegate cb_getCurrentStatus;
#pragma warning disable 0169
        static Delegate GetGetCurrentStatusHandler()
        {
            if (cb_getCurrentStatus == null)
                cb_getCurrentStatus = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetCurrentStatus);
            return cb_getCurrentStatus;
        }

        /// <summary>
        /// Lets Java read the status from a managed override. The int value crosses JNI directly,
        /// so there is no reference to convert or free.
        /// </summary>
        static int n_GetCurrentStatus(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CurrentStatus;
        }
#pragma warning restore 0169

        /// <summary>
        /// A read-only int obtained by calling getCurrentStatus virtually. InvokeVirtualInt32Method
        /// returns the primitive, which is why the finally is empty.
        /// </summary>
        public virtual unsafe int CurrentStatus
        {
            [Register("getCurrentStatus", "()I", "GetGetCurrentStatusHandler")]
            get
            {
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method("getCurrentStatus.()I", this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Caches the delegate for the getExtra callback.
        /// </summary>
        static Delegate cb_getExtra;
#pragma warning disable 0169
        static Delegate GetGetExtraHandler()
        {
            if (cb_getExtra == null)
                cb_getExtra = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetExtra);
            return cb_getExtra;
        }

        /// <summary>
        /// Returns the managed Extra value to Java. ToLocalJniHandle creates a local reference for
        /// the Bundle, or zero for null, and Java receives it as the method result.
        /// </summary>
        static IntPtr n_GetExtra(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Extra);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls getExtra virtually, unlike MExtra, which reads the field. The local reference in
        /// the result is handed to GetObject, which takes ownership and returns the Bundle wrapper.
        /// </summary>
        public virtual unsafe global::Android.OS.Bundle Extra
        {
            [Register("getExtra", "()Landroid/os/Bundle;", "GetGetExtraHandler")]
            get
            {
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getExtra.()Landroid/os/Bundle;", this, null);
                    return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Caches the delegate for the getGattProfile callback.
        /// </summary>
        static Delegate cb_getGattProfile;
#pragma warning disable 0169
        static Delegate GetGetGattProfileHandler()
        {
            if (cb_getGattProfile == null)
                cb_getGattProfile = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetGattProfile);
            return cb_getGattProfile;
        }

        /// <summary>
        /// Hands the managed GattProfile result back to Java as a new local reference, or zero when
        /// the override returns null.
        /// </summary>
        static IntPtr n_GetGattProfile(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.GattProfile);
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only access to the Java getGattProfile method. The result is wrapped as
        /// BleGattProfile, and GetObject takes over the returned local reference.
        /// </summary>
        public virtual unsafe global::Com.Tuya.Sdk.Blelib.Model.BleGattProfile GattProfile
        {
            [Register("getGattProfile", "()Lcom/tuya/sdk/blelib/model/BleGattProfile;", "GetGetGattProfileHandler")]
            get
            {
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getGattProfile.()Lcom/tuya/sdk/blelib/model/BleGattProfile;", this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Model.BleGattProfile>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Caches the delegate for the protected getStatusText callback.
        /// </summary>
        static Delegate cb_getStatusText;
#pragma warning disable 0169
        static Delegate GetGetStatusTextHandler()
        {
            if (cb_getStatusText == null)
                cb_getStatusText = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetStatusText);
            return cb_getStatusText;
        }

        /// <summary>
        /// Turns the managed StatusText into a new Java string returned to the Java caller; a null
        /// managed string becomes Java null.
        /// </summary>
        static IntPtr n_GetStatusText(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.StatusText);
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected, so only subclasses can read or override it. The Java getStatusText is invoked
        /// virtually and its string result is copied into managed memory.
        /// </summary>
        protected virtual unsafe string StatusText
        {
            [Register("getStatusText", "()Ljava/lang/String;", "GetGetStatusTextHandler")]
            get
            {
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getStatusText.()Ljava/lang/String;", this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Caches the delegate for the getTimeoutInMillis callback.
        /// </summary>
        static Delegate cb_getTimeoutInMillis;
#pragma warning disable 0169
        static Delegate GetGetTimeoutInMillisHandler()
        {
            if (cb_getTimeoutInMillis == null)
                cb_getTimeoutInMillis = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetTimeoutInMillis);
            return cb_getTimeoutInMillis;
        }

        /// <summary>
        /// Returns the managed TimeoutInMillis to Java. The long crosses JNI as a primitive, so
        /// nothing needs converting or freeing.
        /// </summary>
        static long n_GetTimeoutInMillis(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TimeoutInMillis;
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected, read-only and called virtually, so a subclass can change the duration by
        /// overriding it on either the managed or the Java side. The J descriptor means a 64-bit
        /// value.
        /// </summary>
        protected virtual unsafe long TimeoutInMillis
        {
            [Register("getTimeoutInMillis", "()J", "GetGetTimeoutInMillisHandler")]
            get
            {
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method("getTimeoutInMillis.()J", this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Caches the delegate for the cancel callback.
        /// </summary>
        static Delegate cb_cancel;
#pragma warning disable 0169
        static Delegate GetCancelHandler()
        {
            if (cb_cancel == null)
                cb_cancel = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Cancel);
            return cb_cancel;
        }

        /// <summary>
        /// Lets a Java caller of cancel reach a managed override; the method takes no arguments
        /// beyond the target object.
        /// </summary>
        static void n_Cancel(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Cancel();
        }
#pragma warning restore 0169

        /// <summary>
        /// Invokes Java cancel virtually. It has no arguments, which is why null is passed in place
        /// of an argument array.
        /// </summary>
        [Register("cancel", "()V", "GetCancelHandler")]
        public virtual unsafe void Cancel()
        {
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod("cancel.()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for the checkRuntime callback, part of the IRuntimeChecker
        /// implementation.
        /// </summary>
        static Delegate cb_checkRuntime;
#pragma warning disable 0169
        static Delegate GetCheckRuntimeHandler()
        {
            if (cb_checkRuntime == null)
                cb_checkRuntime = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_CheckRuntime);
            return cb_checkRuntime;
        }

        /// <summary>
        /// Routes a Java call of checkRuntime to the managed CheckRuntime, so an override replaces
        /// the Java behavior for Java callers too.
        /// </summary>
        static void n_CheckRuntime(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CheckRuntime();
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to Java checkRuntime with no arguments; nothing is allocated, so the finally is
        /// empty.
        /// </summary>
        [Register("checkRuntime", "()V", "GetCheckRuntimeHandler")]
        public virtual unsafe void CheckRuntime()
        {
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod("checkRuntime.()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for clearGattResponseListener.
        /// </summary>
        static Delegate cb_clearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_;
#pragma warning disable 0169
        static Delegate GetClearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_Handler()
        {
            if (cb_clearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ == null)
                cb_clearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ClearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_);
            return cb_clearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_;
        }

        /// <summary>
        /// Wraps the listener from Java without taking ownership, then calls the virtual managed
        /// method. A null listener from Java arrives as null.
        /// </summary>
        static void n_ClearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            __this.ClearGattResponseListener(listener);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the listener's existing handle, or zero for null, to the Java method. No new
        /// reference is created, so nothing is freed afterwards.
        /// </summary>
        [Register("clearGattResponseListener", "(Lcom/tuya/sdk/blelib/connect/listener/GattResponseListener;)V", "GetClearGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_Handler")]
        public virtual unsafe void ClearGattResponseListener(global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener listener)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("clearGattResponseListener.(Lcom/tuya/sdk/blelib/connect/listener/GattResponseListener;)V", this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for closeGatt.
        /// </summary>
        static Delegate cb_closeGatt;
#pragma warning disable 0169
        static Delegate GetCloseGattHandler()
        {
            if (cb_closeGatt == null)
                cb_closeGatt = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_CloseGatt);
            return cb_closeGatt;
        }

        /// <summary>
        /// Lets Java reach a managed override of CloseGatt.
        /// </summary>
        static void n_CloseGatt(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CloseGatt();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java closeGatt virtually with no arguments.
        /// </summary>
        [Register("closeGatt", "()V", "GetCloseGattHandler")]
        public virtual unsafe void CloseGatt()
        {
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod("closeGatt.()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for disconnect.
        /// </summary>
        static Delegate cb_disconnect;
#pragma warning disable 0169
        static Delegate GetDisconnectHandler()
        {
            if (cb_disconnect == null)
                cb_disconnect = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Disconnect);
            return cb_disconnect;
        }

        /// <summary>
        /// Routes Java's disconnect call to the managed Disconnect, so an override runs for Java
        /// callers.
        /// </summary>
        static void n_Disconnect(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Disconnect();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java disconnect virtually with no arguments; it returns nothing, so callers learn
        /// nothing about the outcome from this call.
        /// </summary>
        [Register("disconnect", "()V", "GetDisconnectHandler")]
        public virtual unsafe void Disconnect()
        {
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod("disconnect.()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for discoverService.
        /// </summary>
        static Delegate cb_discoverService;
#pragma warning disable 0169
        static Delegate GetDiscoverServiceHandler()
        {
            if (cb_discoverService == null)
                cb_discoverService = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_DiscoverService);
            return cb_discoverService;
        }

        /// <summary>
        /// Returns the managed DiscoverService result to Java as a JNI boolean.
        /// </summary>
        static bool n_DiscoverService(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DiscoverService();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java discoverService and passes back its boolean unchanged; the binding adds no
        /// meaning of its own to true or false.
        /// </summary>
        [Register("discoverService", "()Z", "GetDiscoverServiceHandler")]
        public virtual unsafe bool DiscoverService()
        {
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("discoverService.()Z", this, null);
                return __rm;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for getIntExtra.
        /// </summary>
        static Delegate cb_getIntExtra_Ljava_lang_String_I;
#pragma warning disable 0169
        static Delegate GetGetIntExtra_Ljava_lang_String_IHandler()
        {
            if (cb_getIntExtra_Ljava_lang_String_I == null)
                cb_getIntExtra_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, int, int>)n_GetIntExtra_Ljava_lang_String_I);
            return cb_getIntExtra_Ljava_lang_String_I;
        }

        /// <summary>
        /// Copies the Java key into a managed string without taking ownership of the reference,
        /// then passes it and the default through to the managed GetIntExtra.
        /// </summary>
        static int n_GetIntExtra_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_key, int defaultValue)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
            int __ret = __this.GetIntExtra(key, defaultValue);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// The key is converted to a Java string, with null becoming Java null, and the default is
        /// passed through as a primitive. What is returned when the key is absent is decided
        /// entirely by the Java method.
        /// </summary>
        [Register("getIntExtra", "(Ljava/lang/String;I)I", "GetGetIntExtra_Ljava_lang_String_IHandler")]
        public virtual unsafe int GetIntExtra(string key, int defaultValue)
        {
            // This local reference is deleted in the finally, so a lookup inside a loop does not
            // leak JNI references.
            IntPtr native_key = JNIEnv.NewString(key);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_key);
                __args[1] = new JniArgumentValue(defaultValue);
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method("getIntExtra.(Ljava/lang/String;I)I", this, __args);
                return __rm;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_key);
            }
        }

        /// <summary>
        /// Caches the delegate for handleMessage, the Android Handler.ICallback method.
        /// </summary>
        static Delegate cb_handleMessage_Landroid_os_Message_;
#pragma warning disable 0169
        static Delegate GetHandleMessage_Landroid_os_Message_Handler()
        {
            if (cb_handleMessage_Landroid_os_Message_ == null)
                cb_handleMessage_Landroid_os_Message_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_HandleMessage_Landroid_os_Message_);
            return cb_handleMessage_Landroid_os_Message_;
        }

        /// <summary>
        /// Wraps the Message without taking ownership, since Android's Handler still owns it, and
        /// returns the managed result to the Handler.
        /// </summary>
        static bool n_HandleMessage_Landroid_os_Message_(IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Message msg = global::Java.Lang.Object.GetObject<global::Android.OS.Message>(native_msg, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.HandleMessage(msg);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Implements Handler.Callback by calling the Java handleMessage virtually. Under Android's
        /// contract, returning true tells the Handler the message is consumed and its own
        /// handleMessage is skipped.
        /// </summary>
        [Register("handleMessage", "(Landroid/os/Message;)Z", "GetHandleMessage_Landroid_os_Message_Handler")]
        public virtual unsafe bool HandleMessage(global::Android.OS.Message msg)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(msg == null ? IntPtr.Zero : ((global::Java.Lang.Object)msg).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("handleMessage.(Landroid/os/Message;)Z", this, __args);
                return __rm;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for the protected log callback.
        /// </summary>
        static Delegate cb_log_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetLog_Ljava_lang_String_Handler()
        {
            if (cb_log_Ljava_lang_String_ == null)
                cb_log_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_Log_Ljava_lang_String_);
            return cb_log_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java message to a managed string and calls the managed Log, so a subclass
        /// can take over logging that the Java code requests.
        /// </summary>
        static void n_Log_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string msg = JNIEnv.GetString(native_msg, JniHandleOwnership.DoNotTransfer);
            __this.Log(msg);
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected; it sends the message to the Java log method. The temporary Java string is
        /// freed in finally, even if logging throws.
        /// </summary>
        [Register("log", "(Ljava/lang/String;)V", "GetLog_Ljava_lang_String_Handler")]
        protected virtual unsafe void Log(string msg)
        {
            IntPtr native_msg = JNIEnv.NewString(msg);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_msg);
                _members.InstanceMethods.InvokeVirtualVoidMethod("log.(Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_msg);
            }
        }

        /// <summary>
        /// Caches the delegate for onConnectStatusChanged.
        /// </summary>
        static Delegate cb_onConnectStatusChanged_Z;
#pragma warning disable 0169
        static Delegate GetOnConnectStatusChanged_ZHandler()
        {
            if (cb_onConnectStatusChanged_Z == null)
                cb_onConnectStatusChanged_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_OnConnectStatusChanged_Z);
            return cb_onConnectStatusChanged_Z;
        }

        /// <summary>
        /// Passes Java's boolean status flag straight to the managed override; booleans need no
        /// conversion across JNI.
        /// </summary>
        static void n_OnConnectStatusChanged_Z(IntPtr jnienv, IntPtr native__this, bool connectedOrDisconnected)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnConnectStatusChanged(connectedOrDisconnected);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards the connection status flag to Java onConnectStatusChanged as one primitive
        /// argument.
        /// </summary>
        [Register("onConnectStatusChanged", "(Z)V", "GetOnConnectStatusChanged_ZHandler")]
        public virtual unsafe void OnConnectStatusChanged(bool connectedOrDisconnected)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(connectedOrDisconnected);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onConnectStatusChanged.(Z)V", this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for the protected onRequestCompleted callback.
        /// </summary>
        static Delegate cb_onRequestCompleted_I;
#pragma warning disable 0169
        static Delegate GetOnRequestCompleted_IHandler()
        {
            if (cb_onRequestCompleted_I == null)
                cb_onRequestCompleted_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_OnRequestCompleted_I);
            return cb_onRequestCompleted_I;
        }

        /// <summary>
        /// Routes Java's completion call, with its int code, to the managed OnRequestCompleted.
        /// </summary>
        static void n_OnRequestCompleted_I(IntPtr jnienv, IntPtr native__this, int code)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnRequestCompleted(code);
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected; it passes the result code to Java onRequestCompleted. The codes' meanings
        /// come from the Java side, not from this class.
        /// </summary>
        [Register("onRequestCompleted", "(I)V", "GetOnRequestCompleted_IHandler")]
        protected virtual unsafe void OnRequestCompleted(int code)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(code);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onRequestCompleted.(I)V", this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for onResponse.
        /// </summary>
        static Delegate cb_onResponse_I;
#pragma warning disable 0169
        static Delegate GetOnResponse_IHandler()
        {
            if (cb_onResponse_I == null)
                cb_onResponse_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_OnResponse_I);
            return cb_onResponse_I;
        }

        /// <summary>
        /// Passes the int code from Java to the managed OnResponse so an override can react to it.
        /// </summary>
        static void n_OnResponse_I(IntPtr jnienv, IntPtr native__this, int code)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnResponse(code);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards the code to Java onResponse. The GATT_RESP_* values in InterfaceConsts are ints
        /// of the same type, but which codes arrive here is set by the Java caller.
        /// </summary>
        [Register("onResponse", "(I)V", "GetOnResponse_IHandler")]
        public virtual unsafe void OnResponse(int code)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(code);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onResponse.(I)V", this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for openGatt.
        /// </summary>
        static Delegate cb_openGatt;
#pragma warning disable 0169
        static Delegate GetOpenGattHandler()
        {
            if (cb_openGatt == null)
                cb_openGatt = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_OpenGatt);
            return cb_openGatt;
        }

        /// <summary>
        /// Returns the managed OpenGatt result to Java.
        /// </summary>
        static bool n_OpenGatt(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.OpenGatt();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java openGatt virtually and returns its boolean as is.
        /// </summary>
        [Register("openGatt", "()Z", "GetOpenGattHandler")]
        public virtual unsafe bool OpenGatt()
        {
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("openGatt.()Z", this, null);
                return __rm;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Not virtual and registered with an empty connector, so there is no callback and managed
        /// code cannot override it. InvokeNonvirtualVoidMethod runs the Java BleRequest.process
        /// implementation even when the object is a subclass that declares its own process. A null
        /// dispatcher reaches Java as null.
        /// </summary>
        [Register("process", "(Lcom/tuya/sdk/blelib/connect/IBleConnectDispatcher;)V", "")]
        public unsafe void Process(global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectDispatcher dispatcher)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(dispatcher == null ? IntPtr.Zero : ((global::Java.Lang.Object)dispatcher).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("process.(Lcom/tuya/sdk/blelib/connect/IBleConnectDispatcher;)V", this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for processRequest, the abstract method each managed subclass must
        /// implement.
        /// </summary>
        static Delegate cb_processRequest;
#pragma warning disable 0169
        static Delegate GetProcessRequestHandler()
        {
            if (cb_processRequest == null)
                cb_processRequest = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_ProcessRequest);
            return cb_processRequest;
        }

        /// <summary>
        /// The only route by which Java reaches ProcessRequest, since the managed declaration is
        /// abstract and has no forwarding body of its own.
        /// </summary>
        static void n_ProcessRequest(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ProcessRequest();
        }
#pragma warning restore 0169

        /// <summary>
        /// Caches the delegate for putByteArray.
        /// </summary>
        static Delegate cb_putByteArray_Ljava_lang_String_arrayB;
#pragma warning disable 0169
        static Delegate GetPutByteArray_Ljava_lang_String_arrayBHandler()
        {
            if (cb_putByteArray_Ljava_lang_String_arrayB == null)
                cb_putByteArray_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_PutByteArray_Ljava_lang_String_arrayB);
            return cb_putByteArray_Ljava_lang_String_arrayB;
        }

        /// <summary>
        /// GetArray copies the Java byte array into a new managed array. After the override runs,
        /// the managed contents are copied back into the Java array, so the Java caller sees any
        /// changes made in place. A null array skips the copy-back.
        /// </summary>
        static void n_PutByteArray_Ljava_lang_String_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_bytes)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
            byte[] bytes = (byte[])JNIEnv.GetArray(native_bytes, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.PutByteArray(key, bytes);
            if (bytes != null)
                JNIEnv.CopyArray(bytes, native_bytes);
        }
#pragma warning restore 0169

        /// <summary>
        /// Stores a byte array under a key through Java putByteArray. NewArray copies the managed
        /// bytes into a new Java array, and a null array passes a zero handle, which Java sees as
        /// null.
        /// </summary>
        [Register("putByteArray", "(Ljava/lang/String;[B)V", "GetPutByteArray_Ljava_lang_String_arrayBHandler")]
        public virtual unsafe void PutByteArray(string key, byte[] bytes)
        {
            IntPtr native_key = JNIEnv.NewString(key);
            IntPtr native_bytes = JNIEnv.NewArray(bytes);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_key);
                __args[1] = new JniArgumentValue(native_bytes);
                _members.InstanceMethods.InvokeVirtualVoidMethod("putByteArray.(Ljava/lang/String;[B)V", this, __args);
            }
            finally
            {
                // The key reference is always freed. The array is copied back and freed only when
                // bytes is non-null, because a null array produced no Java object. For example, if
                // Java changes element 0 of a two-byte array, bytes[0] shows that change when the
                // call returns.
                JNIEnv.DeleteLocalRef(native_key);
                if (bytes != null)
                {
                    JNIEnv.CopyArray(native_bytes, bytes);
                    JNIEnv.DeleteLocalRef(native_bytes);
                }
            }
        }

        /// <summary>
        /// Caches the delegate for putIntExtra.
        /// </summary>
        static Delegate cb_putIntExtra_Ljava_lang_String_I;
#pragma warning disable 0169
        static Delegate GetPutIntExtra_Ljava_lang_String_IHandler()
        {
            if (cb_putIntExtra_Ljava_lang_String_I == null)
                cb_putIntExtra_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>)n_PutIntExtra_Ljava_lang_String_I);
            return cb_putIntExtra_Ljava_lang_String_I;
        }

        /// <summary>
        /// Converts the key without taking ownership and forwards the key and the int to the
        /// managed PutIntExtra.
        /// </summary>
        static void n_PutIntExtra_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_key, int value)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
            __this.PutIntExtra(key, value);
        }
#pragma warning restore 0169

        /// <summary>
        /// Stores an int under a key through Java putIntExtra. The key string is the only reference
        /// created, and it is freed in finally.
        /// </summary>
        [Register("putIntExtra", "(Ljava/lang/String;I)V", "GetPutIntExtra_Ljava_lang_String_IHandler")]
        public virtual unsafe void PutIntExtra(string key, int value)
        {
            IntPtr native_key = JNIEnv.NewString(key);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_key);
                __args[1] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("putIntExtra.(Ljava/lang/String;I)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_key);
            }
        }

        /// <summary>
        /// Caches the delegate for putParcelable.
        /// </summary>
        static Delegate cb_putParcelable_Ljava_lang_String_Landroid_os_Parcelable_;
#pragma warning disable 0169
        static Delegate GetPutParcelable_Ljava_lang_String_Landroid_os_Parcelable_Handler()
        {
            if (cb_putParcelable_Ljava_lang_String_Landroid_os_Parcelable_ == null)
                cb_putParcelable_Ljava_lang_String_Landroid_os_Parcelable_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_PutParcelable_Ljava_lang_String_Landroid_os_Parcelable_);
            return cb_putParcelable_Ljava_lang_String_Landroid_os_Parcelable_;
        }

        /// <summary>
        /// Wraps both the key and the Parcelable from Java without taking ownership, then calls the
        /// managed PutParcelable.
        /// </summary>
        static void n_PutParcelable_Ljava_lang_String_Landroid_os_Parcelable_(IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native__object)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.IParcelable object_ = global::Java.Lang.Object.GetObject<global::Android.OS.IParcelable>(native__object, JniHandleOwnership.DoNotTransfer);
            __this.PutParcelable(key, object_);
        }
#pragma warning restore 0169

        /// <summary>
        /// The Parcelable's existing handle is passed, or zero for null, so only the key needs
        /// cleanup.
        /// </summary>
        [Register("putParcelable", "(Ljava/lang/String;Landroid/os/Parcelable;)V", "GetPutParcelable_Ljava_lang_String_Landroid_os_Parcelable_Handler")]
        public virtual unsafe void PutParcelable(string key, global::Android.OS.IParcelable @object)
        {
            IntPtr native_key = JNIEnv.NewString(key);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_key);
                __args[1] = new JniArgumentValue(@object == null ? IntPtr.Zero : ((global::Java.Lang.Object)@object).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("putParcelable.(Ljava/lang/String;Landroid/os/Parcelable;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_key);
            }
        }

        /// <summary>
        /// Caches the delegate for readCharacteristic.
        /// </summary>
        static Delegate cb_readCharacteristic_Ljava_util_UUID_Ljava_util_UUID_;
#pragma warning disable 0169
        static Delegate GetReadCharacteristic_Ljava_util_UUID_Ljava_util_UUID_Handler()
        {
            if (cb_readCharacteristic_Ljava_util_UUID_Ljava_util_UUID_ == null)
                cb_readCharacteristic_Ljava_util_UUID_Ljava_util_UUID_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>)n_ReadCharacteristic_Ljava_util_UUID_Ljava_util_UUID_);
            return cb_readCharacteristic_Ljava_util_UUID_Ljava_util_UUID_;
        }

        /// <summary>
        /// Wraps the two Java UUID arguments as managed Java.Util.UUID objects, which point at the
        /// same Java objects, and returns the managed result to Java.
        /// </summary>
        static bool n_ReadCharacteristic_Ljava_util_UUID_Ljava_util_UUID_(IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_characteristic)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID characteristic = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_characteristic, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.ReadCharacteristic(service, characteristic);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java readCharacteristic with service and characteristic UUIDs and returns its
        /// boolean. Any read result is not returned here; this method gives back only that boolean.
        /// </summary>
        [Register("readCharacteristic", "(Ljava/util/UUID;Ljava/util/UUID;)Z", "GetReadCharacteristic_Ljava_util_UUID_Ljava_util_UUID_Handler")]
        public virtual unsafe bool ReadCharacteristic(global::Java.Util.UUID service, global::Java.Util.UUID characteristic)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(service == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
                __args[1] = new JniArgumentValue(characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object)characteristic).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("readCharacteristic.(Ljava/util/UUID;Ljava/util/UUID;)Z", this, __args);
                return __rm;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for readDescriptor.
        /// </summary>
        static Delegate cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_;
#pragma warning disable 0169
        static Delegate GetReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Handler()
        {
            if (cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_ == null)
                cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>)n_ReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_);
            return cb_readDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_;
        }

        /// <summary>
        /// Wraps the three UUID arguments without taking ownership and forwards them in the same
        /// order: service, characteristic, descriptor.
        /// </summary>
        static bool n_ReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_(IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_characteristic, IntPtr native_descriptor)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID characteristic = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_characteristic, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID descriptor = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_descriptor, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.ReadDescriptor(service, characteristic, descriptor);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// The three UUIDs must be passed in the same order as the JNI signature. Null ones reach
        /// Java as null.
        /// </summary>
        [Register("readDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;)Z", "GetReadDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Handler")]
        public virtual unsafe bool ReadDescriptor(global::Java.Util.UUID service, global::Java.Util.UUID characteristic, global::Java.Util.UUID descriptor)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(service == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
                __args[1] = new JniArgumentValue(characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object)characteristic).Handle);
                __args[2] = new JniArgumentValue(descriptor == null ? IntPtr.Zero : ((global::Java.Lang.Object)descriptor).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("readDescriptor.(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;)Z", this, __args);
                return __rm;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for readRemoteRssi.
        /// </summary>
        static Delegate cb_readRemoteRssi;
#pragma warning disable 0169
        static Delegate GetReadRemoteRssiHandler()
        {
            if (cb_readRemoteRssi == null)
                cb_readRemoteRssi = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_ReadRemoteRssi);
            return cb_readRemoteRssi;
        }

        /// <summary>
        /// Returns the managed ReadRemoteRssi result to Java.
        /// </summary>
        static bool n_ReadRemoteRssi(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ReadRemoteRssi();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java readRemoteRssi and returns only its boolean; no RSSI value comes back through
        /// this call.
        /// </summary>
        [Register("readRemoteRssi", "()Z", "GetReadRemoteRssiHandler")]
        public virtual unsafe bool ReadRemoteRssi()
        {
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("readRemoteRssi.()Z", this, null);
                return __rm;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for refreshDeviceCache.
        /// </summary>
        static Delegate cb_refreshDeviceCache;
#pragma warning disable 0169
        static Delegate GetRefreshDeviceCacheHandler()
        {
            if (cb_refreshDeviceCache == null)
                cb_refreshDeviceCache = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_RefreshDeviceCache);
            return cb_refreshDeviceCache;
        }

        /// <summary>
        /// Lets Java reach a managed override of RefreshDeviceCache.
        /// </summary>
        static bool n_RefreshDeviceCache(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.RefreshDeviceCache();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java refreshDeviceCache virtually and returns its boolean result unchanged.
        /// </summary>
        [Register("refreshDeviceCache", "()Z", "GetRefreshDeviceCacheHandler")]
        public virtual unsafe bool RefreshDeviceCache()
        {
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("refreshDeviceCache.()Z", this, null);
                return __rm;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for registerGattResponseListener.
        /// </summary>
        static Delegate cb_registerGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_;
#pragma warning disable 0169
        static Delegate GetRegisterGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_Handler()
        {
            if (cb_registerGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ == null)
                cb_registerGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_RegisterGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_);
            return cb_registerGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_;
        }

        /// <summary>
        /// Wraps the Java listener without taking ownership and passes it to the managed
        /// RegisterGattResponseListener.
        /// </summary>
        static void n_RegisterGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            __this.RegisterGattResponseListener(listener);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the listener handle, or zero for null, to Java. This class is itself an
        /// IGattResponseListener, so it can be passed to register itself.
        /// </summary>
        [Register("registerGattResponseListener", "(Lcom/tuya/sdk/blelib/connect/listener/GattResponseListener;)V", "GetRegisterGattResponseListener_Lcom_tuya_sdk_blelib_connect_listener_GattResponseListener_Handler")]
        public virtual unsafe void RegisterGattResponseListener(global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener listener)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("registerGattResponseListener.(Lcom/tuya/sdk/blelib/connect/listener/GattResponseListener;)V", this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for requestConnectionPriority.
        /// </summary>
        static Delegate cb_requestConnectionPriority_I;
#pragma warning disable 0169
        static Delegate GetRequestConnectionPriority_IHandler()
        {
            if (cb_requestConnectionPriority_I == null)
                cb_requestConnectionPriority_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_RequestConnectionPriority_I);
            return cb_requestConnectionPriority_I;
        }

        /// <summary>
        /// Forwards the int priority from Java to the managed override unchanged.
        /// </summary>
        static void n_RequestConnectionPriority_I(IntPtr jnienv, IntPtr native__this, int priority)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.RequestConnectionPriority(priority);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the priority to Java requestConnectionPriority. The method returns nothing, so
        /// callers get no success indication from this call.
        /// </summary>
        [Register("requestConnectionPriority", "(I)V", "GetRequestConnectionPriority_IHandler")]
        public virtual unsafe void RequestConnectionPriority(int priority)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(priority);
                _members.InstanceMethods.InvokeVirtualVoidMethod("requestConnectionPriority.(I)V", this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for requestMTU.
        /// </summary>
        static Delegate cb_requestMTU_I;
#pragma warning disable 0169
        static Delegate GetRequestMTU_IHandler()
        {
            if (cb_requestMTU_I == null)
                cb_requestMTU_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, bool>)n_RequestMTU_I);
            return cb_requestMTU_I;
        }

        /// <summary>
        /// Forwards the requested MTU to the managed RequestMTU and returns its boolean to Java.
        /// </summary>
        static bool n_RequestMTU_I(IntPtr jnienv, IntPtr native__this, int mtu)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.RequestMTU(mtu);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the MTU size as a primitive to Java requestMTU. The boolean comes straight from
        /// Java, and this binding does not check the range of the requested size.
        /// </summary>
        [Register("requestMTU", "(I)Z", "GetRequestMTU_IHandler")]
        public virtual unsafe bool RequestMTU(int mtu)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(mtu);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("requestMTU.(I)Z", this, __args);
                return __rm;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for setCharacteristicIndication.
        /// </summary>
        static Delegate cb_setCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z;
#pragma warning disable 0169
        static Delegate GetSetCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_ZHandler()
        {
            if (cb_setCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z == null)
                cb_setCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, bool>)n_SetCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z);
            return cb_setCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z;
        }

        /// <summary>
        /// Wraps the service and characteristic UUIDs, passes the enable flag through, and returns
        /// the managed result.
        /// </summary>
        static bool n_SetCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, bool enable)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_character, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.SetCharacteristicIndication(service, character, enable);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java setCharacteristicIndication with the UUID handles and the flag. Passing false
        /// uses the same Java method, which receives the flag as its third argument.
        /// </summary>
        [Register("setCharacteristicIndication", "(Ljava/util/UUID;Ljava/util/UUID;Z)Z", "GetSetCharacteristicIndication_Ljava_util_UUID_Ljava_util_UUID_ZHandler")]
        public virtual unsafe bool SetCharacteristicIndication(global::Java.Util.UUID service, global::Java.Util.UUID character, bool enable)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(service == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
                __args[1] = new JniArgumentValue(character == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
                __args[2] = new JniArgumentValue(enable);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("setCharacteristicIndication.(Ljava/util/UUID;Ljava/util/UUID;Z)Z", this, __args);
                return __rm;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for setCharacteristicNotification.
        /// </summary>
        static Delegate cb_setCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z;
#pragma warning disable 0169
        static Delegate GetSetCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_ZHandler()
        {
            if (cb_setCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z == null)
                cb_setCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, bool>)n_SetCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z);
            return cb_setCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z;
        }

        /// <summary>
        /// Works like the indication callback, but reaches the managed
        /// SetCharacteristicNotification.
        /// </summary>
        static bool n_SetCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, bool enable)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_character, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.SetCharacteristicNotification(service, character, enable);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java setCharacteristicNotification with the UUIDs and the enable flag. It is
        /// separate from the indication method, so the two cannot be swapped by passing a flag.
        /// </summary>
        [Register("setCharacteristicNotification", "(Ljava/util/UUID;Ljava/util/UUID;Z)Z", "GetSetCharacteristicNotification_Ljava_util_UUID_Ljava_util_UUID_ZHandler")]
        public virtual unsafe bool SetCharacteristicNotification(global::Java.Util.UUID service, global::Java.Util.UUID character, bool enable)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(service == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
                __args[1] = new JniArgumentValue(character == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
                __args[2] = new JniArgumentValue(enable);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("setCharacteristicNotification.(Ljava/util/UUID;Ljava/util/UUID;Z)Z", this, __args);
                return __rm;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for setRuntimeChecker.
        /// </summary>
        static Delegate cb_setRuntimeChecker_Lcom_tuya_sdk_blelib_RuntimeChecker_;
#pragma warning disable 0169
        static Delegate GetSetRuntimeChecker_Lcom_tuya_sdk_blelib_RuntimeChecker_Handler()
        {
            if (cb_setRuntimeChecker_Lcom_tuya_sdk_blelib_RuntimeChecker_ == null)
                cb_setRuntimeChecker_Lcom_tuya_sdk_blelib_RuntimeChecker_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetRuntimeChecker_Lcom_tuya_sdk_blelib_RuntimeChecker_);
            return cb_setRuntimeChecker_Lcom_tuya_sdk_blelib_RuntimeChecker_;
        }

        /// <summary>
        /// Wraps the Java checker as IRuntimeChecker without taking ownership and hands it to the
        /// managed SetRuntimeChecker.
        /// </summary>
        static void n_SetRuntimeChecker_Lcom_tuya_sdk_blelib_RuntimeChecker_(IntPtr jnienv, IntPtr native__this, IntPtr native_checker)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Tuya.Sdk.Blelib.IRuntimeChecker checker = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.IRuntimeChecker>(native_checker, JniHandleOwnership.DoNotTransfer);
            __this.SetRuntimeChecker(checker);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the checker's handle to Java setRuntimeChecker. Since this class implements
        /// IRuntimeChecker, an instance can be passed as its own checker.
        /// </summary>
        [Register("setRuntimeChecker", "(Lcom/tuya/sdk/blelib/RuntimeChecker;)V", "GetSetRuntimeChecker_Lcom_tuya_sdk_blelib_RuntimeChecker_Handler")]
        public virtual unsafe void SetRuntimeChecker(global::Com.Tuya.Sdk.Blelib.IRuntimeChecker checker)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(checker == null ? IntPtr.Zero : ((global::Java.Lang.Object)checker).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setRuntimeChecker.(Lcom/tuya/sdk/blelib/RuntimeChecker;)V", this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for setWorker.
        /// </summary>
        static Delegate cb_setWorker_Lcom_tuya_sdk_blelib_connect_IBleConnectWorker_;
#pragma warning disable 0169
        static Delegate GetSetWorker_Lcom_tuya_sdk_blelib_connect_IBleConnectWorker_Handler()
        {
            if (cb_setWorker_Lcom_tuya_sdk_blelib_connect_IBleConnectWorker_ == null)
                cb_setWorker_Lcom_tuya_sdk_blelib_connect_IBleConnectWorker_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetWorker_Lcom_tuya_sdk_blelib_connect_IBleConnectWorker_);
            return cb_setWorker_Lcom_tuya_sdk_blelib_connect_IBleConnectWorker_;
        }

        /// <summary>
        /// Wraps the Java worker as IBleConnectWorker and forwards it to the managed SetWorker.
        /// </summary>
        static void n_SetWorker_Lcom_tuya_sdk_blelib_connect_IBleConnectWorker_(IntPtr jnienv, IntPtr native__this, IntPtr native_worker)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker worker = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker>(native_worker, JniHandleOwnership.DoNotTransfer);
            __this.SetWorker(worker);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sets the worker through the Java setWorker method. Unlike assigning MWorker, this runs
        /// whatever logic the Java method or a managed override contains.
        /// </summary>
        [Register("setWorker", "(Lcom/tuya/sdk/blelib/connect/IBleConnectWorker;)V", "GetSetWorker_Lcom_tuya_sdk_blelib_connect_IBleConnectWorker_Handler")]
        public virtual unsafe void SetWorker(global::Com.Tuya.Sdk.Blelib.Connect.IBleConnectWorker worker)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(worker == null ? IntPtr.Zero : ((global::Java.Lang.Object)worker).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setWorker.(Lcom/tuya/sdk/blelib/connect/IBleConnectWorker;)V", this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for the protected startRequestTiming callback.
        /// </summary>
        static Delegate cb_startRequestTiming;
#pragma warning disable 0169
        static Delegate GetStartRequestTimingHandler()
        {
            if (cb_startRequestTiming == null)
                cb_startRequestTiming = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_StartRequestTiming);
            return cb_startRequestTiming;
        }

        /// <summary>
        /// Routes Java's startRequestTiming call to a managed override.
        /// </summary>
        static void n_StartRequestTiming(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StartRequestTiming();
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected; it calls Java startRequestTiming with no arguments.
        /// </summary>
        [Register("startRequestTiming", "()V", "GetStartRequestTimingHandler")]
        protected virtual unsafe void StartRequestTiming()
        {
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod("startRequestTiming.()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for the protected stopRequestTiming callback.
        /// </summary>
        static Delegate cb_stopRequestTiming;
#pragma warning disable 0169
        static Delegate GetStopRequestTimingHandler()
        {
            if (cb_stopRequestTiming == null)
                cb_stopRequestTiming = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_StopRequestTiming);
            return cb_stopRequestTiming;
        }

        /// <summary>
        /// Routes Java's stopRequestTiming call to a managed override.
        /// </summary>
        static void n_StopRequestTiming(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StopRequestTiming();
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected; it calls Java stopRequestTiming with no arguments.
        /// </summary>
        [Register("stopRequestTiming", "()V", "GetStopRequestTimingHandler")]
        protected virtual unsafe void StopRequestTiming()
        {
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod("stopRequestTiming.()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the delegate for writeCharacteristic.
        /// </summary>
        static Delegate cb_writeCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB;
#pragma warning disable 0169
        static Delegate GetWriteCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler()
        {
            if (cb_writeCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB == null)
                cb_writeCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>)n_WriteCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB);
            return cb_writeCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB;
        }

        /// <summary>
        /// Copies the Java byte array into managed memory, calls the managed WriteCharacteristic,
        /// and copies the managed array back so that in-place edits by the override reach the Java
        /// array. A null array skips the copy-back.
        /// </summary>
        static bool n_WriteCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_value)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_character, JniHandleOwnership.DoNotTransfer);
            byte[] value = (byte[])JNIEnv.GetArray(native_value, JniHandleOwnership.DoNotTransfer, typeof(byte));
            bool __ret = __this.WriteCharacteristic(service, character, value);
            if (value != null)
                JNIEnv.CopyArray(value, native_value);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Writes bytes to a characteristic through Java writeCharacteristic. NewArray copies the
        /// managed value into a new Java array, and a null value becomes a zero handle, so Java
        /// sees null.
        /// </summary>
        [Register("writeCharacteristic", "(Ljava/util/UUID;Ljava/util/UUID;[B)Z", "GetWriteCharacteristic_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler")]
        public virtual unsafe bool WriteCharacteristic(global::Java.Util.UUID service, global::Java.Util.UUID character, byte[] value)
        {
            IntPtr native_value = JNIEnv.NewArray(value);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(service == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
                __args[1] = new JniArgumentValue(character == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
                __args[2] = new JniArgumentValue(native_value);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("writeCharacteristic.(Ljava/util/UUID;Ljava/util/UUID;[B)Z", this, __args);
                return __rm;
            }
            finally
            {
                // Only a non-null value produced a Java array, so only then are its contents
                // copied back and its local reference freed. For a three-byte value, all three
                // bytes are copied out before the call and copied back after it.
                if (value != null)
                {
                    JNIEnv.CopyArray(native_value, value);
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Caches the delegate for writeCharacteristicWithNoRsp.
        /// </summary>
        static Delegate cb_writeCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB;
#pragma warning disable 0169
        static Delegate GetWriteCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler()
        {
            if (cb_writeCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB == null)
                cb_writeCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>)n_WriteCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB);
            return cb_writeCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB;
        }

        /// <summary>
        /// Handles the byte array the same way as the writeCharacteristic callback, but targets
        /// WriteCharacteristicWithNoRsp.
        /// </summary>
        static bool n_WriteCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_character, IntPtr native_value)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_character, JniHandleOwnership.DoNotTransfer);
            byte[] value = (byte[])JNIEnv.GetArray(native_value, JniHandleOwnership.DoNotTransfer, typeof(byte));
            bool __ret = __this.WriteCharacteristicWithNoRsp(service, character, value);
            if (value != null)
                JNIEnv.CopyArray(value, native_value);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Same marshaling as WriteCharacteristic but calls Java writeCharacteristicWithNoRsp, a
        /// separate Java method with the same signature.
        /// </summary>
        [Register("writeCharacteristicWithNoRsp", "(Ljava/util/UUID;Ljava/util/UUID;[B)Z", "GetWriteCharacteristicWithNoRsp_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler")]
        public virtual unsafe bool WriteCharacteristicWithNoRsp(global::Java.Util.UUID service, global::Java.Util.UUID character, byte[] value)
        {
            IntPtr native_value = JNIEnv.NewArray(value);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(service == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
                __args[1] = new JniArgumentValue(character == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
                __args[2] = new JniArgumentValue(native_value);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("writeCharacteristicWithNoRsp.(Ljava/util/UUID;Ljava/util/UUID;[B)Z", this, __args);
                return __rm;
            }
            finally
            {
                // Copies the Java array's contents back into value and frees the local reference,
                // but only for a non-null value.
                if (value != null)
                {
                    JNIEnv.CopyArray(native_value, value);
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Caches the delegate for writeDescriptor.
        /// </summary>
        static Delegate cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB;
#pragma warning disable 0169
        static Delegate GetWriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler()
        {
            if (cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB == null)
                cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>)n_WriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB);
            return cb_writeDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB;
        }

        /// <summary>
        /// Wraps the three UUIDs, copies the byte array in, calls the managed WriteDescriptor, and
        /// copies the bytes back to Java afterwards when the array is non-null.
        /// </summary>
        static bool n_WriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_service, IntPtr native_characteristic, IntPtr native_descriptor, IntPtr native_value)
        {
            global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Request.BleRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID characteristic = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_characteristic, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID descriptor = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_descriptor, JniHandleOwnership.DoNotTransfer);
            byte[] value = (byte[])JNIEnv.GetArray(native_value, JniHandleOwnership.DoNotTransfer, typeof(byte));
            bool __ret = __this.WriteDescriptor(service, characteristic, descriptor, value);
            if (value != null)
                JNIEnv.CopyArray(value, native_value);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Writes bytes to a descriptor identified by service, characteristic and descriptor UUIDs,
        /// in that order. The four-slot argument buffer matches the four parameters in the JNI
        /// signature.
        /// </summary>
        [Register("writeDescriptor", "(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[B)Z", "GetWriteDescriptor_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler")]
        public virtual unsafe bool WriteDescriptor(global::Java.Util.UUID service, global::Java.Util.UUID characteristic, global::Java.Util.UUID descriptor, byte[] value)
        {
            IntPtr native_value = JNIEnv.NewArray(value);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(service == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
                __args[1] = new JniArgumentValue(characteristic == null ? IntPtr.Zero : ((global::Java.Lang.Object)characteristic).Handle);
                __args[2] = new JniArgumentValue(descriptor == null ? IntPtr.Zero : ((global::Java.Lang.Object)descriptor).Handle);
                __args[3] = new JniArgumentValue(native_value);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("writeDescriptor.(Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[B)Z", this, __args);
                return __rm;
            }
            finally
            {
                // The array round trip is completed only for a non-null value: contents go back
                // into value, then the Java array's local reference is deleted.
                if (value != null)
                {
                    JNIEnv.CopyArray(native_value, value);
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// The peer table shared by the whole class, built once when the type is initialised from
        /// the Java class path and this managed type. Every JNI lookup above goes through it and
        /// caches method and field IDs by their name-and-signature strings. A string that does not
        /// match the Java declaration fails only when that member is first used.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/tuya/sdk/blelib/connect/request/BleRequest", typeof(BleRequest));
    }
}
