/*
 * Sends one analytics event to Firebase Analytics, copying each string parameter into an Android
 * Bundle. Any failure is logged as a stack trace and is never thrown back to the caller.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using ZenriDex.Analytics;
using ZenriDex.PlatformInterfaces;
using Firebase.Analytics;
using Xamarin.Forms;
using Plugin.CurrentActivity;

namespace ZenriDex.Droid.Lib.Analytics
{
    public class FirebaseAnalyticsService : AnalyticsService
    {
        protected override Task LogEventNative(string eventId, IDictionary<string, string> parameters)
        {
            try
            {
                // The current activity's application context is used, so an activity must already
                // be tracked; if it is null, the resulting exception goes to the catch below.
                FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(CrossCurrentActivity.Current.Activity.ApplicationContext);
                // A null parameter set logs the event with no bundle, not with an empty one.
                if (parameters == null)
                {
                    firebaseAnalytics.LogEvent(eventId, null);
                    return Task.CompletedTask;
                }

                var bundle = new Bundle();
                foreach (var (key, value) in parameters)
                {
                    bundle.PutString(key, value);
                }

                firebaseAnalytics.LogEvent(eventId, bundle);
            }
            catch (System.Exception e)
            {
                DependencyService.Get<ILogManager>().GetLog().Error(e.StackTrace);
            }

            // Always completes synchronously, and the task never faults because exceptions are
            // caught above.
            return Task.CompletedTask;
        }
    }
}
