/*
 * Declares platform cookie storage: adding one cookie or a collection for a URI, looking one up by
 * path and name, and clearing.
 */
using System;
using System.Net;

namespace ZenriDex.PlatformInterfaces
{
    /// <summary>
    /// Cookie manager.
    /// </summary>
    public interface ICookieManager
    {
        Cookie GetCookie(string cookiePath, string cookieName);
        void AddCookie(Uri uri, Cookie cookie);
        void AddCookies(Uri uri, CookieCollection cookieCollection);
        void ClearCookie();
    }
}
