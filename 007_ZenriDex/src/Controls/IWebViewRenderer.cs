/*
 * Opens a web page by URL with a string-to-string header dictionary.
 */
using System.Collections.Generic;

namespace ZenriDex.Controls
{
    public interface IWebViewRenderer
    {
        void OpenWebPage(string url, IDictionary<string, string> headers);
    }
}
