/*
 * Forwards characteristic-change notifications to a Java BleCharacterChangeListener object through
 * JNI. The string and byte arguments are converted into new Java objects, and the UUIDs are passed
 * by their existing handles. After the call, the byte data is copied back and the temporary
 * references are released.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable enable

namespace Com.Tuya.Sdk.Blelib.Receiver.Listener {
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/receiver/listener/BleCharacterChangeListener", DoNotGenerateAcw=true)]
	internal class BleCharacterChangeListenerInvoker : BleCharacterChangeListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/receiver/listener/BleCharacterChangeListener", typeof (BleCharacterChangeListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		public BleCharacterChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::Android.Runtime.Register ("onCharacterChanged", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[B)V", "GetOnCharacterChanged_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBHandler")]
		protected override unsafe void OnCharacterChanged (string p0, global::Java.Util.UUID? p1, global::Java.Util.UUID? p2, byte[]? p3)
		{
			// A temporary Java string, always deleted in the finally block.
			var native_p0 = JNIEnv.NewString (p0);
			var native_p3 = JNIEnv.NewArray (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				// A null UUID is passed as a zero handle. No new reference is made here, so
				// nothing is deleted for these arguments.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onCharacterChanged.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[B)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p3 != null) {
					// Copies back any bytes the Java side changed before the temporary array is
					// freed.
					JNIEnv.CopyArray (native_p3, p3);
					JNIEnv.DeleteLocalRef (native_p3);
				}
				// Keeps the UUID wrappers alive so their raw handles stay valid during the call.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}
	}
}
