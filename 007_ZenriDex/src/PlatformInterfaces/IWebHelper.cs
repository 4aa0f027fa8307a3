/*
 * Declares one platform factory that builds an HttpWebRequest from a URI, a header map and a
 * cookie collection.
 */
using System.Collections.Generic;
using System.Net;

namespace ZenriDex.PlatformInterfaces
{
    public interface IWebHelper
    {
        HttpWebRequest CreateHttpWebRequest(string uri, IDictionary<string, string> headers, CookieCollection cookieCollection);
    }
}
