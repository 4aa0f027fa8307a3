/*
 * Exposes fixed build facts of the Java library package to managed code through a Java class peer.
 * The names, build type, flavor and version values are compile-time constants, so the C# compiler
 * copies them into any caller and nothing crosses into Java to read them. Debug is the only value
 * read from the Java class at run time, through the shared static _members descriptor, which also
 * supplies the class handle and type used by the base Java.Lang.Object.
 */
#pragma warning disable 0169, 0414, 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.common']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register("com/tuya/smart/common/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		/// <summary>
		/// Marked obsolete, so callers get a compiler warning. Like every const here, its value is
		/// baked into calling assemblies and needs a rebuild of those callers to change.
		/// </summary>
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		[global::System.Obsolete ("deprecated")]
		public const string ApplicationId = (string) "com.tuya.smart.common";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.smart.common']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "debug";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.smart.common']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[global::Android.Runtime.Register ("DEBUG")]
		public static bool Debug {
			get {
				// Reads the Java static field on each get; in the lookup key "DEBUG.Z" the part
				// after the dot is the JNI type code, and Z is boolean.
				return _members.StaticFields.GetBooleanValue ("DEBUG.Z");
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.smart.common']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = (string) "";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.smart.common']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "com.tuya.smart.common";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.smart.common']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tuya.smart.common']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = (string) "3.15.0-SNAPSHOT";

		/// <summary>
		/// A single descriptor shared by all members of the class, binding this managed type to the
		/// Java class name so that field and method lookups can be resolved against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/common/BuildConfig", typeof (BuildConfig));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		internal BuildConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.common']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object already backs this peer, so no second Java
			// object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				const string __id = "()V";

				global::Java.Interop.JniObjectReference o;
				// Passing the runtime type lets a managed subclass be created as its own Java
				// class rather than as the base class; the handle is then attached before the
				// constructor call completes.
				o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

	}
}
