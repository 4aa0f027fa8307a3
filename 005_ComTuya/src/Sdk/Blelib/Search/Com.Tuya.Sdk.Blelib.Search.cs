/*
 * Managed peers of a device search: the request, its per-bearer form, and one found device.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Search {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='SearchRequest']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/search/SearchRequest", DoNotGenerateAcw=true)]
	public class SearchRequest : global::Java.Lang.Object {
		/// <summary>
		/// Member table for com/tuya/sdk/blelib/search/SearchRequest; the com.calrebex binding has
		/// its own SearchRequest in another namespace.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/search/SearchRequest", typeof (SearchRequest));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		/// <summary>
		/// With ThresholdClass, names the bound managed type, so the runtime can tell this class
		/// from a C# subclass of it.
		/// </summary>
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps a Java SearchRequest by handle; none of the three classes here has a public
		/// constructor.
		/// </summary>
		protected SearchRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='BluetoothSearchRequest']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/search/BluetoothSearchRequest", DoNotGenerateAcw=true)]
	public class BluetoothSearchRequest : global::Java.Lang.Object {
		/// <summary>
		/// BluetoothSearchRequest is bound as a separate class, not as a subclass of SearchRequest:
		/// both derive directly from Java.Lang.Object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/search/BluetoothSearchRequest", typeof (BluetoothSearchRequest));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// transfer says whether the new peer takes over the handle or makes its own reference.
		/// </summary>
		protected BluetoothSearchRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.search']/class[@name='SearchResult']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/search/SearchResult", DoNotGenerateAcw=true)]
	public class SearchResult : global::Java.Lang.Object {
		/// <summary>
		/// SearchResult binds its own Java class; none of these three types declares fields or
		/// methods beyond the peer plumbing, so their values pass through only as opaque Java
		/// objects.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/search/SearchResult", typeof (SearchResult));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Protected, as in the other two classes.
		/// </summary>
		protected SearchResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
