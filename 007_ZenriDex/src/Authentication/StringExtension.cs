/*
 * String helpers for authentication: one tests whether a JWT string has not yet expired, and the
 * other turns a version string into a Version, accepting a bare whole number.
 */
using System;
using System.Globalization;
using System.IdentityModel.Tokens.Jwt;

namespace ZenriDex.Authentication
{
    public static class StringExtension
    {
        /// <summary>
        /// Text that cannot be read as a JWT throws inside ReadToken, and the catch turns that into
        /// false. A readable token counts as valid only while its ValidTo is later than the current
        /// UTC time.
        /// </summary>
        public static bool IsValid(this string tokenString)
        {
            if (string.IsNullOrEmpty(tokenString))
                return false;

            var tokenHandler = new JwtSecurityTokenHandler();
                
            try
            {
                return tokenHandler.ReadToken(tokenString).ValidTo > DateTime.UtcNow;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A bare integer such as "3" is formatted as "3.0" so that Version.TryParse accepts it,
        /// giving 3.0. Other text is parsed directly, and text that is not a version yields null
        /// instead of an exception. Null or whitespace input throws FormatException.
        /// </summary>
        public static Version ToValidVersionWithFormat(this string version)
        {
            Version result = null;
            if (string.IsNullOrWhiteSpace(version))
            {
                throw new FormatException("Version string must not be empty");
            }

            if (int.TryParse(version, out int i))
            {
                Version.TryParse(i.ToString("F1", CultureInfo.InvariantCulture.NumberFormat), out result);
                return result;
            }

            Version.TryParse(version, out result);
            return result;
        }
    }
}
