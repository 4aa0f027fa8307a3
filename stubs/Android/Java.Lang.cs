// Stands in for Java.Lang of Mono.Android (can't be had here): the managed peer base class and the
// java.lang types the bindings name. No JVM is reached: a peer made here keeps a zero handle, one for an
// object a binding call returned gets that call's made-up handle.
using System;
using System.Reflection;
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

		// A zero handle is null. Any other handle is an object an absent-JVM call returned (see
		// JniPeerMembers): it gets a new peer of the asked type, or for an interface or abstract class of
		// its invoker, as the runtime wraps a Java object it hasn't seen.
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			if (handle == IntPtr.Zero)
				return null;
			var type = typeof (T);
			if (type.IsInterface)
				type = type.Assembly.GetType (((RegisterAttribute) Attribute.GetCustomAttribute (type, typeof (RegisterAttribute))).Connector);
			else if (type.IsAbstract)
				type = type.Assembly.GetType (type.FullName + "Invoker");
			return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => GetObject<T> (handle, transfer);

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
