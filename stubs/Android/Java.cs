// Stands in for the java.* types of Mono.Android (can't be had here) that the code uses:
// Java.Util (UUID, Date, Locale, ArrayList), Java.IO, Java.Net, Java.Math, Java.Security.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Util
{
	[Register ("java/util/UUID", DoNotGenerateAcw = true)]
	public sealed class UUID : Java.Lang.Object { }

	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public class Date : Java.Lang.Object { }

	// The default locale is the process culture.
	[Register ("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed class Locale : Java.Lang.Object
	{
		readonly System.Globalization.CultureInfo culture;
		Locale (System.Globalization.CultureInfo culture) { this.culture = culture; }
		public static Locale Default => new Locale (System.Globalization.CultureInfo.CurrentCulture);
		/// <summary>
		/// For a culture such as "en-US" this gives "US", and a name without a region part gives an
		/// empty string.
		/// </summary>
		public string Country => culture.Name.Contains ("-") ? new System.Globalization.RegionInfo (culture.Name).TwoLetterISORegionName : string.Empty;
		public override string ToString () => culture.Name.Replace ('-', '_');
	}

	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class ArrayList : Java.Lang.Object
	{
		/// <summary>
		/// The items are copied in but no member reads or changes them, unlike java.util.ArrayList.
		/// </summary>
		readonly System.Collections.ArrayList items;
		public ArrayList () { items = new System.Collections.ArrayList (); }
		public ArrayList (System.Collections.ICollection c) { items = new System.Collections.ArrayList (c); }
	}
}

namespace Java.Util.Concurrent
{
	[Register ("java/util/concurrent/ExecutorService", "", "Java.Util.Concurrent.IExecutorServiceInvoker")]
	public interface IExecutorService : IJavaObject, IJavaPeerable { }
}

namespace Java.Util.Regex
{
	[Register ("java/util/regex/Pattern", DoNotGenerateAcw = true)]
	public sealed class Pattern : Java.Lang.Object { }
}

namespace Java.IO
{
	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object { }

	[Register ("java/io/FileDescriptor", DoNotGenerateAcw = true)]
	public sealed class FileDescriptor : Java.Lang.Object { }
}

namespace Java.Net
{
	[Register ("java/net/URLEncoder", DoNotGenerateAcw = true)]
	public class URLEncoder : Java.Lang.Object { }
}

namespace Java.Math
{
	[Register ("java/math/BigInteger", DoNotGenerateAcw = true)]
	public class BigInteger : Java.Lang.Object { }
}

namespace Java.Security
{
	[Register ("java/security/PrivateKey", "", "Java.Security.IPrivateKeyInvoker")]
	public interface IPrivateKey : IJavaObject, IJavaPeerable { }

	[Register ("java/security/PublicKey", "", "Java.Security.IPublicKeyInvoker")]
	public interface IPublicKey : IJavaObject, IJavaPeerable { }

	[Register ("java/security/Provider", DoNotGenerateAcw = true)]
	public abstract class Provider : Java.Lang.Object
	{
		protected Provider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/security/SecureRandom", DoNotGenerateAcw = true)]
	public class SecureRandom : Java.Lang.Object
	{
		protected SecureRandom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Java.Security.Interfaces
{
	[Register ("java/security/interfaces/RSAPublicKey", "", "Java.Security.Interfaces.IRSAPublicKeyInvoker")]
	public interface IRSAPublicKey : Java.Security.IPublicKey { }
}
