/*
 * Splits a platform locale name such as "de-CH" or "gsw_CH" into its language code ("de", "gsw").
 */
namespace ZenriDex.Droid.DependencyClasses
{
    public class PlatformCulture
    {
        public PlatformCulture(string platformCultureString)
        {
            LanguageCode = platformCultureString.Replace("_", "-").Split('-')[0];
        }

        public string LanguageCode { get; }
    }
}
