// Stand-in for the Xamarin.FFImageLoading.Transformations library (not served here): the tint and
// circle transformations as the settings an image view carries, the blur's Android mode (no bitmap
// pipeline here).
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class TintTransformation : ITransformation
    {
        /// <summary>Tint colour as #RRGGBB or #AARRGGBB.</summary>
        public string HexColor { get; set; }

        /// <summary>True paints every visible pixel in the tint colour instead of blending.</summary>
        public bool EnableSolidColor { get; set; }
    }

    public class CircleTransformation : ITransformation
    {
        public double BorderSize { get; set; }
        public string BorderHexColor { get; set; }
    }

    public class BlurredTransformation : ITransformation
    {
        /// <summary>Android: blur with the older renderer (no bitmap pipeline here, so only kept).</summary>
        public static bool LegacyMode { get; set; }
    }
}
