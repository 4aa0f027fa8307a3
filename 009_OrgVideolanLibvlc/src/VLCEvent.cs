/*
 * Exposes the Java fields of a libvlc event object (an int type code, two long arguments and one
 * float argument) as C# properties that read and write those fields through JNI. Each property
 * looks up its field ID on first access, stores it in a static, and then uses that ID with this
 * wrapper's Handle. class_ref finds and caches the Java class that every lookup needs. The class
 * is abstract, so instances reach C# only through the protected handle constructor.
 */
using System;
using Android.Runtime;

namespace Org.Videolan.Libvlc
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='VLCEvent']"
	[global::Android.Runtime.Register("org/videolan/libvlc/VLCEvent", DoNotGenerateAcw = true)]
	public abstract partial class VLCEvent : global::Java.Lang.Object
	{

		/// <summary>
		/// Field ID for arg1. It stays zero until the first get or set, and is then shared by all
		/// instances because a JNI field ID belongs to the class, not to an object.
		/// </summary>
		static IntPtr arg1_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='VLCEvent']/field[@name='arg1']"
		[Register ("arg1")]
		protected unsafe long Arg1 {
			get {
				// "J" is the JNI signature for a Java long, so the Java field must be declared
				// long for the lookup to match.
				if (arg1_jfieldId == IntPtr.Zero)
					arg1_jfieldId = JNIEnv.GetFieldID (class_ref, "arg1", "J");
				return JNIEnv.GetLongField (Handle, arg1_jfieldId);
			}
			set {
				if (arg1_jfieldId == IntPtr.Zero)
					arg1_jfieldId = JNIEnv.GetFieldID (class_ref, "arg1", "J");
				try {
					JNIEnv.SetField (Handle, arg1_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr arg2_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='VLCEvent']/field[@name='arg2']"
		[Register ("arg2")]
		protected unsafe long Arg2 {
			get {
				if (arg2_jfieldId == IntPtr.Zero)
					arg2_jfieldId = JNIEnv.GetFieldID (class_ref, "arg2", "J");
				return JNIEnv.GetLongField (Handle, arg2_jfieldId);
			}
			set {
				if (arg2_jfieldId == IntPtr.Zero)
					arg2_jfieldId = JNIEnv.GetFieldID (class_ref, "arg2", "J");
				try {
					JNIEnv.SetField (Handle, arg2_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr argf1_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='VLCEvent']/field[@name='argf1']"
		[Register ("argf1")]
		protected unsafe float Argf1 {
			get {
				// "F" is the JNI signature for a Java float.
				if (argf1_jfieldId == IntPtr.Zero)
					argf1_jfieldId = JNIEnv.GetFieldID (class_ref, "argf1", "F");
				return JNIEnv.GetFloatField (Handle, argf1_jfieldId);
			}
			set {
				if (argf1_jfieldId == IntPtr.Zero)
					argf1_jfieldId = JNIEnv.GetFieldID (class_ref, "argf1", "F");
				try {
					JNIEnv.SetField (Handle, argf1_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr type_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.videolan.libvlc']/class[@name='VLCEvent']/field[@name='type']"
		[Register ("type")]
		public unsafe int Type {
			get {
				// "I" is the JNI signature for a Java int.
				if (type_jfieldId == IntPtr.Zero)
					type_jfieldId = JNIEnv.GetFieldID (class_ref, "type", "I");
				return JNIEnv.GetIntField (Handle, type_jfieldId);
			}
			set {
				if (type_jfieldId == IntPtr.Zero)
					type_jfieldId = JNIEnv.GetFieldID (class_ref, "type", "I");
				try {
					JNIEnv.SetField (Handle, type_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the cached Java class reference. The `new` hides the base class member, so this
		/// class keeps its own.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass store the class there on the
				// first call and return the stored value on later calls.
				return JNIEnv.FindClass ("org/videolan/libvlc/VLCEvent", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which C# type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VLCEvent); }
		}

		/// <summary>
		/// Wraps an existing Java reference. transfer decides whether this wrapper takes ownership
		/// of that reference.
		/// </summary>
		protected VLCEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
