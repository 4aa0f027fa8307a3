/*
 * The app's localisation for the widget and the geofence service: the device culture, and the
 * app's string resources by name. Android creates both without the Forms application (before
 * Forms.Init, or in a process started for them alone), so the culture is read here without the
 * DependencyService the shared Localize logs through.
 */
using System.Globalization;

namespace Brivalia.Droid
{
    public class Localize : ZenriDex.Droid.DependencyClasses.Localize
    {
        // The device locale (Java writes "de_DE"); English when .NET has no such culture.
        public new CultureInfo GetCurrentCultureInfo()
        {
            try
            {
                return new CultureInfo(Java.Util.Locale.Default.ToString().Replace("_", "-"));
            }
            catch (CultureNotFoundException)
            {
                return new CultureInfo("en");
            }
        }

        // Android picks the string for the device locale, the culture GetCurrentCultureInfo gives.
        public string GetLocalizedString(string key, CultureInfo culture) => GetValue(key);
    }
}
