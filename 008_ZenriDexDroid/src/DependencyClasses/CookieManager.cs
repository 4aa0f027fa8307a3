/*
 * Moves cookies between System.Net and the Android WebView cookie store. AddCookie and AddCookies
 * format each cookie through the helper, choose a target URL and write the cookie, flushing after
 * every write so the store is saved. ClearCookie wipes the store and flushes it. GetCookie parses
 * the store's header string for one URL back into a System.Net.Cookie. All calls share the logger
 * resolved at construction.
 */
using System;
using System.Linq;
using Android.Runtime;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;
using WebViewCookieManager = Android.Webkit.CookieManager;

namespace ZenriDex.Droid.DependencyClasses
{
    public class CookieManager : ICookieManager
    {
        private ILogger logger;
        public CookieManager()
        {
            // The logger is resolved only once, so an ILogManager must be registered with
            // DependencyService before this class is created.
            logger = DependencyService.Get<ILogManager>().GetLog();
        }

        public void AddCookie(Uri uri, System.Net.Cookie cookie)
        {
            var cookieString = Helper.Helper.GetCookieInStringFormat(cookie);

            logger.Info("Adding cookie: " + cookie.Name, LogsToWrite.Cookie);

            // The target URL is rebuilt from the cookie only when it carries both Domain and Path,
            // and the scheme of the given uri is kept; otherwise the uri is used unchanged.
            if (!string.IsNullOrEmpty(cookie.Domain) && !string.IsNullOrEmpty(cookie.Path))
            {
                uri = Helper.Helper.GetHttpUri(uri.Scheme, cookie.Domain, cookie.Path);
                logger.Info("Cookie contains Domain and path so using from it: " + uri.ToString(), LogsToWrite.Cookie);
            }
            else
            {
                logger.Info("Cookie does not contain Domain and path so using provided Uri: " + uri.ToString(), LogsToWrite.Cookie);
            }
            WebViewCookieManager.Instance.SetCookie(uri.ToString(), cookieString);
            WebViewCookieManager.Instance.Flush();
        }

        public void AddCookies(Uri uri, System.Net.CookieCollection cookieCollection)
        {
            foreach (System.Net.Cookie cookie in cookieCollection)
            {
                AddCookie(uri, cookie);
            }
        }

        public void ClearCookie()
        {
            logger.Info("Clearing all the cookies from the system!!!", LogsToWrite.Cookie);
            WebViewCookieManager.Instance.RemoveAllCookie();
            WebViewCookieManager.Instance.Flush();
        }

        public System.Net.Cookie GetCookie(string cookiePath, string cookieName)
        {
            logger.Info("Checking cookie for path: " + cookiePath + " having name: " + cookieName, LogsToWrite.Cookie);
            System.Net.Cookie theCookie = null;

            var cookieString = WebViewCookieManager.Instance.GetCookie(cookiePath);
            logger.Info("Recieved cookie : " + (cookieString != null ? "present" : "none"), LogsToWrite.Cookie);
            if (cookieString != null)
            {
                // The store returns pairs like "a=1; b=2". Each segment is split on '=', and
                // segments without one are skipped.
                string[] cookies = cookieString.Split(';');
                foreach (string value in cookies)
                {
                    string[] splitValues = value.Split('=');
                    if (splitValues.Length >= 2)
                    {
                        string cookieKey = splitValues[0].Trim();
                        // Only the text between the first and second '=' becomes the value, so
                        // "t=x=y" yields "x". The key is trimmed, but the value is not.
                        string cookieValue = splitValues[1];

                        // Names match case-insensitively, and the loop does not stop at a match,
                        // so the last matching pair wins.
                        if (!string.IsNullOrEmpty(cookieKey) && cookieKey.ToLower().Equals(cookieName.ToLower()))
                        {
                            // Path and Domain come from the queried URL, because the parsed string
                            // holds only names and values.
                            Uri fetchingUri = new Uri(cookiePath);
                            theCookie = new System.Net.Cookie
                            {
                                Name = cookieKey,
                                Value = cookieValue,
                                Path = fetchingUri.AbsolutePath,
                                Domain = fetchingUri.DnsSafeHost
                            };
                        }
                    }
                }
            }
            WebViewCookieManager.Instance.Flush();
            return theCookie;
        }
    }
}
