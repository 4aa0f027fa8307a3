/*
 * Static helpers shared by pages, view models and services: localisation, logging, styles and
 * images from the app resources, and conversions between the hub's attribute values and the text
 * shown to the user. Navigation, dialogs and rule helpers are in the other Helper.*.cs pieces.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using FFImageLoading.Svg.Forms;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using ZenriDex.Code.Helpers;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Resx;

namespace ZenriDex.Helper
{
    public static partial class Helper
    {
        #region Localisation

        /// <summary>
        /// Looks the key up in AppResources for the current culture; a missing key gives the
        /// default value, or the key itself when no default is given.
        /// </summary>
        public static string GetLocalizedString(string key, string defaultValue = null)
        {
            if (string.IsNullOrEmpty(key))
            {
                return defaultValue ?? string.Empty;
            }

            string value = null;
            try
            {
                value = AppResources.ResourceManager.GetString(key, AppResources.Culture);
            }
            catch (Exception ex)
            {
                Log($"GetLocalizedString({key}) - {ex.Message}");
            }

            return value ?? defaultValue ?? key;
        }

        public static bool LocalisationKeyExists(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }
            try
            {
                return AppResources.ResourceManager.GetString(key, AppResources.Culture) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A device type may override a text: the key suffixed with its dalrofen id wins when the
        /// resources have it, e.g. "dim_level_ZB123" before "dim_level".
        /// </summary>
        public static string GetLocalizedStringForDalrofenId(string dalrofenId, string key)
        {
            if (!string.IsNullOrEmpty(dalrofenId) && LocalisationKeyExists($"{key}_{dalrofenId}"))
            {
                return GetLocalizedString($"{key}_{dalrofenId}");
            }
            return GetLocalizedString(key);
        }

        public static string GetLocalizedGardenaNotificationError(string error)
            => GetLocalizedString($"gardena_notification_error_{error?.ToLowerInvariant()}", error);

        public static string GetLocalizedGardenaNotificationState(string state)
            => GetLocalizedString($"gardena_notification_state_{state?.ToLowerInvariant()}", state);

        public static string GetLocalizedGardenaNotificationBattery(string batteryState)
            => GetLocalizedString($"gardena_notification_battery_{batteryState?.ToLowerInvariant()}", batteryState);

        public static string GetLocalizedNukiDoorLockState(string state)
            => GetLocalizedString($"nuki_door_lock_state_{state}", state);

        public static string GetLocalizedNukiDoorOpenerState(string state)
            => GetLocalizedString($"nuki_door_opener_state_{state}", state);

        public static string GetLocalizedGasSensorSelfCheckingState(string state)
            => GetLocalizedString($"gas_sensor_self_checking_state_{state?.ToLowerInvariant()}", state);

        /// <summary>
        /// Gives the language-specific picture name, e.g. ("scenes", "de") gives "scenes_de.jpg" in
        /// German and "scenes.jpg" in any other language.
        /// </summary>
        public static string GetLocalizedJPG(string name, string language)
        {
            var currentLanguage = (AppResources.Culture ?? CultureInfo.CurrentUICulture).TwoLetterISOLanguageName;
            return string.Equals(currentLanguage, language, StringComparison.OrdinalIgnoreCase) ? $"{name}_{language}.jpg" : $"{name}.jpg";
        }

        /// <summary>
        /// Smart mode value to its localized name: off, home, night and away.
        /// </summary>
        public static string GetCurrentMode(string mode)
        {
            switch (mode)
            {
                case "off":
                    return GetLocalizedString("mode_off");
                case "home":
                    return GetLocalizedString("mode_active");
                case "night":
                    return GetLocalizedString("mode_night");
                case "away":
                    return GetLocalizedString("mode_armed");
                default:
                    return mode;
            }
        }

        /// <summary>
        /// Meta-table categories share their quick-view label, e.g. "dc_lights".
        /// </summary>
        public static string GetDeviceCategory(string category)
            => GetLocalizedString($"quickview_category_label_{category}", GetLocalizedString("quickview_category_label_dc_under_construction"));

        #endregion

        #region Logging

        public static void Log(string message)
        {
            Debug.WriteLine(message);
            try
            {
                DependencyService.Get<ILogManager>()?.GetLog()?.Debug(message, LogsToWrite.HelperLogs);
            }
            catch (Exception)
            {
                // Logging must never break the caller; the debug output above already has it.
            }
        }

        public static void Error(string message, LogsToWrite logsToWrite, [System.Runtime.CompilerServices.CallerMemberName] string callerMemberName = "")
        {
            Debug.WriteLine(message);
            try
            {
                DependencyService.Get<ILogManager>()?.GetLog()?.Error(message, logsToWrite, callerMemberName);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Resources

        public static Style GetStyle(string key)
        {
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value))
            {
                return value as Style;
            }
            return null;
        }

        public static Color GetTextColor(string key)
        {
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) && value is Color color)
            {
                return color;
            }
            return Color.Default;
        }

        /// <summary>
        /// Colour keys read through GetTextColor(nameof(...)).
        /// </summary>
        public enum GetNDKeyValues
        {
            RedAlert,
            Gray3,
            AltListViewMainLabelColor,
        }

        /// <summary>
        /// Images ship with the platform project (drawables / bundle), so a file source by name
        /// finds them; SVG files get an SVG source so the image views can draw them. A name
        /// without a file part ("" or ".svg") falls back to defaultImage.
        /// </summary>
        public static ImageSource GetSvgImageSource(string name, string defaultImage = "")
        {
            if (string.IsNullOrEmpty(name) || name.StartsWith("."))
            {
                if (string.IsNullOrEmpty(defaultImage) || defaultImage.StartsWith("{"))
                {
                    return null;
                }
                name = defaultImage;
            }
            if (name.EndsWith(".svg", StringComparison.OrdinalIgnoreCase))
            {
                return SvgImageSource.FromFile(name);
            }
            return ImageSource.FromFile(name);
        }

        /// <summary>
        /// Theme-dependent images carry a "_dark" suffix, e.g. "pdc_lights_dark.svg".
        /// </summary>
        public static ImageSource GetThemeImage(string name)
        {
            bool dark = Application.Current?.RequestedTheme == OSAppTheme.Dark;
            return GetSvgImageSource(dark ? $"{name}_dark.svg" : $"{name}.svg");
        }

        #endregion

        #region Attributes

        public static string CreateEndpointKey(string endpoint, string clusterId) => $"{endpoint}_{clusterId}";

        public static bool DoesAttributeExists(IDictionary<string, object> cap, string attributeId)
            => cap != null && cap.ContainsKey(attributeId) && cap[attributeId] != null;

        /// <summary>
        /// Reads one attribute of an incap/outcap as T (int?, bool?, string, an enum...). A
        /// missing or unconvertible value gives default(T).
        /// </summary>
        public static T TryGetAttribute<T>(IDictionary<string, object> cap, string attributeId)
        {
            if (!DoesAttributeExists(cap, attributeId))
            {
                return default(T);
            }
            try
            {
                var value = cap[attributeId];
                if (value is T typed)
                {
                    return typed;
                }
                return JToken.FromObject(value).ToObject<T>();
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        public static Incap TryGetIncap(DeviceReportDatum device, string deviceId, string endpoint, string clusterId)
        {
            if (device == null || (deviceId != null && device.id != deviceId))
            {
                return null;
            }
            return device.endpoints?.FirstOrDefault(e => e.endpoint == endpoint)?.incaps?
                .FirstOrDefault(cap => cap != null && cap.ContainsKey("cluster_id") && string.Equals(cap["cluster_id"]?.ToString(), clusterId));
        }

        public static Outcap TryGetOutcap(DeviceReportDatum device, string deviceId, string endpoint, string clusterId)
        {
            if (device == null || (deviceId != null && device.id != deviceId))
            {
                return null;
            }
            return device.endpoints?.FirstOrDefault(e => e.endpoint == endpoint)?.outcaps?
                .FirstOrDefault(cap => cap != null && cap.ContainsKey("cluster_id") && string.Equals(cap["cluster_id"]?.ToString(), clusterId));
        }

        public static IDictionary<string, object> GetIncap(IList<IDictionary<string, object>> incaps, string clusterId)
            => incaps?.FirstOrDefault(cap => cap != null && cap.ContainsKey("cluster_id") && string.Equals(cap["cluster_id"]?.ToString(), clusterId));

        public static StaticEndpointData GetStaticEndPointData(IList<StaticEndpointData> staticEndpointData, string endpoint)
            => staticEndpointData?.FirstOrDefault(data => string.Equals(data.endpoint, endpoint));

        public static string GetDeviceAttribute(DeviceReportDatum device, string attributeId)
        {
            if (device?.attributes != null && device.attributes.TryGetValue(attributeId, out var value))
            {
                return value;
            }
            return string.Empty;
        }

        /// <summary>
        /// Value of the last child document with that attribute id, or "" when none has it.
        /// </summary>
        public static string GetAttributeValue(IList<ChildDocument> childDocuments, string attributeId)
        {
            string value = "";
            if (childDocuments == null)
            {
                return value;
            }
            foreach (ChildDocument childDocument in childDocuments)
            {
                if (string.Equals(childDocument.id, attributeId))
                {
                    value = GetChildDocumentStringValue(childDocument);
                }
            }
            return value;
        }

        /// <summary>
        /// A history document fills exactly one of its typed val_* fields; this returns it as text.
        /// </summary>
        public static string GetChildDocumentStringValue(ChildDocument childDocument)
        {
            if (childDocument == null)
            {
                return string.Empty;
            }
            if (childDocument.val != null) return childDocument.val;
            if (childDocument.val_string != null) return childDocument.val_string;
            if (childDocument.val_enum != null) return childDocument.val_enum;
            if (childDocument.val_bitmap != null) return childDocument.val_bitmap;
            if (childDocument.val_bm != null) return childDocument.val_bm;
            if (childDocument.val_byte != null) return childDocument.val_byte;
            if (childDocument.val_float != null) return Convert.ToString(childDocument.val_float, CultureInfo.InvariantCulture);
            if (childDocument.val_json != null) return childDocument.val_json.ToString();
            if (childDocument.val_array != null) return string.Join(",", childDocument.val_array);
            if (childDocument.val_int != null) return childDocument.val_int.Value.ToString(CultureInfo.InvariantCulture);
            if (childDocument.val_uint != null) return childDocument.val_uint.Value.ToString(CultureInfo.InvariantCulture);
            if (childDocument.val_sint != null) return childDocument.val_sint.Value.ToString(CultureInfo.InvariantCulture);
            return childDocument.val_bool.ToString();
        }

        #endregion

        #region Numbers

        public static string GetHexFromInt(int value, int length = 4) => value.ToString("X" + length);

        public static string DecimalToHexString(int value, int length) => GetHexFromInt(value, length);

        /// <summary>
        /// Text that is not hexadecimal gives int.MinValue.
        /// </summary>
        public static int GetIntFromHex(string hex)
        {
            try
            {
                return Convert.ToInt32(hex, 16);
            }
            catch (Exception)
            {
                return int.MinValue;
            }
        }

        private static double ParseDouble(string value)
        {
            double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var result);
            return result;
        }

        /// <summary>
        /// Temperatures travel in hundredths of a degree Celsius: "2150" gives "21.5 °C".
        /// </summary>
        public static string ComputeTemperature(string value)
            => (ParseDouble(value) / 100).ToString("0.0") + " °C";

        /// <summary>
        /// Relative humidity in hundredths of a percent: "4510" gives "45 %".
        /// </summary>
        public static string ComputeHumidity(string value)
            => (ParseDouble(value) / 100).ToString("0") + " %";

        public static double GetHumidity(string value) => ParseDouble(FirstNumber(value)) * 100;

        /// <summary>
        /// Measured illuminance is 10000 * log10(lux) + 1.
        /// </summary>
        public static string ComputeLuminance(string value)
            => GetLuxFromIlluminance(value);

        public static string GetLuxFromIlluminance(string value)
        {
            var illuminance = ParseDouble(value);
            var lux = illuminance <= 0 ? 0 : Math.Pow(10, (illuminance - 1) / 10000);
            return lux.ToString("0") + " lx";
        }

        public static double GetIlluminanceFromLux(string lux)
        {
            var value = ParseDouble(FirstNumber(lux));
            return value <= 0 ? 0 : Math.Round(10000 * Math.Log10(value) + 1);
        }

        /// <summary>
        /// Active power times multiplier over divisor, e.g. ("1234", "1", "10") gives "123.4 W".
        /// </summary>
        public static string ComputeWattage(string activePower, string multiplier, string divisor)
        {
            var div = ParseDouble(divisor);
            var mul = ParseDouble(multiplier);
            var watt = ParseDouble(activePower) * (mul == 0 ? 1 : mul) / (div == 0 ? 1 : div);
            return watt.ToString("0.0") + " W";
        }

        /// <summary>
        /// Concentrations are fractions of one: 0.000035 is 35 ppm.
        /// </summary>
        public static string GetCoSensorInPPM(string value)
            => (ParseDouble(value) * 1000000).ToString("0") + " ppm";

        public static double ConvertCoSensorFromPPM(string ppm) => ParseDouble(FirstNumber(ppm));

        public static string GetVOCSensorInPPB(string value)
            => (ParseDouble(value) * 1000000000).ToString("0") + " ppb";

        public static string GetTDSSensorValueWithUnits(string value)
            => ParseDouble(value).ToString("0") + " ppm";

        private static string FirstNumber(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            var match = Regex.Match(text, @"-?\d+([.,]\d+)?");
            return match.Success ? match.Value.Replace(',', '.') : text;
        }

        #endregion

        #region Temperature

        private static bool IsFahrenheit(string tempUnit) => string.Equals(tempUnit, "f", StringComparison.OrdinalIgnoreCase);

        public static double ConvertToFahrenheit(double celsius, bool isHundredths)
        {
            if (isHundredths)
            {
                celsius /= 100;
            }
            return Math.Round(celsius * 9 / 5 + 32);
        }

        public static int ConvertFahrenheitToCelcius(double fahrenheit)
            => (int)Math.Round((fahrenheit - 32) * 5 / 9);

        /// <summary>
        /// Hundredths of a degree Celsius to text in the gateway's unit: ("2150", "c") gives
        /// "21.5 °C", ("2150", "f") gives "71 °F".
        /// </summary>
        public static string FormatTemperature(string value, string tempUnit)
        {
            var celsius = ParseDouble(value) / 100;
            if (IsFahrenheit(tempUnit))
            {
                return ConvertToFahrenheit(celsius, false).ToString("0") + " °F";
            }
            return celsius.ToString("0.0") + " °C";
        }

        public static string FormatTemperatureWithouPoint(string value, string tempUnit)
        {
            var celsius = ParseDouble(value) / 100;
            if (IsFahrenheit(tempUnit))
            {
                return ConvertToFahrenheit(celsius, false).ToString("0") + " °F";
            }
            return celsius.ToString("0") + " °C";
        }

        /// <summary>
        /// Reverse of FormatTemperature: "21.5 °C" gives 2150, "71 °F" gives 2167.
        /// </summary>
        public static double GetTemperatureFromString(string value, string tempUnit)
        {
            var number = ParseDouble(FirstNumber(value));
            if (IsFahrenheit(tempUnit))
            {
                number = (number - 32) * 5 / 9;
            }
            return Math.Round(number * 100);
        }

        /// <summary>
        /// Compares two picker texts by their leading number, so "21.5 °C" matches "21.5".
        /// </summary>
        public static bool CompareTemperatureValuesFromThermostat(string first, string second)
            => ParseDouble(FirstNumber(first)) == ParseDouble(FirstNumber(second));

        #endregion

        #region Formats

        public static bool IsSystemIn12HourFormat()
            => CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Contains("t");

        public static string ToShortTimeFormat() => IsSystemIn12HourFormat() ? "h:mm tt" : "HH:mm";

        /// <summary>
        /// A time of day stored as ticks since midnight, e.g. 8:30 gives "08:30" or "8:30 AM".
        /// </summary>
        public static string GetLocalizedDateTime(long ticks)
            => DateTime.Today.Add(TimeSpan.FromTicks(ticks)).ToString(ToShortTimeFormat());

        /// <summary>
        /// Unix time in milliseconds (as sent by the hub) to local time, with today and yesterday
        /// named instead of a date.
        /// </summary>
        public static string GetLocalizedDateTimeWithDayResolved(object timestamp)
        {
            long milliseconds;
            if (timestamp == null || !long.TryParse(Convert.ToString(timestamp, CultureInfo.InvariantCulture), out milliseconds))
            {
                return string.Empty;
            }
            var dateTime = DateTimeOffset.FromUnixTimeMilliseconds(milliseconds).LocalDateTime;
            var time = dateTime.ToString(ToShortTimeFormat());
            if (dateTime.Date == DateTime.Today)
            {
                return $"{GetLocalizedString("today")}, {time}";
            }
            if (dateTime.Date == DateTime.Today.AddDays(-1))
            {
                return $"{GetLocalizedString("yesterday")}, {time}";
            }
            return $"{dateTime.ToString("d")}, {time}";
        }

        /// <summary>
        /// Ticks to "1 h 5 min", "5 min" or "30 s".
        /// </summary>
        public static string GetLocalizedDuration(long ticks)
        {
            var span = TimeSpan.FromTicks(ticks);
            var parts = new List<string>();
            if ((int)span.TotalHours > 0) parts.Add($"{(int)span.TotalHours} {GetLocalizedString("hour_short", "h")}");
            if (span.Minutes > 0) parts.Add($"{span.Minutes} {GetLocalizedString("minute_short", "min")}");
            if (span.Seconds > 0 || parts.Count == 0) parts.Add($"{span.Seconds} {GetLocalizedString("second_short", "s")}");
            return string.Join(" ", parts);
        }

        /// <summary>
        /// A duration picked for a timer as "hh:mm".
        /// </summary>
        public static string TimerDisplayConverter(TimeSpan duration)
            => $"{(int)duration.TotalHours:00}:{duration.Minutes:00}";

        /// <summary>
        /// "mm:ss" under an hour, "h:mm:ss" above.
        /// </summary>
        public static string GetTimeIntervalInShortString(TimeSpan interval)
            => interval.TotalHours >= 1 ? $"{(int)interval.TotalHours}:{interval.Minutes:00}:{interval.Seconds:00}" : $"{interval.Minutes:00}:{interval.Seconds:00}";

        /// <summary>
        /// Cron-style day numbers (0 = Sunday) to their short localized names, e.g. [1,2] gives
        /// "Mo, Tu".
        /// </summary>
        public static string SetWeekdays(IList<int> weekdays)
        {
            if (weekdays == null)
            {
                return string.Empty;
            }
            return string.Join(", ", weekdays.Select(day =>
            {
                var dayOfWeek = (DayOfWeek)(day % 7);
                return GetLocalizedString($"{dayOfWeek.ToString().ToLowerInvariant()}_short",
                    CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(dayOfWeek));
            }));
        }

        public static string FormatTime(string value)
        {
            // A rule's duration travels in milliseconds; it shows as the hours and minutes picked.
            if (long.TryParse(value, out var milliseconds))
            {
                return TimeSpan.FromMilliseconds(milliseconds).ToString(@"hh\:mm");
            }
            return value;
        }

        public static string FormatHumidity(string value) => ComputeHumidity(value);

        #endregion

        #region Misc

        public static bool IsValidEmail(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
            {
                return false;
            }
            return Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Splits a Set-Cookie header value that may hold several cookies.
        /// </summary>
        public static CookieCollection ParseCookies(string setCookieHeader)
        {
            var cookies = new CookieCollection();
            if (string.IsNullOrEmpty(setCookieHeader))
            {
                return cookies;
            }
            // Commas also occur inside "expires=Thu, 01 Jan ...", so split only before a name=.
            foreach (var part in Regex.Split(setCookieHeader, @",(?=\s*[^;,=\s]+=)"))
            {
                var attributes = part.Split(';');
                var nameValue = attributes[0].Split(new[] { '=' }, 2);
                if (nameValue.Length < 2)
                {
                    continue;
                }
                var cookie = new Cookie(nameValue[0].Trim(), nameValue[1].Trim());
                foreach (var attribute in attributes.Skip(1))
                {
                    var pair = attribute.Split(new[] { '=' }, 2);
                    var key = pair[0].Trim().ToLowerInvariant();
                    var value = pair.Length > 1 ? pair[1].Trim() : string.Empty;
                    switch (key)
                    {
                        case "path": cookie.Path = value; break;
                        case "domain": cookie.Domain = value; break;
                        case "secure": cookie.Secure = true; break;
                        case "httponly": cookie.HttpOnly = true; break;
                        case "expires":
                            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out var expires))
                            {
                                cookie.Expires = expires;
                            }
                            break;
                    }
                }
                cookies.Add(cookie);
            }
            return cookies;
        }

        /// <summary>
        /// The cookie as a Set-Cookie header value, e.g. "token=abc; domain=host; path=/; expires=...; secure".
        /// </summary>
        public static string GetCookieInStringFormat(Cookie cookie)
        {
            var text = cookie.Name + "=" + cookie.Value;
            if (!string.IsNullOrEmpty(cookie.Domain))
            {
                text += "; domain=" + cookie.Domain;
            }
            if (!string.IsNullOrEmpty(cookie.Path))
            {
                text += "; path=" + cookie.Path;
            }
            if (cookie.Expires != DateTime.MinValue)
            {
                text += "; expires=" + cookie.Expires.ToUniversalTime().ToString("R", CultureInfo.InvariantCulture);
            }
            if (cookie.Secure)
            {
                text += "; secure";
            }
            if (cookie.HttpOnly)
            {
                text += "; httponly";
            }
            return text;
        }

        /// <summary>
        /// The address a cookie of that domain and path belongs to, e.g. ("https", ".host", "/app") gives https://host/app.
        /// </summary>
        public static Uri GetHttpUri(string scheme, string domain, string path)
            => new UriBuilder(scheme, domain.TrimStart('.')) { Path = path }.Uri;

        /// <summary>
        /// Puts the value in place of the template's placeholder ("{...}"), e.g. "Now {VALUE}" and
        /// "21 °C" give "Now 21 °C". The telemetry form styles the value span as a value.
        /// </summary>
        public static FormattedString ConvertToFormattedString(string template, string value, bool isTelemetry = false)
        {
            var formattedString = new FormattedString();
            if (string.IsNullOrEmpty(template))
            {
                return formattedString;
            }

            var match = Regex.Match(template, @"\{[^}]*\}");
            if (!match.Success)
            {
                formattedString.Spans.Add(new Span { Text = template });
                return formattedString;
            }

            if (match.Index > 0)
            {
                formattedString.Spans.Add(new Span { Text = template.Substring(0, match.Index) });
            }
            var valueSpan = new Span { Text = value };
            if (isTelemetry)
            {
                valueSpan.Style = GetStyle("SubTextValueSpanStyle");
            }
            formattedString.Spans.Add(valueSpan);
            if (match.Index + match.Length < template.Length)
            {
                formattedString.Spans.Add(new Span { Text = template.Substring(match.Index + match.Length) });
            }
            return formattedString;
        }

        public static ProgressWebViewRequest CreateWebviewRequest(string url, IDictionary<string, string> headers)
            => new ProgressWebViewRequest { url = url, headers = headers };

        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            if (items == null)
            {
                return;
            }
            foreach (var item in items.ToList())
            {
                collection.Add(item);
            }
        }

        #endregion
    }
}
