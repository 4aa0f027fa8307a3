/*
 * Exposes a Java utility class and its nested MachineSpecs and ElfData classes to .NET through
 * JNI. Each static wrapper looks up its Java method ID once, keeps it in a static field, packs its
 * arguments into a JValue array and calls the static Java method on the class reference. The Java
 * result comes back as a local reference, and the wrapper turns it into a .NET string, string
 * array, byte array, bool or wrapper object. Every lookup first resolves the class through
 * class_ref, which caches the class handle in java_class_handle. MachineSpecs, as returned by
 * GetMachineSpecs, reads and writes its Java object's fields directly through cached field IDs
 * rather than copying them.
 */
using System;
using Android.Runtime;

namespace Org.Videolan.Libvlc.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil']"
	[global::Android.Runtime.Register ("org/videolan/libvlc/util/VLCUtil", DoNotGenerateAcw=true)]
	public class VLCUtil : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil']/field[@name='TAG' and @type='java.lang.String']"
		[global::Android.Runtime.Register ("TAG")]
		public const string Tag = (string) "VLC/LibVLC/Util";

		/// <summary>
		/// Starts as IntPtr.Zero and is filled by JNIEnv.FindClass on the first class_ref access.
		/// Every method and field ID lookup in this class depends on it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The handle is passed by ref, so only the first access resolves the class by name
				// and later accesses return the stored handle.
				return JNIEnv.FindClass ("org/videolan/libvlc/util/VLCUtil", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the Java class this wrapper is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Pairs with ThresholdClass by naming the .NET type that matches that Java class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VLCUtil); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value says whether this wrapper
		/// takes over the given reference or leaves it to the caller.
		/// </summary>
		protected VLCUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor, looked up on first direct construction
		/// and reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil']/constructor[@name='VLCUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public VLCUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer can already be attached to this instance before the body runs, and
			// creating a second Java object would replace it. In that case the constructor stops
			// here.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// A .NET subclass needs a Java object of its own matching type, so creation goes
				// by the runtime type instead of the cached constructor ID of this class.
				if (((object) this).GetType () != typeof (VLCUtil)) {
					SetHandle (
							JNIEnv.StartCreateInstance (((object) this).GetType (), __id),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, __id);
					return;
				}

				// The constructor ID is looked up only once. Later direct constructions reuse it.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The new object arrives as a local reference. TransferLocalRef lets the wrapper
				// take ownership of it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Holds the cached ID of the static Java getErrorMsg method, which is resolved on first
		/// use of ErrorMsg.
		/// </summary>
		static IntPtr id_getErrorMsg;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil']/method[@name='getErrorMsg' and count(parameter)=0]"
		public static unsafe string ErrorMsg {
			// The getter is bound to the Java method getErrorMsg, which takes no arguments and
			// returns a Java String per the descriptor.
			[Register ("getErrorMsg", "()Ljava/lang/String;", "GetGetErrorMsgHandler")]
			get {
				if (id_getErrorMsg == IntPtr.Zero)
					id_getErrorMsg = JNIEnv.GetStaticMethodID (class_ref, "getErrorMsg", "()Ljava/lang/String;");
				try {
					// The Java String comes back as a local reference. GetString turns it into a
					// .NET string and, because of TransferLocalRef, releases that reference.
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getErrorMsg), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		static IntPtr id_UriFromMrl_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil']/method[@name='UriFromMrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("UriFromMrl", "(Ljava/lang/String;)Landroid/net/Uri;", "")]
		public static unsafe global::Android.Net.Uri UriFromMrl (string p0)
		{
			// The descriptor takes one String and returns an android.net.Uri, so this ID fits this
			// overload only.
			if (id_UriFromMrl_Ljava_lang_String_ == IntPtr.Zero)
				id_UriFromMrl_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "UriFromMrl", "(Ljava/lang/String;)Landroid/net/Uri;");
			// NewString creates a Java string as a local reference owned by this method. The
			// finally block frees it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One JValue slot, matching the single String parameter in the descriptor.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// GetObject wraps the returned Java Uri in an Android.Net.Uri and takes over its
				// local reference.
				var __rsval = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallStaticObjectMethod  (class_ref, id_UriFromMrl_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				// Runs whether the call returns or throws, so the argument string is deleted on
				// every path. Leftover local references would otherwise pile up until the thread
				// returns to Java.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID for encodeVLCString, which takes one String and returns one String.
		/// </summary>
		static IntPtr id_encodeVLCString_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil']/method[@name='encodeVLCString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("encodeVLCString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncodeVLCString (string p0)
		{
			if (id_encodeVLCString_Ljava_lang_String_ == IntPtr.Zero)
				id_encodeVLCString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "encodeVLCString", "(Ljava/lang/String;)Ljava/lang/String;");
			// Same ownership pattern as UriFromMrl: this method creates the argument string and
			// deletes it in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The string result is converted to .NET and its local reference is released, so
				// only the argument is left to clean up.
				var __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_encodeVLCString_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		
		/// <summary>
		/// Cached ID for encodeVLCUri, which takes a Uri and returns a String.
		/// </summary>
		static IntPtr id_encodeVLCUri_Landroid_net_Uri_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil']/method[@name='encodeVLCUri' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("encodeVLCUri", "(Landroid/net/Uri;)Ljava/lang/String;", "")]
		public static unsafe string EncodeVLCUri (global::Android.Net.Uri p0)
		{
			if (id_encodeVLCUri_Landroid_net_Uri_ == IntPtr.Zero)
				id_encodeVLCUri_Landroid_net_Uri_ = JNIEnv.GetStaticMethodID (class_ref, "encodeVLCUri", "(Landroid/net/Uri;)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The Uri already has a Java handle, and JValue carries that handle. No new local
				// reference is made, so the finally block has nothing to free.
				__args [0] = new JValue (p0);
				var __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_encodeVLCUri_Landroid_net_Uri_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for getABIList. The descriptor ()[Ljava/lang/String; means no arguments and a
		/// String array result.
		/// </summary>
		static IntPtr id_getABIList;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil']/method[@name='getABIList' and count(parameter)=0]"
		[Register ("getABIList", "()[Ljava/lang/String;", "")]
		public static unsafe string[] GetABIList ()
		{
			if (id_getABIList == IntPtr.Zero)
				id_getABIList = JNIEnv.GetStaticMethodID (class_ref, "getABIList", "()[Ljava/lang/String;");
			try {
				// GetArray converts the returned Java array to a managed array of the given
				// element type. The cast to string[] relies on that element type being
				// typeof(string).
				return (string[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_getABIList), JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}
		
		/// <summary>
		/// Cached ID for getABIList21, a separate Java method with the same signature as getABIList
		/// and its own ID.
		/// </summary>
		static IntPtr id_getABIList21;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil']/method[@name='getABIList21' and count(parameter)=0]"
		[Register ("getABIList21", "()[Ljava/lang/String;", "")]
		public static unsafe string[] GetABIList21 ()
		{
			if (id_getABIList21 == IntPtr.Zero)
				id_getABIList21 = JNIEnv.GetStaticMethodID (class_ref, "getABIList21", "()[Ljava/lang/String;");
			try {
				// Follows the same conversion as GetABIList, but calls getABIList21.
				return (string[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_getABIList21), JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}
		
		/// <summary>
		/// Cached ID for getMachineSpecs, whose result type is the nested Java class
		/// VLCUtil$MachineSpecs.
		/// </summary>
		static IntPtr id_getMachineSpecs;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil']/method[@name='getMachineSpecs' and count(parameter)=0]"
		[Register ("getMachineSpecs", "()Lorg/videolan/libvlc/util/VLCUtil$MachineSpecs;", "")]
		public static unsafe global::Org.Videolan.Libvlc.Util.VLCUtil.MachineSpecs GetMachineSpecs ()
		{
			if (id_getMachineSpecs == IntPtr.Zero)
				id_getMachineSpecs = JNIEnv.GetStaticMethodID (class_ref, "getMachineSpecs", "()Lorg/videolan/libvlc/util/VLCUtil$MachineSpecs;");
			try {
				// The Java result is wrapped as the nested MachineSpecs class. Its properties then
				// read and write that Java object's fields.
				return global::Java.Lang.Object.GetObject<global::Org.Videolan.Libvlc.Util.VLCUtil.MachineSpecs> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMachineSpecs), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		/// <summary>
		/// The two getThumbnail overloads have different descriptors, so each has its own ID field.
		/// One overload cannot reuse the other's ID.
		/// </summary>
		static IntPtr id_getThumbnail_Lorg_videolan_libvlc_LibVLC_Landroid_net_Uri_II;
		static IntPtr id_getThumbnail_Lorg_videolan_libvlc_Media_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil']/method[@name='getThumbnail' and count(parameter)=4 and parameter[1][@type='org.videolan.libvlc.LibVLC'] and parameter[2][@type='android.net.Uri'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("getThumbnail", "(Lorg/videolan/libvlc/LibVLC;Landroid/net/Uri;II)[B", "")]
		public static unsafe byte[] GetThumbnail (global::Org.Videolan.Libvlc.LibVLCLibVLC p0, global::Android.Net.Uri p1, int p2, int p3)
		{
			// Matches the four-parameter descriptor (LibVLC, Uri, int, int) returning [B, a Java
			// byte array.
			if (id_getThumbnail_Lorg_videolan_libvlc_LibVLC_Landroid_net_Uri_II == IntPtr.Zero)
				id_getThumbnail_Lorg_videolan_libvlc_LibVLC_Landroid_net_Uri_II = JNIEnv.GetStaticMethodID (class_ref, "getThumbnail", "(Lorg/videolan/libvlc/LibVLC;Landroid/net/Uri;II)[B");
			try {
				// Four slots in descriptor order. For example, p0 and p1 go in slots 0 and 1 as
				// object handles, and p2 and p3 go in slots 2 and 3 as the two Java ints.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// The Java byte array is converted with element type byte and its local reference
				// is released.
				var __rsval = (byte[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_getThumbnail_Lorg_videolan_libvlc_LibVLC_Landroid_net_Uri_II, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				return __rsval;
			} finally {
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil']/method[@name='getThumbnail' and count(parameter)=3 and parameter[1][@type='org.videolan.libvlc.Media'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getThumbnail", "(Lorg/videolan/libvlc/Media;II)[B", "")]
		public static unsafe byte[] GetThumbnail (global::Org.Videolan.Libvlc.MediaLibVLC p0, int p1, int p2)
		{
			// Matches the three-parameter descriptor (Media, int, int). The LibVLC and Uri
			// overload uses a different ID.
			if (id_getThumbnail_Lorg_videolan_libvlc_Media_II == IntPtr.Zero)
				id_getThumbnail_Lorg_videolan_libvlc_Media_II = JNIEnv.GetStaticMethodID (class_ref, "getThumbnail", "(Lorg/videolan/libvlc/Media;II)[B");
			try {
				// Three slots: the Media handle, then the two ints in the order given.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// Converted the same way as the other overload: a Java byte array becomes byte[].
				var __rsval = (byte[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_getThumbnail_Lorg_videolan_libvlc_Media_II, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				return __rsval;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for hasCompatibleCPU, which takes a Context and returns a Java boolean (Z).
		/// </summary>
		static IntPtr id_hasCompatibleCPU_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil']/method[@name='hasCompatibleCPU' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("hasCompatibleCPU", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool HasCompatibleCPU (global::Android.Content.Context p0)
		{
			if (id_hasCompatibleCPU_Landroid_content_Context_ == IntPtr.Zero)
				id_hasCompatibleCPU_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "hasCompatibleCPU", "(Landroid/content/Context;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A primitive boolean comes back directly, so there is no returned reference to
				// convert or release.
				var __rsval = JNIEnv.CallStaticBooleanMethod  (class_ref, id_hasCompatibleCPU_Landroid_content_Context_, __args);
				return __rsval;
			} finally {
			}
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil.ElfData']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/util/VLCUtil$ElfData", DoNotGenerateAcw=true)]
		public class ElfData : global::Java.Lang.Object {

			/// <summary>
			/// ElfData resolves and caches its own class handle, separate from the outer class's.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The $ in the name marks the nested Java class ElfData inside VLCUtil.
					return JNIEnv.FindClass ("org/videolan/libvlc/util/VLCUtil$ElfData", ref java_class_handle);
				}
			}

			/// <summary>
			/// Reports the nested Java class, not the outer one, so the base works against
			/// ElfData's own class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ElfData); }
			}

			/// <summary>
			/// The only constructor takes an existing handle. Instances come from Java objects that
			/// already exist and are not created from .NET.
			/// </summary>
			protected ElfData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil.MachineSpecs']"
		[global::Android.Runtime.Register ("org/videolan/libvlc/util/VLCUtil$MachineSpecs", DoNotGenerateAcw=true)]
		public class MachineSpecs : global::Java.Lang.Object {
			/// <summary>
			/// Field ID of the Java float field bogoMIPS. Whichever accessor runs first looks it
			/// up, and both share it.
			/// </summary>
			static IntPtr bogoMIPS_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil.MachineSpecs']/field[@name='bogoMIPS' and @type='float']"
			[Register ("bogoMIPS")]
			public float BogoMIPS {
				get {
					if (bogoMIPS_jfieldId == IntPtr.Zero)
						bogoMIPS_jfieldId = JNIEnv.GetFieldID (class_ref, "bogoMIPS", "F");
					// Reads straight from the Java object behind Handle. Nothing is cached in
					// .NET, so each read sees the current Java value.
					return JNIEnv.GetFloatField (Handle, bogoMIPS_jfieldId);
				}
				set {
					if (bogoMIPS_jfieldId == IntPtr.Zero)
						bogoMIPS_jfieldId = JNIEnv.GetFieldID (class_ref, "bogoMIPS", "F");
					try {
					// Writes into the Java object, so Java code holding the same object sees the
					// new value.
					JNIEnv.SetField (Handle, bogoMIPS_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Field ID for the float field frequency (descriptor F), shared by getter and setter.
			/// </summary>
			static IntPtr frequency_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil.MachineSpecs']/field[@name='frequency' and @type='float']"
			[Register ("frequency")]
			public float Frequency {
				get {
					if (frequency_jfieldId == IntPtr.Zero)
						frequency_jfieldId = JNIEnv.GetFieldID (class_ref, "frequency", "F");
					// Reads the current float value from the Java object on each call.
					return JNIEnv.GetFloatField (Handle, frequency_jfieldId);
				}
				set {
					if (frequency_jfieldId == IntPtr.Zero)
						frequency_jfieldId = JNIEnv.GetFieldID (class_ref, "frequency", "F");
					try {
					JNIEnv.SetField (Handle, frequency_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Field ID for the boolean field hasArmV6. The descriptor Z selects a Java boolean.
			/// </summary>
			static IntPtr hasArmV6_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil.MachineSpecs']/field[@name='hasArmV6' and @type='boolean']"
			[Register ("hasArmV6")]
			public bool HasArmV6 {
				get {
					if (hasArmV6_jfieldId == IntPtr.Zero)
						hasArmV6_jfieldId = JNIEnv.GetFieldID (class_ref, "hasArmV6", "Z");
					// GetBooleanField returns the Java boolean as a .NET bool.
					return JNIEnv.GetBooleanField (Handle, hasArmV6_jfieldId);
				}
				set {
					if (hasArmV6_jfieldId == IntPtr.Zero)
						hasArmV6_jfieldId = JNIEnv.GetFieldID (class_ref, "hasArmV6", "Z");
					try {
					JNIEnv.SetField (Handle, hasArmV6_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Field ID for the boolean field hasArmV7, cached on first access from either
			/// accessor.
			/// </summary>
			static IntPtr hasArmV7_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil.MachineSpecs']/field[@name='hasArmV7' and @type='boolean']"
			[Register ("hasArmV7")]
			public bool HasArmV7 {
				get {
					if (hasArmV7_jfieldId == IntPtr.Zero)
						hasArmV7_jfieldId = JNIEnv.GetFieldID (class_ref, "hasArmV7", "Z");
					return JNIEnv.GetBooleanField (Handle, hasArmV7_jfieldId);
				}
				set {
					if (hasArmV7_jfieldId == IntPtr.Zero)
						hasArmV7_jfieldId = JNIEnv.GetFieldID (class_ref, "hasArmV7", "Z");
					try {
					JNIEnv.SetField (Handle, hasArmV7_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Field ID for the boolean field hasFpu, cached on first access.
			/// </summary>
			static IntPtr hasFpu_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil.MachineSpecs']/field[@name='hasFpu' and @type='boolean']"
			[Register ("hasFpu")]
			public bool HasFpu {
				get {
					if (hasFpu_jfieldId == IntPtr.Zero)
						hasFpu_jfieldId = JNIEnv.GetFieldID (class_ref, "hasFpu", "Z");
					return JNIEnv.GetBooleanField (Handle, hasFpu_jfieldId);
				}
				set {
					if (hasFpu_jfieldId == IntPtr.Zero)
						hasFpu_jfieldId = JNIEnv.GetFieldID (class_ref, "hasFpu", "Z");
					try {
					JNIEnv.SetField (Handle, hasFpu_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Field ID for the boolean field hasMips, cached on first access.
			/// </summary>
			static IntPtr hasMips_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil.MachineSpecs']/field[@name='hasMips' and @type='boolean']"
			[Register ("hasMips")]
			public bool HasMips {
				get {
					if (hasMips_jfieldId == IntPtr.Zero)
						hasMips_jfieldId = JNIEnv.GetFieldID (class_ref, "hasMips", "Z");
					return JNIEnv.GetBooleanField (Handle, hasMips_jfieldId);
				}
				set {
					if (hasMips_jfieldId == IntPtr.Zero)
						hasMips_jfieldId = JNIEnv.GetFieldID (class_ref, "hasMips", "Z");
					try {
					JNIEnv.SetField (Handle, hasMips_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Field ID for the boolean field hasNeon, cached on first access.
			/// </summary>
			static IntPtr hasNeon_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil.MachineSpecs']/field[@name='hasNeon' and @type='boolean']"
			[Register ("hasNeon")]
			public bool HasNeon {
				get {
					if (hasNeon_jfieldId == IntPtr.Zero)
						hasNeon_jfieldId = JNIEnv.GetFieldID (class_ref, "hasNeon", "Z");
					return JNIEnv.GetBooleanField (Handle, hasNeon_jfieldId);
				}
				set {
					if (hasNeon_jfieldId == IntPtr.Zero)
						hasNeon_jfieldId = JNIEnv.GetFieldID (class_ref, "hasNeon", "Z");
					try {
					JNIEnv.SetField (Handle, hasNeon_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Field ID for the boolean field hasX86, cached on first access.
			/// </summary>
			static IntPtr hasX86_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil.MachineSpecs']/field[@name='hasX86' and @type='boolean']"
			[Register ("hasX86")]
			public bool HasX86 {
				get {
					if (hasX86_jfieldId == IntPtr.Zero)
						hasX86_jfieldId = JNIEnv.GetFieldID (class_ref, "hasX86", "Z");
					return JNIEnv.GetBooleanField (Handle, hasX86_jfieldId);
				}
				set {
					if (hasX86_jfieldId == IntPtr.Zero)
						hasX86_jfieldId = JNIEnv.GetFieldID (class_ref, "hasX86", "Z");
					try {
					JNIEnv.SetField (Handle, hasX86_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Field ID for the boolean field is64bits, cached on first access.
			/// </summary>
			static IntPtr is64bits_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil.MachineSpecs']/field[@name='is64bits' and @type='boolean']"
			[Register ("is64bits")]
			public bool Is64bits {
				get {
					if (is64bits_jfieldId == IntPtr.Zero)
						is64bits_jfieldId = JNIEnv.GetFieldID (class_ref, "is64bits", "Z");
					return JNIEnv.GetBooleanField (Handle, is64bits_jfieldId);
				}
				set {
					if (is64bits_jfieldId == IntPtr.Zero)
						is64bits_jfieldId = JNIEnv.GetFieldID (class_ref, "is64bits", "Z");
					try {
					JNIEnv.SetField (Handle, is64bits_jfieldId, value);
					} finally {
					}
				}
			}

			static IntPtr processors_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil.MachineSpecs']/field[@name='processors' and @type='int']"
			[Register ("processors")]
			public int Processors {
				get {
					if (processors_jfieldId == IntPtr.Zero)
						processors_jfieldId = JNIEnv.GetFieldID (class_ref, "processors", "I");
					// Returns the Java int as is. Any limits on its value are set by the Java
					// side, not here.
					return JNIEnv.GetIntField (Handle, processors_jfieldId);
				}
				set {
					if (processors_jfieldId == IntPtr.Zero)
						processors_jfieldId = JNIEnv.GetFieldID (class_ref, "processors", "I");
					try {
					JNIEnv.SetField (Handle, processors_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Class handle for VLCUtil$MachineSpecs. Every field ID lookup above resolves against
			/// this class.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("org/videolan/libvlc/util/VLCUtil$MachineSpecs", ref java_class_handle);
				}
			}

			/// <summary>
			/// Reports the MachineSpecs Java class to the base, matching the fields looked up
			/// through class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (MachineSpecs); }
			}

			/// <summary>
			/// Used when wrapping an existing Java object, such as the one GetMachineSpecs returns.
			/// </summary>
			protected MachineSpecs (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached no-argument constructor ID for MachineSpecs. It is separate from the outer
			/// class's id_ctor.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.videolan.libvlc.util']/class[@name='VLCUtil.MachineSpecs']/constructor[@name='VLCUtil.MachineSpecs' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public MachineSpecs () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// As in the outer constructor, an already attached Java peer stops a second Java
				// object from being created.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				try {
					// A .NET subclass of MachineSpecs is created through its runtime type, so its
					// Java object matches that type.
					if (((object) this).GetType () != typeof (MachineSpecs)) {
						SetHandle (
								JNIEnv.StartCreateInstance (((object) this).GetType (), __id),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, __id);
						return;
					}

					// Looked up only on the first direct construction of MachineSpecs itself.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					// The new local reference is handed to this wrapper with TransferLocalRef.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}
			
		}
		
	}
}
