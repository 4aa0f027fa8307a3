/*
 * Exposes a Java Wi-Fi helper class to C# as a wrapper whose static methods each forward one call
 * across JNI and convert the result back. Every method follows the same path: it turns C# strings
 * and lists into local Java references, packs them with object handles into a stack array of
 * arguments, and invokes the Java static method through the shared _members table by name and JNI
 * signature. It then wraps or converts the returned reference. The finally blocks delete the local
 * references made in the method and keep managed wrappers alive until the call returns. The
 * managed side keeps no state beyond the cached _members table, so nothing here imposes an order
 * of calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Common.Utils {
	/// <summary>
	/// Ties this type to an existing Java class of that path. DoNotGenerateAcw means no Java
	/// wrapper class is produced for this type; the Java class must already be present at run time.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/tuya/smart/android/common/utils/WiFiUtil", DoNotGenerateAcw=true)]
	public class WiFiUtil : Java.Lang.Object {


		/// <summary>
		/// These constants copy the Java static fields named in their attributes. They are plain
		/// ints that can be passed as the Type argument of CreateWifiConfig, which forwards any int
		/// unchecked. Being const, their values are compiled into callers, so a caller must be
		/// rebuilt if these values change.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("WIFICIPHER_NOPASS")]
		public const int WificipherNopass = (int) 0;

		[global::Android.Runtime.RegisterAttribute ("WIFICIPHER_WEP")]
		public const int WificipherWep = (int) 1;

		[global::Android.Runtime.RegisterAttribute ("WIFICIPHER_WPA")]
		public const int WificipherWpa = (int) 3;

		/// <summary>
		/// The single lookup table for this class, built from the Java class path. It resolves the
		/// class and caches each method ID the first time a "name.signature" key is used. A typo in
		/// the path or in any signature string is not caught at compile time; it fails only when
		/// that method is first called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/android/common/utils/WiFiUtil", typeof (WiFiUtil));

		/// <summary>
		/// Returns the Java class handle owned by _members; callers must not delete it. The new
		/// modifier hides the base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object members at this class's table instead of the base
		/// class's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class compares against this class handle and the type below to tell whether a
		/// call is on exactly this type or on a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected WiFiUtil (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java instance through its no-argument constructor and attaches it to this
		/// wrapper.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe WiFiUtil () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this instance, so
			// creating a second one would leave the first unowned.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				// Passing this.GetType() lets a managed subclass get its own Java peer class
				// instead of this one.
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// TransferLocalRef makes the wrapper take over the local reference. This runs
				// between the two creation steps so the peer is already attached when
				// FinishCreateInstance runs the Java constructor.
				SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Sends the manager and SSID to the Java method of the same name and wraps the
		/// WifiConfiguration it returns; a null Java result comes back as null.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("IsExsits", "(Landroid/net/wifi/WifiManager;Ljava/lang/String;)Landroid/net/wifi/WifiConfiguration;", "")]
		public static unsafe global::Android.Net.Wifi.WifiConfiguration? IsExsits (global::Android.Net.Wifi.WifiManager? mainWifi, string? SSID)
		{
			// The string is converted before the try and becomes a local reference that the
			// finally block deletes, so it is freed even if the call throws.
			IntPtr native_SSID = global::Android.Runtime.JNIEnv.NewString (SSID);
			try {
				// The array length must equal the parameter count in the signature. Stack memory
				// is released on return, so it needs no cleanup.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null wrapper is sent as a null Java reference, because Handle cannot be read
				// from null.
				__args [0] = new JniArgumentValue (mainWifi == null ? IntPtr.Zero : ((global::Java.Lang.Object) mainWifi).Handle);
				__args [1] = new JniArgumentValue (native_SSID);
				// The key is the Java method name, a dot, and its JNI signature; it must match the
				// Java method exactly.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("IsExsits.(Landroid/net/wifi/WifiManager;Ljava/lang/String;)Landroid/net/wifi/WifiConfiguration;", __args);
				// GetObject takes ownership of the returned local reference and frees it, and maps
				// a zero handle to null.
				return global::Java.Lang.Object.GetObject<global::Android.Net.Wifi.WifiConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the manager wrapper from being finalized, which would release its handle
				// while Java is still using it.
				global::System.GC.KeepAlive (mainWifi);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_SSID);
			}
		}

		/// <summary>
		/// Asks the Java side about the given scan results and SSID and returns its boolean result
		/// unchanged.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("checkWifiIsInScanResult", "(Ljava/util/List;Ljava/lang/String;)Z", "")]
		public static unsafe bool CheckWifiIsInScanResult (System.Collections.Generic.IList<global::Android.Net.Wifi.ScanResult>? scanResults, string? ssId)
		{
			// Gets a local Java List reference for the managed list. The finally block deletes it
			// along with the string reference.
			IntPtr native_scanResults = global::Android.Runtime.JavaList<global::Android.Net.Wifi.ScanResult>.ToLocalJniHandle (scanResults);
			IntPtr native_ssId = global::Android.Runtime.JNIEnv.NewString (ssId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_scanResults);
				__args [1] = new JniArgumentValue (native_ssId);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("checkWifiIsInScanResult.(Ljava/util/List;Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				// Keeps the managed list alive while its Java reference is in use.
				global::System.GC.KeepAlive (scanResults);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_scanResults);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ssId);
			}
		}

		/// <summary>
		/// Takes no strings, so the only reference to delete is the one made for the list; the
		/// context and list wrappers are kept alive until the call returns.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("connectNearNetwork", "(Landroid/content/Context;Ljava/util/List;)Z", "")]
		public static unsafe bool ConnectNearNetwork (global::Android.Content.Context? context, System.Collections.Generic.IList<global::Android.Net.Wifi.ScanResult>? results)
		{
			IntPtr native_results = global::Android.Runtime.JavaList<global::Android.Net.Wifi.ScanResult>.ToLocalJniHandle (results);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_results);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("connectNearNetwork.(Landroid/content/Context;Ljava/util/List;)Z", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (results);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_results);
			}
		}

		/// <summary>
		/// Type goes to Java as a plain int with no range check here. For example, WificipherWpa
		/// sends 3, and a value with no matching constant is sent unchanged.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("createWifiConfig", "(Landroid/net/wifi/WifiManager;Ljava/lang/String;Ljava/lang/String;I)Landroid/net/wifi/WifiConfiguration;", "")]
		public static unsafe global::Android.Net.Wifi.WifiConfiguration? CreateWifiConfig (global::Android.Net.Wifi.WifiManager? mainWifi, string? SSID, string? Password, int Type)
		{
			// Both strings become local references that are freed together in the finally block.
			IntPtr native_SSID = global::Android.Runtime.JNIEnv.NewString (SSID);
			IntPtr native_Password = global::Android.Runtime.JNIEnv.NewString (Password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (mainWifi == null ? IntPtr.Zero : ((global::Java.Lang.Object) mainWifi).Handle);
				__args [1] = new JniArgumentValue (native_SSID);
				__args [2] = new JniArgumentValue (native_Password);
				__args [3] = new JniArgumentValue (Type);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createWifiConfig.(Landroid/net/wifi/WifiManager;Ljava/lang/String;Ljava/lang/String;I)Landroid/net/wifi/WifiConfiguration;", __args);
				return global::Java.Lang.Object.GetObject<global::Android.Net.Wifi.WifiConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (mainWifi);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_SSID);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_Password);
			}
		}

		/// <summary>
		/// Same shape as EnableNetwork and RemoveNetwork with a context and SSID; the only
		/// difference is the Java method it calls.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("disableNetwork", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool DisableNetwork (global::Android.Content.Context? context, string? ssId)
		{
			IntPtr native_ssId = global::Android.Runtime.JNIEnv.NewString (ssId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_ssId);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("disableNetwork.(Landroid/content/Context;Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ssId);
			}
		}

		/// <summary>
		/// This overload is picked for a context plus SSID and maps to its own JNI signature.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("enableNetwork", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool EnableNetwork (global::Android.Content.Context? context, string? ssId)
		{
			IntPtr native_ssId = global::Android.Runtime.JNIEnv.NewString (ssId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_ssId);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("enableNetwork.(Landroid/content/Context;Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ssId);
			}
		}

		/// <summary>
		/// This overload takes a WifiManager and a network id. It creates no local references, so
		/// its finally block only keeps the manager alive.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("enableNetwork", "(Landroid/net/wifi/WifiManager;I)Z", "")]
		public static unsafe bool EnableNetwork (global::Android.Net.Wifi.WifiManager? wifiManager, int netWorkId)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (wifiManager == null ? IntPtr.Zero : ((global::Java.Lang.Object) wifiManager).Handle);
				__args [1] = new JniArgumentValue (netWorkId);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("enableNetwork.(Landroid/net/wifi/WifiManager;I)Z", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (wifiManager);
			}
		}

		/// <summary>
		/// GetString converts the returned Java string and frees its local reference. The ! only
		/// silences nullable warnings: a null Java string still comes back as null, as the string?
		/// return type allows.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getBssid", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string? GetBssid (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getBssid.(Landroid/content/Context;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// This overload takes a Context; the one below takes a WifiManager. Each calls a different
		/// Java overload, chosen by signature.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getCurrentSSID", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string? GetCurrentSSID (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getCurrentSSID.(Landroid/content/Context;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("getCurrentSSID", "(Landroid/net/wifi/WifiManager;)Ljava/lang/String;", "")]
		public static unsafe string? GetCurrentSSID (global::Android.Net.Wifi.WifiManager? wifiManager)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (wifiManager == null ? IntPtr.Zero : ((global::Java.Lang.Object) wifiManager).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getCurrentSSID.(Landroid/net/wifi/WifiManager;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (wifiManager);
			}
		}

		/// <summary>
		/// Returns the Java WifiConfiguration wrapped as a managed object, or null when the Java
		/// method returns null.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getCurrentWifiConfig", "(Landroid/content/Context;)Landroid/net/wifi/WifiConfiguration;", "")]
		public static unsafe global::Android.Net.Wifi.WifiConfiguration? GetCurrentWifiConfig (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getCurrentWifiConfig.(Landroid/content/Context;)Landroid/net/wifi/WifiConfiguration;", __args);
				return global::Java.Lang.Object.GetObject<global::Android.Net.Wifi.WifiConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// FromJniHandle wraps the returned Java list in a JavaList instead of building a managed
		/// array, and takes ownership of the local reference; a null list gives null.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getExistConfig", "(Landroid/content/Context;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Android.Net.Wifi.WifiConfiguration>? GetExistConfig (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getExistConfig.(Landroid/content/Context;)Ljava/util/List;", __args);
				return global::Android.Runtime.JavaList<global::Android.Net.Wifi.WifiConfiguration>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// WifiManager counterpart of the Context overload above, with the same conversion of the
		/// result.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getExistConfig", "(Landroid/net/wifi/WifiManager;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Android.Net.Wifi.WifiConfiguration>? GetExistConfig (global::Android.Net.Wifi.WifiManager? wifiManager)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (wifiManager == null ? IntPtr.Zero : ((global::Java.Lang.Object) wifiManager).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getExistConfig.(Landroid/net/wifi/WifiManager;)Ljava/util/List;", __args);
				return global::Android.Runtime.JavaList<global::Android.Net.Wifi.WifiConfiguration>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (wifiManager);
			}
		}

		/// <summary>
		/// Returns the Java method's string as is; any formatting of the address is done on the
		/// Java side.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getIpAddress", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string? GetIpAddress (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getIpAddress.(Landroid/content/Context;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Same as the Context overload but takes a WifiManager. The parameter name is kept as it
		/// stands.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getIpAddress", "(Landroid/net/wifi/WifiManager;)Ljava/lang/String;", "")]
		public static unsafe string? GetIpAddress (global::Android.Net.Wifi.WifiManager? mMainWifi)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (mMainWifi == null ? IntPtr.Zero : ((global::Java.Lang.Object) mMainWifi).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getIpAddress.(Landroid/net/wifi/WifiManager;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (mMainWifi);
			}
		}

		/// <summary>
		/// Has a single WifiManager overload, unlike GetCurrentSSID, which has one for each
		/// argument type.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getSSID", "(Landroid/net/wifi/WifiManager;)Ljava/lang/String;", "")]
		public static unsafe string? GetSSID (global::Android.Net.Wifi.WifiManager? wifiManager)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (wifiManager == null ? IntPtr.Zero : ((global::Java.Lang.Object) wifiManager).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getSSID.(Landroid/net/wifi/WifiManager;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (wifiManager);
			}
		}

		/// <summary>
		/// Converts the list and SSID to Java references, then wraps the returned ScanResult, or
		/// null if there is none.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getScanResult", "(Ljava/util/List;Ljava/lang/String;)Landroid/net/wifi/ScanResult;", "")]
		public static unsafe global::Android.Net.Wifi.ScanResult? GetScanResult (System.Collections.Generic.IList<global::Android.Net.Wifi.ScanResult>? scanResults, string? ssId)
		{
			IntPtr native_scanResults = global::Android.Runtime.JavaList<global::Android.Net.Wifi.ScanResult>.ToLocalJniHandle (scanResults);
			IntPtr native_ssId = global::Android.Runtime.JNIEnv.NewString (ssId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_scanResults);
				__args [1] = new JniArgumentValue (native_ssId);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getScanResult.(Ljava/util/List;Ljava/lang/String;)Landroid/net/wifi/ScanResult;", __args);
				return global::Java.Lang.Object.GetObject<global::Android.Net.Wifi.ScanResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (scanResults);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_scanResults);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ssId);
			}
		}

		/// <summary>
		/// The input list is only read through its Java reference. The result is a separate list
		/// wrapper built from the Java return value.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getScanResultWithoutSsId", "(Ljava/util/List;Ljava/lang/String;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Android.Net.Wifi.ScanResult>? GetScanResultWithoutSsId (System.Collections.Generic.IList<global::Android.Net.Wifi.ScanResult>? scanResults, string? ssid)
		{
			IntPtr native_scanResults = global::Android.Runtime.JavaList<global::Android.Net.Wifi.ScanResult>.ToLocalJniHandle (scanResults);
			IntPtr native_ssid = global::Android.Runtime.JNIEnv.NewString (ssid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_scanResults);
				__args [1] = new JniArgumentValue (native_ssid);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getScanResultWithoutSsId.(Ljava/util/List;Ljava/lang/String;)Ljava/util/List;", __args);
				return global::Android.Runtime.JavaList<global::Android.Net.Wifi.ScanResult>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (scanResults);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_scanResults);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ssid);
			}
		}

		/// <summary>
		/// Returns a wrapper of the Java SupplicantState object, or null when Java returns null.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getSupplicantState", "(Landroid/net/wifi/WifiManager;)Landroid/net/wifi/SupplicantState;", "")]
		public static unsafe global::Android.Net.Wifi.SupplicantState? GetSupplicantState (global::Android.Net.Wifi.WifiManager? mMainWifi)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (mMainWifi == null ? IntPtr.Zero : ((global::Java.Lang.Object) mMainWifi).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getSupplicantState.(Landroid/net/wifi/WifiManager;)Landroid/net/wifi/SupplicantState;", __args);
				return global::Java.Lang.Object.GetObject<global::Android.Net.Wifi.SupplicantState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (mMainWifi);
			}
		}

		/// <summary>
		/// Looks up a configuration by SSID through a Context, and frees the SSID reference
		/// afterwards.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getWifiConfigBySSid", "(Landroid/content/Context;Ljava/lang/String;)Landroid/net/wifi/WifiConfiguration;", "")]
		public static unsafe global::Android.Net.Wifi.WifiConfiguration? GetWifiConfigBySSid (global::Android.Content.Context? context, string? ssid)
		{
			IntPtr native_ssid = global::Android.Runtime.JNIEnv.NewString (ssid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_ssid);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getWifiConfigBySSid.(Landroid/content/Context;Ljava/lang/String;)Landroid/net/wifi/WifiConfiguration;", __args);
				return global::Java.Lang.Object.GetObject<global::Android.Net.Wifi.WifiConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ssid);
			}
		}

		/// <summary>
		/// Its result can feed the WifiManager overloads in this class; a null result passed on
		/// becomes a null Java argument there.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getWifiManager", "(Landroid/content/Context;)Landroid/net/wifi/WifiManager;", "")]
		public static unsafe global::Android.Net.Wifi.WifiManager? GetWifiManager (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getWifiManager.(Landroid/content/Context;)Landroid/net/wifi/WifiManager;", __args);
				return global::Java.Lang.Object.GetObject<global::Android.Net.Wifi.WifiManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Takes only an int, so it creates no references and has nothing to keep alive; the
		/// finally block is empty. The string conversion follows the same rules as GetBssid.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("intToIp", "(I)Ljava/lang/String;", "")]
		public static unsafe string? IntToIp (int i)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (i);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("intToIp.(I)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Returns the Java boolean unchanged; the SSID reference is deleted whether the call
		/// succeeds or throws.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("isWifiConnected", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool IsWifiConnected (global::Android.Content.Context? context, string? ssId)
		{
			IntPtr native_ssId = global::Android.Runtime.JNIEnv.NewString (ssId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_ssId);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isWifiConnected.(Landroid/content/Context;Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ssId);
			}
		}

		/// <summary>
		/// Takes only the manager, so the finally block just keeps it alive for the length of the
		/// call.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("isWifiOpen", "(Landroid/net/wifi/WifiManager;)Z", "")]
		public static unsafe bool IsWifiOpen (global::Android.Net.Wifi.WifiManager? manager)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (manager == null ? IntPtr.Zero : ((global::Java.Lang.Object) manager).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isWifiOpen.(Landroid/net/wifi/WifiManager;)Z", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (manager);
			}
		}

		/// <summary>
		/// Like the other Context and SSID methods, it sends a null context as a null reference and
		/// deletes the SSID reference in finally.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("removeNetwork", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool RemoveNetwork (global::Android.Content.Context? context, string? ssId)
		{
			IntPtr native_ssId = global::Android.Runtime.JNIEnv.NewString (ssId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_ssId);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("removeNetwork.(Landroid/content/Context;Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ssId);
			}
		}

	}
}
