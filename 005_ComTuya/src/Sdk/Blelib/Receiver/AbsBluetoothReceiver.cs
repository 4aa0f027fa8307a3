/*
 * Exposes a Java receiver base class to C# as an abstract wrapper. The three properties read and
 * write Java instance fields over JNI, and the protected constructor creates the Java object
 * itself. GetListeners works in both directions. A C# call forwards to the Java method by its
 * signature. A Java call reaches n_GetListeners through the delegate that the handler getter
 * builds once, which runs the C# override and turns its list back into a JNI handle.
 * AbsBluetoothReceiverInvoker is the concrete type the runtime can wrap around a Java instance
 * when only this abstract type is known.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Receiver {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.receiver']/class[@name='AbsBluetoothReceiver']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/receiver/AbsBluetoothReceiver", DoNotGenerateAcw=true)]
	public abstract partial class AbsBluetoothReceiver : global::Java.Lang.Object {
		/// <summary>
		/// Ties the Java class name to this managed type; every field access and method call below
		/// resolves its JNI member through it by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/receiver/AbsBluetoothReceiver", typeof (AbsBluetoothReceiver));

		/// <summary>
		/// Cached delegate for Java-to-C# calls of getListeners; it stays null until
		/// GetGetListeners_Ljava_lang_Class_Handler first runs.
		/// </summary>
		static Delegate cb_getListeners_Ljava_lang_Class_;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib.receiver']/class[@name='AbsBluetoothReceiver']/field[@name='mContext']"
		[Register ("mContext")]
		protected global::Android.Content.Context MContext {
			get {
				// The field value comes back as a local reference, and TransferLocalRef hands it
				// to the wrapper, which then owns and releases it; a null field yields a zero
				// handle and so a null result.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (_members.InstanceFields.GetObjectValue ("mContext.Landroid/content/Context;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set  {
				// ToLocalJniHandle makes a fresh local reference, which the finally block deletes
				// once the Java field holds the object; without the delete every set would leak a
				// local reference slot.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mContext.Landroid/content/Context;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib.receiver']/class[@name='AbsBluetoothReceiver']/field[@name='mDispatcher']"
		[Register ("mDispatcher")]
		protected global::Com.Tuya.Sdk.Blelib.Receiver.IReceiverDispatcher MDispatcher {
			get {
				// Same read path as MContext, typed to the dispatcher interface; the runtime wraps
				// it in an existing C# object or an invoker.
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Receiver.IReceiverDispatcher> (_members.InstanceFields.GetObjectValue ("mDispatcher.Lcom/tuya/sdk/blelib/receiver/IReceiverDispatcher;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set  {
				// Same reference handling as the MContext setter: create a local reference, store
				// it, then always delete it.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mDispatcher.Lcom/tuya/sdk/blelib/receiver/IReceiverDispatcher;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.blelib.receiver']/class[@name='AbsBluetoothReceiver']/field[@name='mHandler']"
		[Register ("mHandler")]
		protected global::Android.OS.Handler MHandler {
			get {
				// Reads the Java field the same way as MContext, transferring the local reference
				// to the Handler wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (_members.InstanceFields.GetObjectValue ("mHandler.Landroid/os/Handler;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set  {
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mHandler.Landroid/os/Handler;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Handle of the Java class for this type; `new` hides the member of the same name
		/// inherited from the base.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These three overrides tell the Java.Lang.Object base which class this level binds.
		/// Virtual invokes compare the runtime type with this type to choose between a normal
		/// virtual Java call and a non-virtual call to this class's Java method, so a C# override
		/// that calls base does not loop back into itself.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// given reference.
		/// </summary>
		protected AbsBluetoothReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.blelib.receiver']/class[@name='AbsBluetoothReceiver']/constructor[@name='AbsBluetoothReceiver' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.receiver.IReceiverDispatcher']]"
		[Register (".ctor", "(Lcom/tuya/sdk/blelib/receiver/IReceiverDispatcher;)V", "")]
		protected unsafe AbsBluetoothReceiver (global::Com.Tuya.Sdk.Blelib.Receiver.IReceiverDispatcher dispatcher)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null dispatcher is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (dispatcher == null ? IntPtr.Zero : ((global::Java.Lang.Object) dispatcher).Handle);
				// StartCreateInstance creates the object for GetType(), which may be a C#
				// subclass. SetHandle binds this wrapper before FinishCreateInstance runs the Java
				// constructor, so callbacks made during that constructor can already find this
				// managed object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tuya/sdk/blelib/receiver/IReceiverDispatcher;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/tuya/sdk/blelib/receiver/IReceiverDispatcher;)V", this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate the runtime registers as the native body of getListeners; it is
		/// built on first request and reused afterwards.
		/// </summary>
		static Delegate GetGetListeners_Ljava_lang_Class_Handler ()
		{
			if (cb_getListeners_Ljava_lang_Class_ == null)
				cb_getListeners_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetListeners_Ljava_lang_Class_);
			return cb_getListeners_Ljava_lang_Class_;
		}

		/// <summary>
		/// Runs when Java calls getListeners on a C#-backed object. It wraps both arguments with
		/// DoNotTransfer because the Java caller still owns those references, runs the possibly
		/// overridden GetListeners, and returns the list as a new local reference.
		/// </summary>
		static IntPtr n_GetListeners_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz)
		{
			global::Com.Tuya.Sdk.Blelib.Receiver.AbsBluetoothReceiver __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Receiver.AbsBluetoothReceiver> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothReceiverListener>.ToLocalJniHandle (__this.GetListeners (clazz));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.receiver']/class[@name='AbsBluetoothReceiver']/method[@name='getListeners' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
		[Register ("getListeners", "(Ljava/lang/Class;)Ljava/util/List;", "GetGetListeners_Ljava_lang_Class_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothReceiverListener> GetListeners (global::Java.Lang.Class clazz)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null class argument goes to Java as a null reference.
				__args [0] = new JniArgumentValue (clazz == null ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getListeners.(Ljava/lang/Class;)Ljava/util/List;", this, __args);
				// The returned List's local reference is given to the JavaList wrapper, which owns
				// it from then on.
				return global::Android.Runtime.JavaList<global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothReceiverListener>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}

	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/receiver/AbsBluetoothReceiver", DoNotGenerateAcw=true)]
	internal partial class AbsBluetoothReceiverInvoker : AbsBluetoothReceiver {

		/// <summary>
		/// Wraps a Java instance of some concrete subclass so the abstract members can be called on
		/// it.
		/// </summary>
		public AbsBluetoothReceiverInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {
		}

		/// <summary>
		/// Keyed to the invoker type, so ThresholdType equals the runtime type and calls made
		/// through it dispatch virtually to the Java object's own implementation.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/receiver/AbsBluetoothReceiver", typeof (AbsBluetoothReceiverInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
