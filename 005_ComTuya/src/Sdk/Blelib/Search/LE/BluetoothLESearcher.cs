/*
 * Exposes a Java Bluetooth LE searcher to C# with the same shape as the classic one. Instance
 * obtains the object from the static Java getInstance. StartScanBluetooth hands a response
 * callback to Java, and StopScanBluetooth ends the scan. Static n_ methods with lazily cached
 * delegates let Java invoke C# overrides of both scan methods, while _members and the threshold
 * overrides choose between virtual and non-virtual Java calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Search.LE {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.search.le']/class[@name='BluetoothLESearcher']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/search/le/BluetoothLESearcher", DoNotGenerateAcw=true)]
	public partial class BluetoothLESearcher : global::Com.Tuya.Sdk.Blelib.Search.BluetoothSearcher {
		/// <summary>
		/// Lookup table for the LE searcher's Java members, used by every call below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/search/le/BluetoothLESearcher", typeof (BluetoothLESearcher));

		/// <summary>
		/// Java class handle, hiding the BluetoothSearcher member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Identifies this binding level for the runtime's choice between virtual and non-virtual
		/// invocation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor used when an existing Java LE searcher is handed to C#.
		/// </summary>
		protected BluetoothLESearcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Performs a static getInstance call on every read; the wrapper takes ownership of the
		/// returned local reference.
		/// </summary>
		public unsafe static global::Com.Tuya.Sdk.Blelib.Search.LE.BluetoothLESearcher Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search.le']/class[@name='BluetoothLESearcher']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/tuya/sdk/blelib/search/le/BluetoothLESearcher;", "")]
			get {
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/tuya/sdk/blelib/search/le/BluetoothLESearcher;", null);
					return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.LE.BluetoothLESearcher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached registration delegate for startScanBluetooth; null until the handler getter first
		/// runs.
		/// </summary>
		static Delegate cb_startScanBluetooth_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_;
#pragma warning disable 0169
		static Delegate GetStartScanBluetooth_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_Handler ()
		{
			if (cb_startScanBluetooth_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_ == null)
				cb_startScanBluetooth_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartScanBluetooth_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_);
			return cb_startScanBluetooth_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_;
		}

		/// <summary>
		/// Called from Java: wraps the receiver and the response without owning their references,
		/// then dispatches to StartScanBluetooth, which may be a C# override.
		/// </summary>
		static void n_StartScanBluetooth_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			global::Com.Tuya.Sdk.Blelib.Search.LE.BluetoothLESearcher __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.LE.BluetoothLESearcher> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse> (native_response, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.StartScanBluetooth (response);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search.le']/class[@name='BluetoothLESearcher']/method[@name='startScanBluetooth' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.search.response.BluetoothSearchResponse']]"
		[Register ("startScanBluetooth", "(Lcom/tuya/sdk/blelib/search/response/BluetoothSearchResponse;)V", "GetStartScanBluetooth_Lcom_tuya_sdk_blelib_search_response_BluetoothSearchResponse_Handler")]
		public virtual unsafe void StartScanBluetooth (global::Com.Tuya.Sdk.Blelib.Search.Response.IBluetoothSearchResponse response)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null response is sent as a null Java reference; any other value must be a
				// Java.Lang.Object, or the cast throws.
				__args [0] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startScanBluetooth.(Lcom/tuya/sdk/blelib/search/response/BluetoothSearchResponse;)V", this, __args);
			} finally {
				// Holds the response object alive until the JNI call completes, so the handle
				// passed to Java stays valid.
				global::System.GC.KeepAlive (response);
			}
		}

		static Delegate cb_stopScanBluetooth;
#pragma warning disable 0169
		/// <summary>
		/// Creates the stopScanBluetooth native delegate on first request and then reuses it.
		/// </summary>
		static Delegate GetStopScanBluetoothHandler ()
		{
			if (cb_stopScanBluetooth == null)
				cb_stopScanBluetooth = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopScanBluetooth);
			return cb_stopScanBluetooth;
		}

		/// <summary>
		/// Routes a Java call of stopScanBluetooth to the C# method on the wrapped instance.
		/// </summary>
		static void n_StopScanBluetooth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tuya.Sdk.Blelib.Search.LE.BluetoothLESearcher __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.LE.BluetoothLESearcher> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.StopScanBluetooth ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.search.le']/class[@name='BluetoothLESearcher']/method[@name='stopScanBluetooth' and count(parameter)=0]"
		[Register ("stopScanBluetooth", "()V", "GetStopScanBluetoothHandler")]
		public virtual unsafe void StopScanBluetooth ()
		{
			try {
				// No arguments are needed for the ()V signature, so null is passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("stopScanBluetooth.()V", this, null);
			} finally {
			}
		}

	}
}
