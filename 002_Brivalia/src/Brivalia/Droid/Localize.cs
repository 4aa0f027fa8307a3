/*
 * The app's localisation for the widget and the geofence service: the device culture, and the
 * app's string resources by name.
 */
using System.Globalization;

namespace Brivalia.Droid
{
    public class Localize : ZenriDex.Droid.DependencyClasses.Localize
    {
        // Android picks the string for the device locale, the culture GetCurrentCultureInfo gives.
        public string GetLocalizedString(string key, CultureInfo culture) => GetValue(key);
    }
}
