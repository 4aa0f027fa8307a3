/*
 * Managed peer of a device search request (com.calrebex build).
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Calrebex.Sdk.Blelib.Search {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrebex.sdk.blelib.search']/class[@name='SearchRequest']"
	[global::Android.Runtime.Register ("com/calrebex/sdk/blelib/search/SearchRequest", DoNotGenerateAcw=true)]
	public class SearchRequest : global::Java.Lang.Object {
		/// <summary>
		/// Member table for com.calrebex SearchRequest, distinct from the com.tuya SearchRequest
		/// peer.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrebex/sdk/blelib/search/SearchRequest", typeof (SearchRequest));

		/// <summary>
		/// Returned so that runtime lookups for this object reach this class's table rather than
		/// Java.Lang.Object's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Runtime entry point for wrapping a Java SearchRequest; protected, so only the runtime or
		/// a subclass can call it.
		/// </summary>
		protected SearchRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
