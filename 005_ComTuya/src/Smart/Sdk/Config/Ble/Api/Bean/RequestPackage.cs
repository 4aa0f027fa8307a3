/*
 * Wraps a Java request-packet object that holds a byte array and an int reached through
 * getLen/setLen. It can be created from a byte array or from an int, and Len, GetData and SetData
 * forward to the Java getters and setters. Byte arrays always cross the boundary by copy: after
 * the call, the array constructor and SetData copy the Java array back into the managed one, so
 * in-place changes made by Java are visible to the caller, while GetData returns a separate
 * managed copy. The n_* handlers let Java reach managed overrides of these members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api.bean']/class[@name='RequestPackage']"
	[global::Android.Runtime.Register ("com/tuya/smart/sdk/config/ble/api/bean/RequestPackage", DoNotGenerateAcw=true)]
	public class RequestPackage : global::Java.Lang.Object {

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}


		protected RequestPackage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api.bean']/class[@name='RequestPackage']/constructor[@name='RequestPackage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe RequestPackage (byte[]? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This skips creating a Java object when the Java side already built this instance and
			// bound it to the managed peer.
			if (Handle != IntPtr.Zero)
				return;

			// NewArray copies p0 into a new Java byte[] held as a local reference; a null p0
			// yields IntPtr.Zero.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The "([B)V" signature selects the byte-array constructor rather than the int
				// one.
				JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// A null array allocated nothing, so there is nothing to copy back or free.
				if (p0 != null) {
					// The copy back means that if the Java constructor changes elements of the
					// array it received, p0 shows the same values afterwards.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api.bean']/class[@name='RequestPackage']/constructor[@name='RequestPackage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe RequestPackage (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The int argument is passed by value, so nothing needs copying back or freeing here.
			if (Handle != IntPtr.Zero)
				return;


			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("(I)V", this.GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_getLen;
#pragma warning disable 0169
		static Delegate GetGetLenHandler ()
		{
			if (cb_getLen == null)
				cb_getLen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLen);
			return cb_getLen;
		}

		/// <summary>
		/// Java calls this only for a managed subclass that overrides Len; it returns that
		/// override's value.
		/// </summary>
		static int n_GetLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.RequestPackage __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.RequestPackage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Len;
		}
#pragma warning restore 0169

		static Delegate cb_setLen_I;
#pragma warning disable 0169
		static Delegate GetSetLen_IHandler ()
		{
			if (cb_setLen_I == null)
				cb_setLen_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLen_I);
			return cb_setLen_I;
		}

		static void n_SetLen_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.RequestPackage __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.RequestPackage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Len = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api.bean']/class[@name='RequestPackage']/method[@name='getLen' and count(parameter)=0]"
		public virtual unsafe int Len {
			// Each accessor carries its own Register attribute, so overriding Len in a subclass
			// overrides both getLen and setLen on the Java side.
			[Register ("getLen", "()I", "GetGetLenHandler")]
			get {
				try {
					// A primitive int comes back directly, with no reference to release.
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getLen.()I", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setLen", "(I)V", "GetSetLen_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLen.(I)V", this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getData;
#pragma warning disable 0169
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.RequestPackage __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.RequestPackage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray gives Java a new copy of the managed result, so later changes to either
			// array do not affect the other.
			return JNIEnv.NewArray (__this.GetData ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api.bean']/class[@name='RequestPackage']/method[@name='getData' and count(parameter)=0]"
		[Register ("getData", "()[B", "GetGetDataHandler")]
		public virtual unsafe byte[]? GetData ()
		{
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getData.()[B", this, null);
				// GetArray copies the Java array into a new managed byte[] and releases the local
				// reference; a Java null becomes null. Editing the returned array does not change
				// the packet, so SetData is needed to store changes.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_setData_arrayB;
#pragma warning disable 0169
		static Delegate GetSetData_arrayBHandler ()
		{
			if (cb_setData_arrayB == null)
				cb_setData_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetData_arrayB);
			return cb_setData_arrayB;
		}

		static void n_SetData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.RequestPackage __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean.RequestPackage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because the Java caller still owns the argument array.
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetData (p0);
			// A managed override may change the array in place, and this copy pushes those changes
			// back to the Java caller's array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.sdk.config.ble.api.bean']/class[@name='RequestPackage']/method[@name='setData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setData", "([B)V", "GetSetData_arrayBHandler")]
		public virtual unsafe void SetData (byte[]? p0)
		{
			// Java receives a copy, so changing p0 after SetData returns does not change the
			// packet's data.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setData.([B)V", this, __args);
			} finally {
				if (p0 != null) {
					// Any in-place changes Java made during setData are copied back into p0 before
					// the local reference is freed.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// This is the shared lookup table for the Java RequestPackage class, used by both
		/// constructors and all the accessors.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/sdk/config/ble/api/bean/RequestPackage", typeof (RequestPackage));
	}
}
