// Stands in for the smaller namespaces of Mono.Android (can't be had here) - Bluetooth, Graphics,
// Media, Net, Util, Views - as the code names them. Nothing reaches a device.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Bluetooth
{
	[Register ("android/bluetooth/BluetoothAdapter", DoNotGenerateAcw = true)]
	public sealed class BluetoothAdapter : Java.Lang.Object { }

	[Register ("android/bluetooth/BluetoothGattCharacteristic", DoNotGenerateAcw = true)]
	public class BluetoothGattCharacteristic : Java.Lang.Object { }

	[Register ("android/bluetooth/BluetoothGattDescriptor", DoNotGenerateAcw = true)]
	public class BluetoothGattDescriptor : Java.Lang.Object { }
}

namespace Android.Graphics
{
	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed class Bitmap : Java.Lang.Object { }

	[Register ("android/graphics/SurfaceTexture", DoNotGenerateAcw = true)]
	public class SurfaceTexture : Java.Lang.Object { }
}

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public abstract class Drawable : Java.Lang.Object { }
}

namespace Android.Media
{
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
	public abstract class Uri : Java.Lang.Object { }
}

namespace Android.Net.Wifi
{
	[Register ("android/net/wifi/ScanResult", DoNotGenerateAcw = true)]
	public class ScanResult : Java.Lang.Object { }

	[Register ("android/net/wifi/SupplicantState", DoNotGenerateAcw = true)]
	public sealed class SupplicantState : Java.Lang.Object { }

	[Register ("android/net/wifi/WifiConfiguration", DoNotGenerateAcw = true)]
	public class WifiConfiguration : Java.Lang.Object { }

	[Register ("android/net/wifi/WifiManager", DoNotGenerateAcw = true)]
	public class WifiManager : Java.Lang.Object { }
}

namespace Android.Util
{
	[Register ("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
	public class DisplayMetrics : Java.Lang.Object { }
}

namespace Android.Views
{
	[Register ("android/view/SurfaceHolder", "", "Android.Views.ISurfaceHolderInvoker")]
	public interface ISurfaceHolder : IJavaObject, IJavaPeerable { }

	[Register ("android/view/Surface", DoNotGenerateAcw = true)]
	public class Surface : Java.Lang.Object { }

	[Register ("android/view/SurfaceView", DoNotGenerateAcw = true)]
	public class SurfaceView : Java.Lang.Object { }

	[Register ("android/view/TextureView", DoNotGenerateAcw = true)]
	public class TextureView : Java.Lang.Object { }
}

namespace Android.Widget
{
	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public class TextView : Java.Lang.Object { }
}
