/*
 * Wraps a Java subclass of java.security.SecureRandom so managed code can create one and pass it
 * anywhere a Java.Security.SecureRandom is accepted. All of its calls go through the inherited
 * SecureRandom wrappers, and the static _members table binds this type to its Java class.
 */
namespace Com.Tuya.Smart.Android.Common.Utils {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='FixedSecureRandom']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/common/utils/FixedSecureRandom", DoNotGenerateAcw=true)]
	public class FixedSecureRandom : global::Java.Security.SecureRandom {
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected FixedSecureRandom (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FixedSecureRandom () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniObjectReference o;
				// The Handle check above skips creation when a Java peer is already attached. Here
				// the runtime type is passed so that a managed subclass is built through its own
				// Java type. SetHandle then takes over the returned local reference before
				// FinishCreateInstance runs the Java constructor.
				o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tuya/smart/android/common/utils/FixedSecureRandom", typeof (FixedSecureRandom));
	}
}
