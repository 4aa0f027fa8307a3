// Stand-in for the Microsoft.AppCenter library (not served here): starting the crash/analytics
// service does nothing.
using System;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
        }
    }
}
