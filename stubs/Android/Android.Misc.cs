// Stands in for the smaller namespaces of Mono.Android (can't be had here) - Appwidget, Bluetooth,
// Locations, Media, Net, Net.Wifi, Provider, Text, Util, Webkit's cookie store and the Android resource ids - as the
// code uses them. Nothing reaches a device: there is no radio, no GPS and no Wi-Fi to join.
using System;
using System.Collections.Generic;
using System.Net;
using Android.Content;
using Android.Runtime;

namespace Android
{
	public sealed class Resource
	{
		public sealed class Attribute
		{
			public const int StateSelected = 16842913;
		}

		public sealed class Id
		{
			public const int Background = 16908288;
			public const int Progress = 16908301;
			public const int SecondaryProgress = 16908303;
		}
	}

	public sealed class Manifest
	{
		public sealed class Permission
		{
			public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
		}
	}
}

namespace Android.Appwidget
{
	[Register ("android/appwidget/AppWidgetProvider", DoNotGenerateAcw = true)]
	public class AppWidgetProvider : BroadcastReceiver
	{
		public const string ActionAppwidgetUpdate = "android.appwidget.action.APPWIDGET_UPDATE";

		public override void OnReceive (Context context, Intent intent)
		{
			// The update always passes an empty id array. Android takes the ids from the intent's
			// extras and calls OnUpdate only when that array is present and not empty.
			if (intent.Action == ActionAppwidgetUpdate)
				OnUpdate (context, AppWidgetManager.GetInstance (context), new int [0]);
		}
		public virtual void OnUpdate (Context context, AppWidgetManager appWidgetManager, int [] appWidgetIds) { }
	}

	// No home screen hosts widgets here: the last views given per provider are kept.
	[Register ("android/appwidget/AppWidgetManager", DoNotGenerateAcw = true)]
	public class AppWidgetManager : Java.Lang.Object
	{
		static readonly AppWidgetManager instance = new AppWidgetManager ();
		public IDictionary<string, Android.Widget.RemoteViews> Views { get; } = new Dictionary<string, Android.Widget.RemoteViews> ();
		public static AppWidgetManager GetInstance (Context context) => instance;
		/// <summary>
		/// Always returns an empty array, unlike Android, which returns the ids of the widgets
		/// bound to the provider.
		/// </summary>
		public int [] GetAppWidgetIds (ComponentName provider) => new int [0];
		public void UpdateAppWidget (ComponentName provider, Android.Widget.RemoteViews views) => Views [provider.ClassName] = views;
	}
}

namespace Android.Bluetooth
{
	[Register ("android/bluetooth/BluetoothAdapter", DoNotGenerateAcw = true)]
	public sealed class BluetoothAdapter : Java.Lang.Object { }

	[Register ("android/bluetooth/BluetoothGattCharacteristic", DoNotGenerateAcw = true)]
	public class BluetoothGattCharacteristic : Java.Lang.Object { }

	[Register ("android/bluetooth/BluetoothGattDescriptor", DoNotGenerateAcw = true)]
	public class BluetoothGattDescriptor : Java.Lang.Object { }
}

namespace Android.Locations
{
	[Register ("android/location/LocationManager", DoNotGenerateAcw = true)]
	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		/// <summary>
		/// Always false for every provider, unlike Android, which reports whether the named
		/// provider is turned on.
		/// </summary>
		public bool IsProviderEnabled (string provider) => false;
	}
}

namespace Android.Media
{
	[Register ("android/media/AudioManager", DoNotGenerateAcw = true)]
	public class AudioManager : Java.Lang.Object
	{
		public bool SpeakerphoneOn { get; set; }
	}

	[Register ("android/media/AudioAttributes", DoNotGenerateAcw = true)]
	public sealed class AudioAttributes : Java.Lang.Object { }

	[Register ("android/media/MediaFormat", DoNotGenerateAcw = true)]
	public sealed class MediaFormat : Java.Lang.Object { }

	[Register ("android/media/TimedText", DoNotGenerateAcw = true)]
	public sealed class TimedText : Java.Lang.Object { }
}

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract class Uri : Java.Lang.Object
	{
		string text;
		public static Uri Parse (string uriString) => new StringUri { text = uriString };
		public override string ToString () => text;
		sealed class StringUri : Uri { }
	}

	[Register ("android/net/Network", DoNotGenerateAcw = true)]
	public class Network : Java.Lang.Object { }

	[Register ("android/net/NetworkSpecifier", DoNotGenerateAcw = true)]
	public abstract class NetworkSpecifier : Java.Lang.Object { }

	public enum TransportType { Cellular = 0, Wifi = 1 }
	public enum NetCapability { Internet = 12 }

	[Register ("android/net/NetworkRequest", DoNotGenerateAcw = true)]
	public class NetworkRequest : Java.Lang.Object
	{
		public sealed class Builder : Java.Lang.Object
		{
			/// <summary>
			/// These builder calls ignore their arguments, so Build always gives an empty request,
			/// unlike Android, where the request carries the transport, capabilities and specifier.
			/// </summary>
			public Builder AddTransportType ([GeneratedEnum] TransportType transportType) => this;
			public Builder RemoveCapability ([GeneratedEnum] NetCapability capability) => this;
			public Builder SetNetworkSpecifier (NetworkSpecifier networkSpecifier) => this;
			public NetworkRequest Build () => new NetworkRequest ();
		}
	}

	// No network can be joined: a request is registered and never satisfied.
	[Register ("android/net/ConnectivityManager", DoNotGenerateAcw = true)]
	public class ConnectivityManager : Java.Lang.Object
	{
		public void RequestNetwork (NetworkRequest request, NetworkCallback networkCallback) { }
		/// <summary>
		/// Only null, which clears the binding, gives true. Every real network gives false, unlike
		/// Android, which returns true whenever the binding succeeds.
		/// </summary>
		public bool BindProcessToNetwork (Network network) => network == null;
		public void UnregisterNetworkCallback (NetworkCallback networkCallback) { }

		public class NetworkCallback : Java.Lang.Object
		{
			public NetworkCallback () { }
			public virtual void OnAvailable (Network network) { }
			public virtual void OnLost (Network network) { }
		}
	}
}

namespace Android.Net.Wifi
{
	[Register ("android/net/wifi/ScanResult", DoNotGenerateAcw = true)]
	public class ScanResult : Java.Lang.Object { }

	[Register ("android/net/wifi/SupplicantState", DoNotGenerateAcw = true)]
	public sealed class SupplicantState : Java.Lang.Object { }

	[Register ("android/net/wifi/WifiConfiguration", DoNotGenerateAcw = true)]
	public class WifiConfiguration : Java.Lang.Object { }

	// Not on any Wi-Fi: the connection reports Android's unknown SSID.
	[Register ("android/net/wifi/WifiManager", DoNotGenerateAcw = true)]
	public class WifiManager : Java.Lang.Object
	{
		public WifiInfo ConnectionInfo { get; } = new WifiInfo ();
	}

	[Register ("android/net/wifi/WifiInfo", DoNotGenerateAcw = true)]
	public class WifiInfo : Java.Lang.Object
	{
		public string SSID { get; } = "<unknown ssid>";
	}

	[Register ("android/net/wifi/WifiNetworkSpecifier", DoNotGenerateAcw = true)]
	public sealed class WifiNetworkSpecifier : Android.Net.NetworkSpecifier
	{
		public sealed class Builder : Java.Lang.Object
		{
			/// <summary>
			/// The pattern is ignored, so the built specifier matches nothing in particular, unlike
			/// Android.
			/// </summary>
			public Builder SetSsidPattern (Android.OS.PatternMatcher ssidPattern) => this;
			public WifiNetworkSpecifier Build () => new WifiNetworkSpecifier ();
		}
	}
}

namespace Android.Provider
{
	public sealed class Settings
	{
		public const string ActionWifiSettings = "android.settings.WIFI_SETTINGS";
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
		public const string ActionAppNotificationSettings = "android.settings.APP_NOTIFICATION_SETTINGS";

		// The device's secure settings: its id is this machine's name.
		public sealed class Secure
		{
			public const string AndroidId = "android_id";
			public static string GetString (ContentResolver resolver, string name) => name == AndroidId || name == "device_name" ? Environment.MachineName : null;
		}
	}
}

namespace Android.Text
{
	[Flags]
	public enum InputTypes
	{
		ClassText = 1, ClassNumber = 2, ClassPhone = 3,
		TextVariationUri = 16, TextVariationEmailAddress = 32, TextVariationShortMessage = 64, TextVariationVisiblePassword = 144,
		NumberFlagSigned = 4096, NumberFlagDecimal = 8192, TextFlagNoSuggestions = 524288
	}

	public enum SpanTypes { ExclusiveExclusive = 33 }

	// Text with the spans set on its ranges.
	[Register ("android/text/SpannableString", DoNotGenerateAcw = true)]
	public class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
	{
		readonly string text;
		readonly List<(Java.Lang.Object what, int start, int end)> spans = new List<(Java.Lang.Object, int, int)> ();

		public SpannableString (string source) { text = source; }
		/// <summary>
		/// The flags are not kept. A span is kept only as its object and its start and end offsets.
		/// </summary>
		public void SetSpan (Java.Lang.Object what, int start, int end, [GeneratedEnum] SpanTypes flags) => spans.Add ((what, start, end));
		public override string ToString () => text;
		/// <summary>
		/// Finds the span added last whose type is T and whose range holds the offset, with the
		/// start included and the end excluded. For spans added as (a, 0, 5) and then (b, 3, 8),
		/// offset 4 gives b, offset 5 gives b, and offset 8 gives null.
		/// </summary>
		internal T SpanAt<T> (int offset) where T : Java.Lang.Object => spans.FindLast (s => s.what is T && s.start <= offset && offset < s.end).what as T;
	}

}

namespace Android.Text.Style
{
	[Register ("android/text/style/ClickableSpan", DoNotGenerateAcw = true)]
	public abstract class ClickableSpan : Java.Lang.Object
	{
		public abstract void OnClick (Android.Views.View widget);
	}
}

namespace Android.Text.Method
{
	[Register ("android/text/method/MovementMethod", "", "Android.Text.Method.IMovementMethodInvoker")]
	public interface IMovementMethod : IJavaObject, Java.Interop.IJavaPeerable { }

	// Makes a text view hand a tap to the ClickableSpan under the finger (TextView.TapAt).
	[Register ("android/text/method/LinkMovementMethod", DoNotGenerateAcw = true)]
	public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
	{
		public static IMovementMethod Instance { get; } = new LinkMovementMethod ();
	}
}

namespace Android.Text.Format
{
	public class DateFormat : Java.Lang.Object
	{
		/// <summary>
		/// This reads the current .NET culture's short time pattern and treats any "t" (AM/PM)
		/// marker as 12-hour format. Android reads the user's 24-hour setting instead.
		/// </summary>
		public static bool Is24HourFormat (Context context) => !System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Contains ("t");
	}
}

namespace Android.Util
{
	public enum ComplexUnitType { Px = 0, Dip = 1 }

	[Register ("android/util/AttributeSet", "", "Android.Util.IAttributeSetInvoker")]
	public interface IAttributeSet : IJavaObject { }

	[Register ("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 1f;
	}

	[Register ("android/util/TypedValue", DoNotGenerateAcw = true)]
	public class TypedValue : Java.Lang.Object
	{
		public int Data { get; set; }
		public static float ApplyDimension ([GeneratedEnum] ComplexUnitType unit, float value, DisplayMetrics metrics) => unit == ComplexUnitType.Dip ? value * metrics.Density : value;
	}
}

namespace Android.Webkit
{
	// The WebView cookie store, kept in memory.
	[Register ("android/webkit/CookieManager", DoNotGenerateAcw = true)]
	public class CookieManager : Java.Lang.Object
	{
		CookieContainer cookies = new CookieContainer ();
		public static CookieManager Instance { get; } = new CookieManager ();
		public void SetCookie (string url, string value) => cookies.SetCookies (new System.Uri (url), value);
		public string GetCookie (string url)
		{
			var header = cookies.GetCookieHeader (new System.Uri (url));
			return header.Length == 0 ? null : header;
		}
		public void RemoveAllCookie () => cookies = new CookieContainer ();
		public void Flush () { }
	}
}
