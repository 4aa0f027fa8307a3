// Stand-in for the Android set-up of Xamarin.FFImageLoading (core ImageService and its Configuration,
// and the Forms renderer's Init), kept with the other FFImageLoading namespaces in this assembly.
// Images are not decoded or cached here, so the configuration is only kept.
namespace FFImageLoading.Config
{
    public class Configuration
    {
        public bool VerboseLogging { get; set; }
        public bool VerbosePerformanceLogging { get; set; }
        public bool VerboseMemoryCacheLogging { get; set; }
        public bool VerboseLoadingCancelledLogging { get; set; }
        public string DiskCachePath { get; set; }
    }
}

namespace FFImageLoading
{
    public class ImageService
    {
        Config.Configuration config;

        public static ImageService Instance { get; } = new ImageService();

        public void Initialize(Config.Configuration configuration) => config = configuration;
    }
}

namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        /// <summary>No platform renderer to register: nothing draws CachedImage natively here.</summary>
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}
