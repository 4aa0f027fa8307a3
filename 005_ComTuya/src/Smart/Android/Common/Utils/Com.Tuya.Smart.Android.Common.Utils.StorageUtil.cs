/*
 * Forwards cache-folder lookups to static Java methods that take an Android Context and return a
 * java.io.File wrapper or null. The two GetCacheDirectory overloads differ only in the
 * preferExternal flag, passed as a JNI boolean. GetOwnCacheDirectory also converts a folder name
 * into a temporary Java string that is freed after the call. All lookups go through one static
 * _members table for the Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Common.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='StorageUtil']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/common/utils/StorageUtil", DoNotGenerateAcw=true)]
	public class StorageUtil : global::Java.Lang.Object
	{

		/// <summary>
		/// As a C# const the string is copied into each caller at compile time, and the Java field
		/// is not read at run time.
		/// </summary>
		[global::Android.Runtime.Register ("CACHE_DIR_ROOT")]
		public const string CacheDirRoot = "/Tuya";

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; the lookups themselves are static and need no instance.
		/// </summary>
		protected StorageUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='StorageUtil']/constructor[@name='StorageUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe StorageUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips making a Java object when this wrapper is being built for one that already
			// exists.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The local reference is adopted by SetHandle before FinishCreateInstance runs the
				// Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='StorageUtil']/method[@name='getCacheDirectory' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getCacheDirectory", "(Landroid/content/Context;)Ljava/io/File;", "")]
		public static unsafe global::Java.IO.File? GetCacheDirectory (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to Java as a null reference; nothing is checked on the
				// managed side.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getCacheDirectory.(Landroid/content/Context;)Ljava/io/File;", __args);
				// Wraps the returned Java File and takes over its local reference; a null Java
				// result gives null.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='StorageUtil']/method[@name='getCacheDirectory' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean']]"
		[Register ("getCacheDirectory", "(Landroid/content/Context;Z)Ljava/io/File;", "")]
		public static unsafe global::Java.IO.File? GetCacheDirectory (global::Android.Content.Context? context, bool preferExternal)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The flag goes to Java as a JNI boolean, choosing the two-argument Java overload
				// by its descriptor.
				__args [1] = new JniArgumentValue (preferExternal);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getCacheDirectory.(Landroid/content/Context;Z)Ljava/io/File;", __args);
				// Same wrapping as the one-argument overload: the File wrapper owns the returned
				// reference.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='StorageUtil']/method[@name='getOwnCacheDirectory' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("getOwnCacheDirectory", "(Landroid/content/Context;Ljava/lang/String;)Ljava/io/File;", "")]
		public static unsafe global::Java.IO.File? GetOwnCacheDirectory (global::Android.Content.Context? context, string? cacheDir)
		{
			// The folder name becomes a Java string local reference for the duration of the call.
			IntPtr native_cacheDir = JNIEnv.NewString (cacheDir);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_cacheDir);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getOwnCacheDirectory.(Landroid/content/Context;Ljava/lang/String;)Ljava/io/File;", __args);
				// Returns the File that Java built for the given folder name, or null if Java
				// returned null.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary string and keeps context alive until the Java call has
				// finished, whether it returned or threw.
				JNIEnv.DeleteLocalRef (native_cacheDir);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Keyed by the Java class path; all three lookups find their method IDs through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/tuya/smart/android/common/utils/StorageUtil", typeof (StorageUtil));
	}
}
