/*
 * Read-only authentication configuration: cookie names and paths for the token and refresh token,
 * a referrer, and token, refresh and logout URLs, plus a retry count and delay.
 */
namespace ZenriDex.Data
{
    using System;

    public interface IAuthenticationSettings
    {
        string CookieNameRefreshToken { get; }

        string CookieNameToken { get; }

        string CookiePathRefreshToken { get; }

        string CookiePathToken { get; }

        string Referrer { get; }

        int RetryCount { get; }

        TimeSpan RetryDelay { get; }

        string UrlLogout { get; }

        string UrlRefreshToken { get; }

        string UrlToken { get; }
    }
}
