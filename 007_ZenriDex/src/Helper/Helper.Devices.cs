/*
 * Device helpers: the phone's own id, app and device info for the backend, device availability,
 * colour-light and thermostat attribute conversions and the door-lock unlock countdown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using ZenriDex.Data.Configuration;
using ZenriDex.Data.Device;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.Helper
{
    public static partial class Helper
    {
        #region Phone and app

        private const string PhoneDeviceIdKey = "phone_device_id";

        /// <summary>
        /// The id this phone registers under for geofencing; made once and kept in storage.
        /// </summary>
        public static string GetDeviceIdForPhone()
        {
            var storage = DependencyService.Get<ISimpleStorage>();
            var id = storage.Get(PhoneDeviceIdKey);
            if (string.IsNullOrEmpty(id))
            {
                id = Guid.NewGuid().ToString("N").ToUpperInvariant();
                storage.Put(PhoneDeviceIdKey, id);
            }
            return id;
        }

        /// <summary>
        /// e.g. "Android 13; Phone".
        /// </summary>
        public static string GetDeviceInfo()
            => $"{Device.RuntimePlatform} {DeviceInfo.VersionString}; {Device.Idiom}";

        public static string currentEnvironmentUrl()
            => DependencyService.Get<IConfigurationService>().GetCurrentEnvironmentGlientWSURL();

        /// <summary>
        /// Forgets the values the app kept in Application.Properties.
        /// </summary>
        public static void ClearAppProperty()
        {
            Application.Current.Properties.Clear();
            Application.Current.SavePropertiesAsync();
        }

        #endregion

        #region Devices

        public static bool IsDeviceAvailable(string deviceId)
            => string.Equals(DependencyService.Get<IDeviceService>().GetDevice(deviceId)?.status, "reachable");

        public static bool isGroup(string deviceId)
            => DependencyService.Get<IDeviceService>().GetDevice(deviceId)?.IsGroup ?? false;

        /// <summary>
        /// Names of reachable devices use the main colour, others the inactive one.
        /// </summary>
        public static Color GetActiveColor(bool isActive)
            => GetTextColor(isActive ? "main_app_color" : "inactive_color");

        /// <summary>
        /// Only some device types draw their control turned; none of the known types does.
        /// </summary>
        public static double GetControlRotation(string dalrofenId) => 0;

        #endregion

        #region Colour lights (cluster 0300)

        /// <summary>
        /// CIE x and y of the current colour (attributes 0003 and 0004, in 1/65536), as
        /// nominator/denominator pairs and the scale of each axis.
        /// </summary>
        public static void GetColorInXY(IDictionary<string, object> incap, out double xNominator, out double yNominator, out double zNominator,
            out double xDenominator, out double yDenominator, out double zDenominator, out double xWideScale, out double yWideScale)
        {
            xNominator = Convert.ToDouble(incap["0003"], CultureInfo.InvariantCulture);
            yNominator = Convert.ToDouble(incap["0004"], CultureInfo.InvariantCulture);
            xDenominator = 65536;
            yDenominator = 65536;
            zNominator = xDenominator - xNominator - yNominator;
            zDenominator = 65536;
            xWideScale = 1;
            yWideScale = 1;
        }

        /// <summary>
        /// CIE xy at full brightness to an sRGB colour (D65, Wide RGB gamut matrix).
        /// </summary>
        public static Color ConvertXYToColor(double xNominator, double yNominator, double zNominator,
            double xDenominator, double yDenominator, double zDenominator, double xWideScale, double yWideScale)
        {
            double x = xNominator / xDenominator * xWideScale;
            double y = yNominator / yDenominator * yWideScale;
            double z = zNominator / zDenominator;
            if (y <= 0)
            {
                return Color.White;
            }

            double Y = 1.0;
            double X = Y / y * x;
            double Z = Y / y * z;

            double r = X * 1.656492 - Y * 0.354851 - Z * 0.255038;
            double g = -X * 0.707196 + Y * 1.655397 + Z * 0.036152;
            double b = X * 0.051713 - Y * 0.121364 + Z * 1.011530;

            double max = Math.Max(r, Math.Max(g, b));
            if (max > 1)
            {
                r /= max;
                g /= max;
                b /= max;
            }

            return Color.FromRgb(Gamma(r), Gamma(g), Gamma(b));
        }

        private static double Gamma(double value)
        {
            value = Math.Max(0, value);
            return value <= 0.0031308 ? 12.92 * value : 1.055 * Math.Pow(value, 1.0 / 2.4) - 0.055;
        }

        public static int GetMinTemperatureValue(IDictionary<string, object> incap)
            => TryGetAttribute<int?>(incap, PredefinedColoredTemplate.STATIC_ENDPOINT_TEMP_MIN_VALUE) ?? PredefinedColoredTemplate.DEFAULT_TEMP_MIN_VALUE;

        public static int GetMaxTemperatureValue(IDictionary<string, object> incap)
            => TryGetAttribute<int?>(incap, PredefinedColoredTemplate.STATIC_ENDPOINT_TEMP_MAX_VALUE) ?? PredefinedColoredTemplate.DEFAULT_TEMP_MAX_VALUE;

        /// <summary>
        /// A colour temperature (mireds) between min and max shown as a colour between cold and
        /// warm white.
        /// </summary>
        public static Color GetColorTemperatureColor(int colorTemperature, int minValue = PredefinedColoredTemplate.DEFAULT_TEMP_MIN_VALUE, int maxValue = PredefinedColoredTemplate.DEFAULT_TEMP_MAX_VALUE)
        {
            var cold = Color.FromHex(PredefinedColoredTemplate.COLD_WHITE_COLOR);
            var warm = Color.FromHex(PredefinedColoredTemplate.WARM_WHITE_COLOR);
            double ratio = maxValue == minValue ? 0 : (double)(colorTemperature - minValue) / (maxValue - minValue);
            ratio = Math.Max(0, Math.Min(1, ratio));
            return new Color(cold.R + (warm.R - cold.R) * ratio, cold.G + (warm.G - cold.G) * ratio, cold.B + (warm.B - cold.B) * ratio);
        }

        #endregion

        #region Thermostat (cluster FF80: 0000 mode, 0001 target, 0002 modes, 0003/0004 limits, in 1/100 °C)

        public static int GetThermostatMode(IDictionary<string, object> incap)
            => TryGetAttribute<int?>(incap, "0000") ?? 0;

        public static string SetThermostateTempUi(IDictionary<string, object> incap)
            => DoesAttributeExists(incap, "0001") ? ComputeTemperature(incap["0001"].ToString()) : string.Empty;

        public static double GetThermostatMinPossibleTemp(IDictionary<string, object> incap)
        {
            var value = TryGetAttribute<double?>(incap, "0003");
            return value.HasValue ? value.Value / 100 : DependencyService.Get<IConfigurationService>().GetThermostateDefaultMinTempValue();
        }

        public static double GetThermostatMaxPossibleTemp(IDictionary<string, object> incap)
        {
            var value = TryGetAttribute<double?>(incap, "0004");
            return value.HasValue ? value.Value / 100 : DependencyService.Get<IConfigurationService>().GetThermostateDefaultMaxTempValue();
        }

        /// <summary>
        /// Picker texts from min to max °C: half degrees in Celsius, whole degrees in Fahrenheit,
        /// in the FormatTemperature form ("21.5 °C", "71 °F").
        /// </summary>
        public static void PopulateTempratureValues(IList<string> items, double minCelsius, double maxCelsius, string tempUnit)
        {
            items.Clear();
            if (IsFahrenheit(tempUnit))
            {
                for (double f = Math.Ceiling(ConvertToFahrenheit(minCelsius, false)); f <= ConvertToFahrenheit(maxCelsius, false); f++)
                {
                    items.Add(f.ToString("0") + " °F");
                }
                return;
            }
            for (double c = Math.Ceiling(minCelsius * 2) / 2; c <= maxCelsius; c += 0.5)
            {
                items.Add(c.ToString("0.0") + " °C");
            }
        }

        #endregion

        #region Door lock

        /// <summary>
        /// A pending remote unlock keeps its remaining seconds in attribute 0003. Gives the moment
        /// it ends and the time left; no value means no countdown.
        /// </summary>
        public static (bool isSuccess, DateTime endTime, TimeSpan remainingTime) EvaluateDoorUnlockRemainingTime(IDictionary<string, object> incap)
        {
            var seconds = TryGetAttribute<int?>(incap, "0003");
            if (!seconds.HasValue || seconds.Value <= 0)
            {
                return (false, DateTime.UtcNow, TimeSpan.Zero);
            }
            var remaining = TimeSpan.FromSeconds(seconds.Value);
            return (true, DateTime.UtcNow.Add(remaining), remaining);
        }

        #endregion
    }
}
