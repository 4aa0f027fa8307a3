/*
 * Listener bases of the com.calrebex build: Java calls a client listener through onSyncInvoke.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Calrebex.Sdk.Blelib.Receiver.Listener {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrebex.sdk.blelib.receiver.listener']/class[@name='BluetoothClientListener']"
	[global::Android.Runtime.Register ("com/calrebex/sdk/blelib/receiver/listener/BluetoothClientListener", DoNotGenerateAcw=true)]
	public abstract class BluetoothClientListener : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the com.calrebex BluetoothClientListener class; OnSyncInvoke looks its
		/// Java method up here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrebex/sdk/blelib/receiver/listener/BluetoothClientListener", typeof (BluetoothClientListener));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected BluetoothClientListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds Java onSyncInvoke, which takes one Object[] and returns void; the handler name is
		/// what the runtime uses when Java calls a C# override.
		/// </summary>
		[Register ("onSyncInvoke", "([Ljava/lang/Object;)V", "GetOnSyncInvoke_arrayLjava_lang_Object_Handler")]
		public virtual unsafe void OnSyncInvoke (params global::Java.Lang.Object?[]? args)
		{
			// Builds a Java Object[] local reference from the managed arguments; null args give a
			// null array.
			var __args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __w = stackalloc JniArgumentValue [1];
				__w [0] = new JniArgumentValue (__args);
				// Exactly this bound type dispatches virtually; a managed subclass is called
				// non-virtually, so an override calling base reaches Java instead of itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onSyncInvoke.([Ljava/lang/Object;)V", this, __w);
			} finally {
				// Only when args were passed: copies the elements back, so one that Java replaced
				// shows in the caller's array, then frees the local reference rather than holding
				// it until control returns to Java.
				if (args != null) {
					JNIEnv.CopyArray (__args, args);
					JNIEnv.DeleteLocalRef (__args);
				}
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrebex.sdk.blelib.receiver.listener']/class[@name='BluetoothBondListener']"
	[global::Android.Runtime.Register ("com/calrebex/sdk/blelib/receiver/listener/BluetoothBondListener", DoNotGenerateAcw=true)]
	public abstract class BluetoothBondListener : global::Com.Calrebex.Sdk.Blelib.Receiver.Listener.BluetoothClientListener {
		/// <summary>
		/// Own table under the BluetoothBondListener name; the inherited OnSyncInvoke still uses
		/// the base class's table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrebex/sdk/blelib/receiver/listener/BluetoothBondListener", typeof (BluetoothBondListener));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected BluetoothBondListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
