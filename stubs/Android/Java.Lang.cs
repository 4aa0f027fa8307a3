// Stands in for Java.Lang of Mono.Android (can't be had here): the managed peer base class and the
// java.lang types the bindings name. A peer's handle stays zero since no JVM is reached.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		public Object () { }
		public Object (IntPtr handle, JniHandleOwnership transfer) { Handle = handle; }

		public IntPtr Handle { get; private set; }
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => GetType ();

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) { Handle = value; }

		// Without a JVM no handle names a Java object, so there is no peer to find.
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class => null;
		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => null;

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing) { }
	}

	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed class Class : Object
	{
		public Class (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		Class (Type type) { Name = type.FullName; }

		public string Name { get; }
		public static Class FromType (Type type) => new Class (type);
	}

	// Native libraries have nothing to load into without a JVM.
	public static class JavaSystem
	{
		public static void LoadLibrary (string libname) { }
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object
	{
		protected Enum (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object, ICharSequence
	{
		public String (string value) { }
	}

	[Register ("java/lang/CharSequence", "", "Java.Lang.ICharSequenceInvoker")]
	public interface ICharSequence : IJavaObject, IJavaPeerable { }

	[Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
	public interface IRunnable : IJavaObject, IJavaPeerable
	{
		void Run ();
	}
}

namespace Java.Lang.Reflect
{
	[Register ("java/lang/reflect/Method", DoNotGenerateAcw = true)]
	public sealed class Method : Java.Lang.Object { }
}
