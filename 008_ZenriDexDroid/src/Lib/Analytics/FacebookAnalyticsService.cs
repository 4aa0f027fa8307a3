/*
 * Sends one analytics event to the Facebook app-events logger, turning the string parameters into
 * an Android Bundle. Errors are only logged, so callers always get a completed task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using ZenriDex.Analytics;
using ZenriDex.PlatformInterfaces;
using Xamarin.Facebook.AppEvents;
using Xamarin.Forms;
using Plugin.CurrentActivity;

namespace ZenriDex.Droid.Lib.Analytics
{
    public class FacebookAnalyticsService : AnalyticsService
    {
        protected override Task LogEventNative(string eventId, IDictionary<string, string> parameters)
        {
            try
            {
                // A new logger is created for every event from the current activity's application
                // context; with no tracked activity, this throws into the catch below.
                AppEventsLogger appEventsLogger = AppEventsLogger.NewLogger(CrossCurrentActivity.Current.Activity.ApplicationContext);
                if (parameters == null)
                {
                    appEventsLogger.LogEvent(eventId, null);
                    return Task.CompletedTask;
                }

                // Each key and value goes in as a string, so a duplicate key is impossible because
                // the source is a dictionary.
                var bundle = new Bundle();
                foreach (var (key, value) in parameters)
                {
                    bundle.PutString(key, value);
                }

                appEventsLogger.LogEvent(eventId, bundle);
            }
            catch (System.Exception e)
            {
                DependencyService.Get<ILogManager>().GetLog().Error(e.StackTrace);
            }
            return Task.CompletedTask;
        }
    }
}
