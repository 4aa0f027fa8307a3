// Stand-in for the Xamarin.FFImageLoading.Svg.Forms library (not served here): the SVG image view
// and the SVG image source, which wraps a file or embedded-resource image source.
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : CachedImage
    {
    }

    public class SvgImageSource : ImageSource
    {
        public SvgImageSource(ImageSource imageSource, Dictionary<string, string> replaceStringMap = null)
        {
            ImageSource = imageSource;
            ReplaceStringMap = replaceStringMap;
        }

        /// <summary>Where the SVG text comes from.</summary>
        public ImageSource ImageSource { get; }

        /// <summary>Text replacements applied to the SVG before it is drawn (e.g. colours).</summary>
        public Dictionary<string, string> ReplaceStringMap { get; set; }

        public override bool IsEmpty => ImageSource == null || ImageSource.IsEmpty;

        public static SvgImageSource FromFile(string file, Dictionary<string, string> replaceStringMap = null)
            => new SvgImageSource(ImageSource.FromFile(file), replaceStringMap);

        /// <summary>An embedded resource of the given assembly (default: the calling one).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SvgImageSource FromResource(string resource, Assembly assembly = null, Dictionary<string, string> replaceStringMap = null)
            => new SvgImageSource(ImageSource.FromResource(resource, assembly ?? Assembly.GetCallingAssembly()), replaceStringMap);
    }
}
