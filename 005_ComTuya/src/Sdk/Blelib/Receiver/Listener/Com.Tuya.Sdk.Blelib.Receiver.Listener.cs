/*
 * Listener base classes of the BLE library. Java calls a listener through onInvoke / onSyncInvoke
 * with the event arguments; the concrete listeners add the typed callback.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Receiver.Listener {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.receiver.listener']/class[@name='AbsBluetoothListener']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/receiver/listener/AbsBluetoothListener", DoNotGenerateAcw=true)]
	public abstract class AbsBluetoothListener : global::Java.Lang.Object {
		/// <summary>
		/// Member table for AbsBluetoothListener; both invoke methods below resolve their Java
		/// method through it, even when called on a derived listener.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/receiver/listener/AbsBluetoothListener", typeof (AbsBluetoothListener));

		/// <summary>
		/// Each class in this file overrides this with its own table, so runtime lookups on an
		/// object use the table of its most derived bound class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java listener by handle; with this constructor protected and the class
		/// abstract, instances come from Java or from C# subclasses.
		/// </summary>
		protected AbsBluetoothListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds Java onInvoke(Object[]) returning void; the connector name lets Java calls reach a
		/// C# override.
		/// </summary>
		[Register ("onInvoke", "([Ljava/lang/Object;)V", "GetOnInvoke_arrayLjava_lang_Object_Handler")]
		public virtual unsafe void OnInvoke (params global::Java.Lang.Object?[]? args)
		{
			// Marshals the params array to a new Java Object[] local reference, and a null args
			// sends a null array; for example OnInvoke(a, b) sends an Object[2].
			var __args = JNIEnv.NewArray (args);
			try {
				// A single argument slot, because the Java method takes only the array.
				JniArgumentValue* __w = stackalloc JniArgumentValue [1];
				__w [0] = new JniArgumentValue (__args);
				// Dispatches virtually when the object is exactly this bound type; for a managed
				// subclass it calls the Java method non-virtually, so a C# override that calls
				// base reaches Java rather than recursing.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onInvoke.([Ljava/lang/Object;)V", this, __w);
			} finally {
				// Runs even when the call throws. With arguments, copies the array back so any
				// element Java replaced appears in args, then deletes the local reference, which
				// would otherwise stay held until control returns to Java.
				if (args != null) {
					JNIEnv.CopyArray (__args, args);
					JNIEnv.DeleteLocalRef (__args);
				}
			}
		}

		/// <summary>
		/// Same marshalling as OnInvoke; only the Java method, onSyncInvoke, differs.
		/// </summary>
		[Register ("onSyncInvoke", "([Ljava/lang/Object;)V", "GetOnSyncInvoke_arrayLjava_lang_Object_Handler")]
		public virtual unsafe void OnSyncInvoke (params global::Java.Lang.Object?[]? args)
		{
			var __args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __w = stackalloc JniArgumentValue [1];
				__w [0] = new JniArgumentValue (__args);
				// Same dispatch rule as in OnInvoke: a C# override calling base reaches Java's
				// onSyncInvoke rather than itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onSyncInvoke.([Ljava/lang/Object;)V", this, __w);
			} finally {
				if (args != null) {
					JNIEnv.CopyArray (__args, args);
					JNIEnv.DeleteLocalRef (__args);
				}
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.receiver.listener']/class[@name='BluetoothReceiverListener']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/receiver/listener/BluetoothReceiverListener", DoNotGenerateAcw=true)]
	public abstract class BluetoothReceiverListener : global::Com.Tuya.Sdk.Blelib.Receiver.Listener.AbsBluetoothListener {
		/// <summary>
		/// Receiver branch of the hierarchy; BleCharacterChangeListener derives from it and adds
		/// the one typed callback.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/receiver/listener/BluetoothReceiverListener", typeof (BluetoothReceiverListener));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected BluetoothReceiverListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.receiver.listener']/class[@name='BluetoothClientListener']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/receiver/listener/BluetoothClientListener", DoNotGenerateAcw=true)]
	public abstract class BluetoothClientListener : global::Com.Tuya.Sdk.Blelib.Receiver.Listener.AbsBluetoothListener {
		/// <summary>
		/// Client branch, which BleConnectStatusListener, BluetoothStateListener and
		/// BluetoothBondListener extend; it inherits both invoke methods and adds none.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/receiver/listener/BluetoothClientListener", typeof (BluetoothClientListener));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected BluetoothClientListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.receiver.listener']/class[@name='BleCharacterChangeListener']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/receiver/listener/BleCharacterChangeListener", DoNotGenerateAcw=true)]
	public abstract class BleCharacterChangeListener : global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothReceiverListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/receiver/listener/BleCharacterChangeListener", typeof (BleCharacterChangeListener));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected BleCharacterChangeListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Java onCharacterChanged(String, UUID, UUID, byte[]) returning void; protected abstract,
		/// so each C# subclass implements it and Java calls it through the named handler. The UUIDs
		/// and bytes are declared nullable, the string not.
		/// </summary>
		[Register ("onCharacterChanged", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[B)V", "GetOnCharacterChanged_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler")]
		protected abstract void OnCharacterChanged (string p0, global::Java.Util.UUID? p1, global::Java.Util.UUID? p2, byte[]? p3);
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.receiver.listener']/class[@name='BluetoothBondListener']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/receiver/listener/BluetoothBondListener", DoNotGenerateAcw=true)]
	public abstract class BluetoothBondListener : global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothClientListener {
		/// <summary>
		/// BluetoothBondListener on the client branch; apart from its package and base it has the
		/// same shape as the com.calrebex class of that name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/receiver/listener/BluetoothBondListener", typeof (BluetoothBondListener));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected BluetoothBondListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
