/*
 * Exposes a Java configuration class to .NET. Its numeric, string and float values are C#
 * constants, which the compiler copies into every caller, so they never cross into Java; if the
 * Java values change, callers see nothing new until these constants are edited and the callers
 * rebuilt. The version values are single-precision floats, so (double)Version32 is not exactly
 * 3.2, and comparing it with a double literal 3.2 yields false. Everything else goes through one
 * shared member table: the constructors create or wrap a Java instance, and IsNewProcotol passes a
 * string to a static Java method and returns its boolean.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Tuya.Sdk.Hardware.Config {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']"
	[global::Android.Runtime.Register ("com/tuya/sdk/hardware/config/HardwareConfig", DoNotGenerateAcw=true)]
	public class HardwareConfig : global::Java.Lang.Object {

		/// <summary>
		/// Binds to the Java class by its JNI name. The class handle, the constructor and the
		/// static method below all resolve their members through this table, using the
		/// 'name.signature' strings they pass in.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/hardware/config/HardwareConfig", typeof (HardwareConfig));
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/field[@name='FRAME_CONTENT_OFFSET']"
		[Register ("FRAME_CONTENT_OFFSET")]
		public const int FrameContentOffset = (int) (12);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/field[@name='HEART_BEAT_PERIOD']"
		[Register ("HEART_BEAT_PERIOD")]
		public const int HeartBeatPeriod = (int) (10000);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/field[@name='STR_VERSION_1_1']"
		[Register ("STR_VERSION_1_1")]
		public const string StrVersion11 = (string) ("1.1");

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/field[@name='TCP_PORT']"
		[Register ("TCP_PORT")]
		public const int TcpPort = (int) (6668);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/field[@name='TCP_TIMEOUT']"
		[Register ("TCP_TIMEOUT")]
		public const int TcpTimeout = (int) (30);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/field[@name='TUYA_SMART_SERVICE_TCP']"
		[Register ("TUYA_SMART_SERVICE_TCP")]
		public const string TuyaSmartServiceTcp = (string) ("tuya.intent.action.tcp");

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/field[@name='TUYA_SMART_SERVICE_UDP']"
		[Register ("TUYA_SMART_SERVICE_UDP")]
		public const string TuyaSmartServiceUdp = (string) ("tuya.intent.action.udp");

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/field[@name='UDP_CLIENT_PORT']"
		[Register ("UDP_CLIENT_PORT")]
		public const int UdpClientPort = (int) (6670);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/field[@name='UDP_LOG_PORT']"
		[Register ("UDP_LOG_PORT")]
		public const int UdpLogPort = (int) (7000);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/field[@name='UDP_PORT']"
		[Register ("UDP_PORT")]
		public const int UdpPort = (int) (6666);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/field[@name='UDP_PORT_NEW']"
		[Register ("UDP_PORT_NEW")]
		public const int UdpPortNew = (int) (6667);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/field[@name='UDP_SERVER_PORT']"
		[Register ("UDP_SERVER_PORT")]
		public const int UdpServerPort = (int) (6669);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/field[@name='VERSION_3_2']"
		[Register ("VERSION_3_2")]
		public const float Version32 = (float) (3.2F);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/field[@name='VERSION_3_3']"
		[Register ("VERSION_3_3")]
		public const float Version33 = (float) (3.3F);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/field[@name='VERSION_3_4']"
		[Register ("VERSION_3_4")]
		public const float Version34 = (float) (3.4F);

		/// <summary>
		/// Raw JNI handle of the Java class. The 'new' modifier hides the base class member of the
		/// same name, so callers get this class rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the inherited helpers this class's member table, so their lookups resolve against
		/// this Java class and not the base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, lets the base class tell a plain instance of this binding
		/// apart from a managed subclass, whose calls must be dispatched virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected HardwareConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/constructor[@name='HardwareConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe HardwareConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is nonzero only when the runtime attached a Java object before this body
			// ran; returning here keeps a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() means that for a managed subclass, its own Java class is
				// instantiated rather than this one.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes ownership of the new local reference. This must happen before
				// FinishCreateInstance, which works through this wrapper's handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the object allocated above.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.config']/class[@name='HardwareConfig']/method[@name='isNewProcotol' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isNewProcotol", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsNewProcotol (string version)
		{
			// The JNI id takes the form 'name.signature'; the trailing 'Z' marks a boolean return,
			// which is why InvokeBooleanMethod is used below.
			const string __id = "isNewProcotol.(Ljava/lang/String;)Z";
			// Creates a Java copy of the string as a local reference, which this method owns until
			// the finally block.
			IntPtr native_version = JNIEnv.NewString (version);
			try {
				// A single argument slot on the stack, gone when the method returns, so a call
				// needs no heap allocation for its arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_version);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Frees the local string reference even if the Java call throws. Without this,
				// repeated calls could fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_version);
			}
		}

	}
}
