/*
 * Binds a Java file helper whose static methods delete, check, read, rename and write files. File
 * arguments pass as the handle of an existing Java File object, or as a null handle when the
 * argument is null. String arguments are converted to new Java strings that are freed after the
 * call. Results come back as bool, byte[] or string, converted from the Java return value, and
 * nothing is copied back because Java strings cannot change.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Common.Utils {
	[global::Android.Runtime.Register ("com/tuya/smart/android/common/utils/FileUtil", DoNotGenerateAcw = true)]
	public class FileUtil : global::Java.Lang.Object {
		/// <summary>
		/// Cached Java class and method IDs; every static call below is resolved through it by name
		/// and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/smart/android/common/utils/FileUtil", typeof (FileUtil));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected FileUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe FileUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle that is already set means Java created this object first, so no second Java
			// instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='FileUtil']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("delete", "(Ljava/io/File;)V", "")]
		public static unsafe void Delete (global::Java.IO.File? file)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Passes the File's own handle, so no local reference is created and none needs
				// freeing; a null file becomes a null handle.
				__args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				_members.StaticMethods.InvokeVoidMethod ("delete.(Ljava/io/File;)V", __args);
			}
			finally {
				// Keeps the File wrapper alive so that its handle stays valid until the Java call
				// returns.
				GC.KeepAlive (file);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='FileUtil']/method[@name='deleteFileSafely' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("deleteFileSafely", "(Ljava/io/File;)Z", "")]
		public static unsafe bool DeleteFileSafely (global::Java.IO.File? file)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				// Unlike Delete, this returns the Java method's bool result.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("deleteFileSafely.(Ljava/io/File;)Z", __args);
				return __rm;
			}
			finally {
				GC.KeepAlive (file);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='FileUtil']/method[@name='isExists' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isExists", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsExists (string? path)
		{
			// path is converted to a new Java string, and its local reference is freed in finally
			// even if the call throws.
			IntPtr native_path = global::Android.Runtime.JNIEnv.NewString (path);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_path);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isExists.(Ljava/lang/String;)Z", __args);
				return __rm;
			}
			finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_path);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='FileUtil']/method[@name='readFile' and count(parameter)=3 and parameter[1][@type='java.io.File'] and parameter[2][@type='long'] and parameter[3][@type='int']]"
		[Register ("readFile", "(Ljava/io/File;JI)[B", "")]
		public static unsafe byte[]? ReadFile (global::Java.IO.File? file, long start, int readSize)
		{
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				// start is a JNI long, so offsets past 2 GB fit, while readSize is an int; neither
				// value is checked here.
				__args [1] = new JniArgumentValue (start);
				__args [2] = new JniArgumentValue (readSize);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("readFile.(Ljava/io/File;JI)[B", __args);
				// The Java byte array is converted to a managed byte[], and its local reference is
				// released in the same step.
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			}
			finally {
				GC.KeepAlive (file);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='FileUtil']/method[@name='readFileByLine' and count(parameter)=3 and parameter[1][@type='java.io.File'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("readFileByLine", "(Ljava/io/File;II)Ljava/lang/String;", "")]
		public static unsafe string? ReadFileByLine (global::Java.IO.File? file, int start, int lineSize)
		{
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				// Both start and lineSize are ints here, unlike the long start in ReadFile.
				__args [1] = new JniArgumentValue (start);
				__args [2] = new JniArgumentValue (lineSize);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("readFileByLine.(Ljava/io/File;II)Ljava/lang/String;", __args);
				// The returned Java string is converted to a managed string, and its local
				// reference is released.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally {
				GC.KeepAlive (file);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='FileUtil']/method[@name='renameFilePath' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("renameFilePath", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public static unsafe bool RenameFilePath (string? tempPath, string? apkPath)
		{
			IntPtr native_tempPath = global::Android.Runtime.JNIEnv.NewString (tempPath);
			IntPtr native_apkPath = global::Android.Runtime.JNIEnv.NewString (apkPath);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tempPath);
				__args [1] = new JniArgumentValue (native_apkPath);
				// Returns the Java method's bool result unchanged; both path strings are freed in
				// finally.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("renameFilePath.(Ljava/lang/String;Ljava/lang/String;)Z", __args);
				return __rm;
			}
			finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tempPath);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_apkPath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='FileUtil']/method[@name='writeData' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("writeData", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void WriteData (string? filePath, string? data)
		{
			// Marshalled like RenameFilePath, but the Java method returns void, so this wrapper
			// has no result to pass back.
			IntPtr native_filePath = global::Android.Runtime.JNIEnv.NewString (filePath);
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_filePath);
				__args [1] = new JniArgumentValue (native_data);
				_members.StaticMethods.InvokeVoidMethod ("writeData.(Ljava/lang/String;Ljava/lang/String;)V", __args);
			}
			finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filePath);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='FileUtil']/method[@name='writeDataAppend' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("writeDataAppend", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void WriteDataAppend (string? filePath, string? data)
		{
			// Same marshalling as WriteData; only the Java method called differs.
			IntPtr native_filePath = global::Android.Runtime.JNIEnv.NewString (filePath);
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_filePath);
				__args [1] = new JniArgumentValue (native_data);
				_members.StaticMethods.InvokeVoidMethod ("writeDataAppend.(Ljava/lang/String;Ljava/lang/String;)V", __args);
			}
			finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filePath);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
			}
		}

	}
}
