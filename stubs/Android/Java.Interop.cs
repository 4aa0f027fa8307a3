// Stands in for Java.Interop of Mono.Android (can't be had here): peer members, references and
// argument values with the shapes the bindings call. No JVM is reached: invocations return default values
// (a method returning an object gives a new object of its declared type) and are told of by MethodInvoked.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable { }

	public enum JniObjectReferenceType { Invalid, Local, Global, WeakGlobal }

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
		{
			Handle = handle;
			Type = type;
		}
		public IntPtr Handle { get; }
		public JniObjectReferenceType Type { get; }
		public bool IsValid => Handle != IntPtr.Zero;
	}

	public struct JniArgumentValue
	{
		readonly long l;
		readonly double d;
		public JniArgumentValue (bool value) : this (value ? 1 : 0) { }
		public JniArgumentValue (sbyte value) : this ((long) value) { }
		public JniArgumentValue (char value) : this ((long) value) { }
		public JniArgumentValue (short value) : this ((long) value) { }
		public JniArgumentValue (int value) : this ((long) value) { }
		public JniArgumentValue (long value) { l = value; d = 0; }
		public JniArgumentValue (float value) : this ((double) value) { }
		public JniArgumentValue (double value) { l = 0; d = value; }
		public JniArgumentValue (IntPtr value) : this (value.ToInt64 ()) { }
		public JniArgumentValue (JniObjectReference value) : this (value.Handle) { }
	}

	public class JniType
	{
		public JniType (string name) { Name = name; }
		public string Name { get; }
		/// <summary>
		/// Always a zero reference here, where Java.Interop holds the Java class of this type.
		/// </summary>
		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields ();
			StaticFields = new JniStaticFields ();
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		/// <summary>
		/// Tells of every method call made through peer members (Java type name, "name.signature"): the
		/// calls reach no JVM, so this is where they can be followed.
		/// </summary>
		public static event Action<string, string> MethodInvoked;

		static long lastHandle;

		void Invoked (string encodedMember) => MethodInvoked?.Invoke (JniPeerTypeName, encodedMember);

		// The object a call returns: a new non-zero reference, which Java.Lang.Object.GetObject wraps in a
		// new peer of the type the binding asks for.
		JniObjectReference InvokedForObject (string encodedMember)
		{
			Invoked (encodedMember);
			// Interlocked keeps handles distinct when calls come from several threads, and
			// counting from one keeps them non-zero.
			return new JniObjectReference ((IntPtr) System.Threading.Interlocked.Increment (ref lastHandle), JniObjectReferenceType.Local);
		}

		public unsafe sealed class JniInstanceMethods
		{
			readonly JniPeerMembers members;
			internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }
			/// <summary>
			/// No Java object is created, so a peer built through this keeps a zero handle, and
			/// FinishCreateInstance does nothing.
			/// </summary>
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) => default;
			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }
			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => members.Invoked (encodedMember);
			public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => members.Invoked (encodedMember);
			public void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => members.Invoked (encodedMember);
			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { members.Invoked (encodedMember); return false; }
			public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { members.Invoked (encodedMember); return false; }
			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { members.Invoked (encodedMember); return 0; }
			public int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { members.Invoked (encodedMember); return 0; }
			public long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { members.Invoked (encodedMember); return 0; }
			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => members.InvokedForObject (encodedMember);
			public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => members.InvokedForObject (encodedMember);
		}

		public unsafe sealed class JniStaticMethods
		{
			readonly JniPeerMembers members;
			internal JniStaticMethods (JniPeerMembers members) { this.members = members; }
			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => members.Invoked (encodedMember);
			public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) { members.Invoked (encodedMember); return false; }
			public int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) { members.Invoked (encodedMember); return 0; }
			public long InvokeInt64Method (string encodedMember, JniArgumentValue* parameters) { members.Invoked (encodedMember); return 0; }
			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => members.InvokedForObject (encodedMember);
		}

		/// <summary>
		/// Field reads give false or a zero reference and writes are dropped, and, unlike method
		/// calls, none of them is told of through MethodInvoked.
		/// </summary>
		public sealed class JniInstanceFields
		{
			public bool GetBooleanValue (string encodedMember, IJavaPeerable self) => false;
			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => default;
			public void SetValue (string encodedMember, IJavaPeerable self, bool value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, int value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, long value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) { }
		}

		public sealed class JniStaticFields
		{
			public bool GetBooleanValue (string encodedMember) => false;
			public JniObjectReference GetObjectValue (string encodedMember) => default;
			public void SetValue (string encodedMember, bool value) { }
			public void SetValue (string encodedMember, int value) { }
			public void SetValue (string encodedMember, JniObjectReference value) { }
		}
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string [] typeParameters) { TypeParameters = typeParameters; }
		public string [] TypeParameters { get; }
	}

	public static class EventHelper
	{
		// Keeps one implementor per source: created on the first handler, dropped when it has none left.
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			TImplementor impl = null;
			if (implementor == null || !TryGet (implementor, out impl)) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (implementor == null || !TryGet (implementor, out TImplementor impl))
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (impl);
				implementor = null;
				impl.Dispose ();
			}
		}

		static bool TryGet<T> (WeakReference r, out T value) where T : class
		{
			value = r.Target as T;
			return value != null;
		}
	}

	public static class TypeManager
	{
		static readonly List<Tuple<string [], Converter<string, Type> []>> packages = new List<Tuple<string [], Converter<string, Type> []>> ();

		/// <summary>
		/// The lookups are only stored, and nothing in this stub consults them when resolving a
		/// type.
		/// </summary>
		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
		{
			TypeManager.packages.Add (Tuple.Create (packages, lookups));
		}

		// mappings holds "javaType:Managed.Type.Name" pairs.
		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			foreach (var m in mappings)
				if (m.Length > javaType.Length && m [javaType.Length] == ':' && m.StartsWith (javaType, StringComparison.Ordinal))
					return m.Substring (javaType.Length + 1);
			return null;
		}
	}
}
