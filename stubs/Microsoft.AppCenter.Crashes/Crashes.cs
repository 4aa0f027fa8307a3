// Stand-in for the Microsoft.AppCenter.Crashes library (not served here): errors are not reported.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
        }
    }
}
