/*
 * Provides locale services from Android resources and the device locale. GetCurrentCultureInfo
 * maps the Java default locale to a .NET culture in up to three steps: a direct tag fix-up, then a
 * language-only fallback, then "en". SetLocale applies a culture to the calling thread. GetValue
 * and the resource helpers look up the app package's resources by name. GetDeviceCountryCode falls
 * back to the culture and then the Java locale when the .NET region is not available.
 */
using System.Globalization;
using System.Threading;
using Android.Runtime;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;

namespace ZenriDex.Droid.DependencyClasses
{
    public class Localize : ILocalize
    {
        public void SetLocale(CultureInfo ci)
        {
            // Both cultures are set, so formatting and resource lookup follow ci, but only on the
            // calling thread.
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }

        public string GetValue(string key)
        {
            // Stays empty when the key has no string resource or the lookup throws, so callers get
            // "" rather than null.
            string text = string.Empty;
            try
            {
                int resourceId = global::Android.App.Application.Context.Resources.GetIdentifier(key, "string", global::Android.App.Application.Context.PackageName);
                if (resourceId != 0)
                {
                    text = global::Android.App.Application.Context.Resources.GetText(resourceId);
                }
            }
            catch (System.Exception ex)
            {
                DependencyService.Get<ILogManager>().GetLog().Warn("Could not get the translation for key: " + key + "." + ex.ToString(), LogsToWrite.Localization, "GetValue");
            }

            return text;
        }

        public CultureInfo GetCurrentCultureInfo()
        {
            string netLanguage = "en";
            var androidLocale = Java.Util.Locale.Default;
            // Java writes locales with underscores, for example "ms_MY". That becomes "ms-MY" and
            // is then mapped to "ms".
            netLanguage = AndroidToDotnetLanguage(androidLocale.ToString().Replace("_", "-")); // turns it into something .NET will understand

            var logger = DependencyService.Get<ILogManager>().GetLog();
            CultureInfo ci = null;

            try
            {
                // Throws CultureNotFoundException for names .NET cannot load, which starts the
                // fallback chain.
                ci = new CultureInfo(netLanguage);
            }
            catch (CultureNotFoundException e1)
            {
                // Locale not available on .NET, fallback...
                try
                {
                    // Retries with the language code taken from PlatformCulture; if that also
                    // fails, the culture becomes "en".
                    string fallback = ToDotnetFallbackLanguage(new PlatformCulture(netLanguage)); // Tries to emulate what .NET will use when it has no locale match

                    logger.Info(netLanguage + " failed, trying " + fallback +
                                        " (" + e1.Message + ")", LogsToWrite.Localization, "GetCurrentCultureInfo");

                    ci = new CultureInfo(fallback);
                }
                catch (CultureNotFoundException e2)
                {
                    // final fallback...
                    string errorMessage = netLanguage + " couldn't be set, using 'en' (" +
                                          e2.Message + ")";

                    logger.Error(errorMessage, LogsToWrite.Localization, "GetCurrentCultureInfo");
                    ci = new CultureInfo("en");
                }
            }
            return ci;
        }

        public bool Is24HourFormat()
        {
            return Android.Text.Format.DateFormat.Is24HourFormat(global::Android.App.Application.Context);
        }

        /// <summary>
        /// Fixes the language. ms-BN became ms. ms-MY became ms.
        /// </summary>
        /// <param name="androidLanguage">Android language.</param>
        /// <returns>The language.</returns>
        private string AndroidToDotnetLanguage(string androidLanguage)
        {
            var logger = DependencyService.Get<ILogManager>().GetLog();

            logger.Debug("Android Language:" + androidLanguage, LogsToWrite.Localization, "AndroidToDotnetLanguage");
            var netLanguage = androidLanguage;

            // Only these exact tags are rewritten. Any other tag passes through unchanged,
            // including ones .NET cannot load, which the caller's fallback then handles.
            switch (androidLanguage)
            {
                case "ms-BN":   // "Malaysian (Brunei)" not supported .NET culture
                case "ms-MY":   // "Malaysian (Malaysia)" not supported .NET culture
                case "ms-SG":   // "Malaysian (Singapore)" not supported .NET culture
                    netLanguage = "ms"; // closest supported
                    break;
                case "in-ID":   // "Indonesian (Indonesia)" has different code in  .NET
                    netLanguage = "id-ID"; // correct code for .NET
                    break;
                case "gsw-CH":  // "Schwiizertüütsch (Swiss German)" not supported .NET culture
                    netLanguage = "de-CH"; // closest supported
                    break;
                case "lb-US":
                    netLanguage = "de-Lu";
                    break;
            }

            logger.Debug(".NET Language/Locale:" + netLanguage, LogsToWrite.Localization, "AndroidToDotnetLanguage");

            return netLanguage;
        }

        // Tries to emulate what .NET will use when it has no locale match
        private string ToDotnetFallbackLanguage(PlatformCulture platCulture)
        {
            var logger = DependencyService.Get<ILogManager>().GetLog();
            logger.Info(".NET Fallback Language:" + platCulture.LanguageCode, LogsToWrite.Localization, "ToDotnetFallbackLanguage");

            var netLanguage = platCulture.LanguageCode; // use the first part of the identifier (two chars, usually);

            // gsw is the only language code replaced here, and it maps to de-CH as in
            // AndroidToDotnetLanguage.
            if (platCulture.LanguageCode == "gsw")
            {
                netLanguage = "de-CH"; // Android languages are a mess
            }

            logger.Info(".NET Fallback Language/Locale:" + netLanguage + " (application-specific)", LogsToWrite.Localization, "ToDotnetFallbackLanguage");

            return netLanguage;
        }

        public bool DrawableResourceExists(string drawableKey)
        {
            // Strips a trailing extension, because resource names have none: "logo.png" becomes
            // "logo" and "a.b.png" becomes "a.b". A dot at index 0 is left in place.
            int lastDot = drawableKey.LastIndexOf('.');
            if (lastDot > 0)
            {
                drawableKey = drawableKey[..lastDot];
            }

            var resource = global::Android.App.Application.Context.Resources.GetIdentifier(drawableKey, "drawable", global::Android.App.Application.Context.PackageName);
            // GetIdentifier returns 0 when no drawable with that name exists in the app package.
            return resource != 0;
        }


        // Android pages take their resources from the shared dictionaries alone.
        public ResourceDictionary GetPlatformResourceDictionary(AppModes mode) => null;

        public int GetResourceId(string resourceType, string resourceName)
        {
            // Returns 0 rather than throwing when the resource is not found.
            return global::Android.App.Application.Context.Resources.GetIdentifier(resourceName, resourceType, global::Android.App.Application.Context.PackageName);
        }

        public string GetDeviceCountryCode()
        {
            string countryCode = "";

            try
            {
                // Normally this returns the .NET current region; the code below runs only if this
                // throws.
                return RegionInfo.CurrentRegion.TwoLetterISORegionName;
            }
            catch (System.Exception regionInfoEx)
            {
                DependencyService.Get<ILogManager>().GetLog().Error(
                    $"{regionInfoEx}",
                    LogsToWrite.Localization, "GetDeviceCountryCode");

                var cultureInfo = GetCurrentCultureInfo();

                // A culture name with a region part gives that region, so "de-CH" yields "CH".
                if (cultureInfo.ToString().IndexOf("-") > -1)
                {
                    countryCode = (new RegionInfo(cultureInfo.ToString()))?.TwoLetterISORegionName;
                    return countryCode;
                }
                else
                {
                    // Language-only cultures fall back to the Java locale's country, which is
                    // accepted only when it is two letters long.
                    countryCode = Java.Util.Locale.Default.Country;
                    // if countryCode Length is 2 value is valid otherwise set "DE" as default value
                    if (countryCode?.Length == 2)
                    {
                        return countryCode;
                    }
                }
            }

            // Reached only when that fallback country is missing or is not two letters long.
            return "DE";
        }
    }
}
