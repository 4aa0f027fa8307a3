/*
 * Forwards the onInvoke and onSyncInvoke listener calls from managed code to an existing Java
 * AbsBluetoothListener object through JNI. The wrapper is built around an existing Java handle
 * rather than creating a Java object. Each call goes through the same steps. It copies the managed
 * argument array into a new Java array and passes that array as the only argument. It then copies
 * the elements back into the caller's array and releases the Java array.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable enable

namespace Com.Tuya.Sdk.Blelib.Receiver.Listener {
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/receiver/listener/AbsBluetoothListener", DoNotGenerateAcw=true)]
	internal class AbsBluetoothListenerInvoker : AbsBluetoothListener {
		/// <summary>
		/// Shared by every instance. Java methods are looked up through this table by name and
		/// signature, keyed by the Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/receiver/listener/AbsBluetoothListener", typeof (AbsBluetoothListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The transfer value decides whether this wrapper takes over the passed Java reference or
		/// makes its own.
		/// </summary>
		public AbsBluetoothListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::Android.Runtime.Register ("onInvoke", "([Ljava/lang/Object;)V", "GetOnInvoke_arrayLjava_lang_Object_Handler")]
		public override unsafe void OnInvoke (params global::Java.Lang.Object[] p0)
		{
			var __doOrigin_OnInvoke_arrayLjava_lang_Object_ = (IntPtr) JNIEnv.NewArray<global::Java.Lang.Object> (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__doOrigin_OnInvoke_arrayLjava_lang_Object_);
				// Dispatches to whatever subclass the Java object belongs to, since the Java
				// method is abstract.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onInvoke.([Ljava/lang/Object;)V", this, __args);
			} finally {
				if (p0 != null) {
					// Copying back lets the caller see any elements the Java side replaced in the
					// array.
					JNIEnv.CopyArray<global::Java.Lang.Object> (__doOrigin_OnInvoke_arrayLjava_lang_Object_, p0);
					JNIEnv.DeleteLocalRef (__doOrigin_OnInvoke_arrayLjava_lang_Object_);
				}
				// Keeps p0 reachable until the native call and copy-back have finished.
				global::System.GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("onSyncInvoke", "([Ljava/lang/Object;)V", "GetOnSyncInvoke_arrayLjava_lang_Object_Handler")]
		public override unsafe void OnSyncInvoke (params global::Java.Lang.Object[] p0)
		{
			var __doOrigin_OnSyncInvoke_arrayLjava_lang_Object_ = (IntPtr) JNIEnv.NewArray<global::Java.Lang.Object> (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__doOrigin_OnSyncInvoke_arrayLjava_lang_Object_);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onSyncInvoke.([Ljava/lang/Object;)V", this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray<global::Java.Lang.Object> (__doOrigin_OnSyncInvoke_arrayLjava_lang_Object_, p0);
					JNIEnv.DeleteLocalRef (__doOrigin_OnSyncInvoke_arrayLjava_lang_Object_);
				}
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
