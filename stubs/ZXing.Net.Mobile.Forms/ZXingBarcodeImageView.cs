// Stand-in for the ZXing.Net.Mobile.Forms library (not served here): an Image showing the barcode of
// BarcodeValue, encoded by ZXing.Net and handed to Xamarin.Forms as a 32-bit BMP stream.
using System;
using System.IO;
using Xamarin.Forms;
using ZXing.Common;

namespace ZXing.Net.Mobile.Forms
{
    /// <summary>
    /// Each change to the barcode value, format or options redraws the image: an empty or null
    /// value clears Source; otherwise a ZXing.Net pixel writer encodes the value (300 by 300 unless
    /// options are set), and ToBmp wraps the pixels in a 54-byte-header, 32-bit, top-down BMP, read
    /// from a new MemoryStream on each load.
    /// </summary>
    public class ZXingBarcodeImageView : Image
    {
        public static readonly BindableProperty BarcodeValueProperty =
            BindableProperty.Create(nameof(BarcodeValue), typeof(string), typeof(ZXingBarcodeImageView), propertyChanged: Regenerate);

        public static readonly BindableProperty BarcodeFormatProperty =
            BindableProperty.Create(nameof(BarcodeFormat), typeof(BarcodeFormat), typeof(ZXingBarcodeImageView), BarcodeFormat.QR_CODE, propertyChanged: Regenerate);

        public static readonly BindableProperty BarcodeOptionsProperty =
            BindableProperty.Create(nameof(BarcodeOptions), typeof(EncodingOptions), typeof(ZXingBarcodeImageView), propertyChanged: Regenerate);

        public string BarcodeValue
        {
            get => (string)GetValue(BarcodeValueProperty);
            set => SetValue(BarcodeValueProperty, value);
        }

        public BarcodeFormat BarcodeFormat
        {
            get => (BarcodeFormat)GetValue(BarcodeFormatProperty);
            set => SetValue(BarcodeFormatProperty, value);
        }

        /// <summary>Width, Height, Margin... of the drawn code.</summary>
        public EncodingOptions BarcodeOptions
        {
            get => (EncodingOptions)GetValue(BarcodeOptionsProperty);
            set => SetValue(BarcodeOptionsProperty, value);
        }

        static void Regenerate(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ZXingBarcodeImageView)bindable;
            if (string.IsNullOrEmpty(view.BarcodeValue))
            {
                view.Source = null;
                return;
            }
            var writer = new BarcodeWriterPixelData
            {
                Format = view.BarcodeFormat,
                Options = view.BarcodeOptions ?? new EncodingOptions { Width = 300, Height = 300 }
            };
            var pixels = writer.Write(view.BarcodeValue);
            var bmp = ToBmp(pixels.Width, pixels.Height, pixels.Pixels);
            view.Source = ImageSource.FromStream(() => new MemoryStream(bmp));
        }

        /// <summary>Wraps top-down BGRA pixels in a BMP file.</summary>
        static byte[] ToBmp(int width, int height, byte[] bgra)
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write((byte)'B');
                writer.Write((byte)'M');
                writer.Write(54 + bgra.Length);
                writer.Write(0);
                writer.Write(54);
                writer.Write(40);
                writer.Write(width);
                writer.Write(-height); // negative: rows run top-down
                writer.Write((short)1);
                writer.Write((short)32);
                writer.Write(0);
                writer.Write(bgra.Length);
                writer.Write(2835);
                writer.Write(2835);
                writer.Write(0);
                writer.Write(0);
                writer.Write(bgra);
                return stream.ToArray();
            }
        }
    }
}
