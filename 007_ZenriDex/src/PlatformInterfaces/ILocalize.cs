using ZenriDex.Helper;
using System.Globalization;
using Xamarin.Forms;
namespace ZenriDex.PlatformInterfaces
{
    #region ILocalize interface.

    /// <summary>
    /// ILocalize contract for implementation by platform specifics.
    /// </summary>
    public interface ILocalize
    {
        /// <summary>
        /// Gets current culture info.
        /// </summary>
        /// <returns>The current culture info.</returns>
        CultureInfo GetCurrentCultureInfo();

        /// <summary>
        /// Sets the global locale.
        /// </summary>
        /// <param name="ci">Ci.</param>
        void SetLocale(CultureInfo ci);

        /// <summary>
        /// Informs whether the system is configured to use 12 or 24 hours system.
        /// </summary>
        /// <returns><c>true</c>, if hour format24 was ised, <c>false</c> otherwise.</returns>
        bool Is24HourFormat();

        /// <summary>
        /// Retrieves a localized string from the resource.
        /// </summary>
        /// <returns>The value.</returns>
        /// <param name="key">Unique key to be retrieved from the resource.</param>
        string GetValue(string key);

        /// <summary>
        /// Checks whether a drawable resource exists.
        /// </summary>
        bool DrawableResourceExists(string drawableKey);

        /// <summary>
        /// Gets the platform resource dictionary.
        /// </summary>
        ResourceDictionary GetPlatformResourceDictionary(AppModes mode);

        /// <summary>
        /// Gets the drawable resource identifier.
        /// </summary>
        /// <returns>The drawable resource identifier.</returns>
        /// <param name="resourceName">Resource name.</param>
        int GetResourceId(string resourceType, string resourceName);

        /// <summary>
        /// Gets the country code of the device.
        /// </summary>
        string GetDeviceCountryCode();
    }
    #endregion // ILocalize interface .
}
