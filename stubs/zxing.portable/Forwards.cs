// Stand-in for the zxing.portable assembly (not served here): XAML names
// clr-namespace:ZXing.Common;assembly=zxing.portable, so its types are forwarded to ZXing.Net.
using System.Runtime.CompilerServices;

[assembly: TypeForwardedTo(typeof(ZXing.Common.EncodingOptions))]
[assembly: TypeForwardedTo(typeof(ZXing.BarcodeFormat))]
