// Stand-in for the Microsoft.AppCenter.Analytics library (not served here): the service type handed
// to AppCenter.Start; nothing is tracked.
namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
    }
}
