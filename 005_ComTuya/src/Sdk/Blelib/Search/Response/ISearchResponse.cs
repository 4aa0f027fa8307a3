/*
 * Links a Java search-callback interface with C# in both directions. ISearchResponse is what C#
 * code implements or receives. When Java supplies an object with no C# wrapper,
 * ISearchResponseInvoker wraps it after checking its class, then calls its four methods over JNI.
 * The method IDs are looked up against the object's own class on first use. The static n_ methods
 * and their cached delegates carry the opposite path, where Java calls a C# implementation through
 * the handler names in each Register attribute. The invoker holds a global reference to the
 * object's class from construction until Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Search.Response {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.search.response']/interface[@name='SearchResponse']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/search/response/SearchResponse", DoNotGenerateAcw=true)]
	internal partial class ISearchResponseInvoker : global::Java.Lang.Object, global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse {
		/// <summary>
		/// Keyed to the Java interface, not to any implementing class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/search/response/SearchResponse", typeof (ISearchResponseInvoker));

		/// <summary>
		/// Handle of the interface itself; Validate tests candidate objects against it.
		/// </summary>
		static global::System.IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Uses the per-instance concrete class rather than the interface, because the interface
		/// has no method bodies to call.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's class, owned by this invoker and released in
		/// Dispose.
		/// </summary>
		global::System.IntPtr class_ref;

		/// <summary>
		/// Returns the existing C# object for the handle or a new wrapper, with transfer deciding
		/// who owns the handle.
		/// </summary>
		public static new global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming the object's real class when it does not implement
		/// the interface. It runs inside the base constructor argument, so the check happens before
		/// the wrapper takes the reference.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.tuya.sdk.blelib.search.response.SearchResponse"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference once; zeroing it makes a repeated Dispose skip
			// the delete.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISearchResponseInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that dies with the current JNI frame. It is
			// promoted to a global one for the invoker's lifetime, and the local copy is freed at
			// once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref        = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate cache for Java calls of onDeviceFounded on a C# implementation, created lazily.
		/// </summary>
		static Delegate cb_onDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_;
#pragma warning disable 0169
		static Delegate GetOnDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_Handler ()
		{
			if (cb_onDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_ == null)
				cb_onDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_);
			return cb_onDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_;
		}

		/// <summary>
		/// Java-to-C# path: wraps the receiver and the result without taking their references, then
		/// calls the C# implementation.
		/// </summary>
		static void n_OnDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Blelib.Search.SearchResult p0 = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.SearchResult> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnDeviceFounded (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per invoker instance; it stays valid while the class is loaded, which
		/// the global class reference ensures.
		/// </summary>
		IntPtr id_onDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_;
		public unsafe void OnDeviceFounded (global::Com.Tuya.Sdk.Blelib.Search.SearchResult p0)
		{
			// The lookup uses class_ref, so it finds the method on the object's concrete class.
			if (id_onDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_ == IntPtr.Zero)
				id_onDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_ = JNIEnv.GetMethodID (class_ref, "onDeviceFounded", "(Lcom/tuya/sdk/blelib/search/SearchResult;)V");
			JValue* __args = stackalloc JValue [1];
			// A null result is passed to Java as a null reference.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_, __args);
		}

		static Delegate cb_onSearchCanceled;
#pragma warning disable 0169
		/// <summary>
		/// Creates the onSearchCanceled delegate once; later calls get the cached one.
		/// </summary>
		static Delegate GetOnSearchCanceledHandler ()
		{
			if (cb_onSearchCanceled == null)
				cb_onSearchCanceled = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSearchCanceled);
			return cb_onSearchCanceled;
		}

		/// <summary>
		/// Routes a Java call of onSearchCanceled to the C# implementation.
		/// </summary>
		static void n_OnSearchCanceled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnSearchCanceled ();
		}
#pragma warning restore 0169

		IntPtr id_onSearchCanceled;
		public void OnSearchCanceled ()
		{
			// Looks up the method ID on first call only; every later call reuses it.
			if (id_onSearchCanceled == IntPtr.Zero)
				id_onSearchCanceled = JNIEnv.GetMethodID (class_ref, "onSearchCanceled", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onSearchCanceled);
		}

		static Delegate cb_onSearchStarted;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for onSearchStarted.
		/// </summary>
		static Delegate GetOnSearchStartedHandler ()
		{
			if (cb_onSearchStarted == null)
				cb_onSearchStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSearchStarted);
			return cb_onSearchStarted;
		}

		/// <summary>
		/// Entry point through which Java reaches a C# OnSearchStarted.
		/// </summary>
		static void n_OnSearchStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnSearchStarted ();
		}
#pragma warning restore 0169

		IntPtr id_onSearchStarted;
		public void OnSearchStarted ()
		{
			// Resolves the ID against the concrete class the first time, then reuses it.
			if (id_onSearchStarted == IntPtr.Zero)
				id_onSearchStarted = JNIEnv.GetMethodID (class_ref, "onSearchStarted", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onSearchStarted);
		}

		static Delegate cb_onSearchStopped;
#pragma warning disable 0169
		/// <summary>
		/// Builds the onSearchStopped delegate on first request and keeps it.
		/// </summary>
		static Delegate GetOnSearchStoppedHandler ()
		{
			if (cb_onSearchStopped == null)
				cb_onSearchStopped = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSearchStopped);
			return cb_onSearchStopped;
		}

		/// <summary>
		/// Forwards a Java onSearchStopped call to the C# implementation.
		/// </summary>
		static void n_OnSearchStopped (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnSearchStopped ();
		}
#pragma warning restore 0169

		IntPtr id_onSearchStopped;
		public void OnSearchStopped ()
		{
			// Same lazy ID lookup as the other callbacks, with no arguments for the ()V signature.
			if (id_onSearchStopped == IntPtr.Zero)
				id_onSearchStopped = JNIEnv.GetMethodID (class_ref, "onSearchStopped", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onSearchStopped);
		}

	}

	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/search/response/SearchResponse", DoNotGenerateAcw=true)]
	public partial interface ISearchResponse : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The third argument names the handler getter and the invoker type that holds it. This
		/// lets the runtime find the n_ method when a C# class implements the interface.
		/// </summary>
		[global::Android.Runtime.Register ("onDeviceFounded", "(Lcom/tuya/sdk/blelib/search/SearchResult;)V", "GetOnDeviceFounded_Lcom_tuya_sdk_blelib_search_SearchResult_Handler:Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnDeviceFounded (global::Com.Tuya.Sdk.Blelib.Search.SearchResult p0);

		[global::Android.Runtime.Register ("onSearchCanceled", "()V", "GetOnSearchCanceledHandler:Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnSearchCanceled ();

		[global::Android.Runtime.Register ("onSearchStarted", "()V", "GetOnSearchStartedHandler:Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnSearchStarted ();

		[global::Android.Runtime.Register ("onSearchStopped", "()V", "GetOnSearchStoppedHandler:Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponseInvoker, ZalsaTor.Droid.Tuya")]
		void OnSearchStopped ();

	}
}
