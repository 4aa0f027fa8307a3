/*
 * Groups a URL and a header map of string names to string values into one request object.
 */
using System.Collections.Generic;

namespace ZenriDex.Code.Helpers
{
    public class ProgressWebViewRequest
    {
        public string url { get; set; }
        public System.Collections.Generic.IDictionary<string, string> headers { get; set; }
    }
}
