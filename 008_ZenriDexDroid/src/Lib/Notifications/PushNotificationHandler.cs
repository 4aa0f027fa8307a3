/*
 * Receives the pushes Firebase delivers while the app runs, and the one the user opened; the
 * shared code reacts to them through CrossFirebasePushNotification's events.
 */
using System.Collections.Generic;
using Plugin.FirebasePushNotification;

namespace ZenriDex.Droid.Lib.Notifications
{
    public class PushNotificationHandler : IPushNotificationHandler
    {
        public void OnReceived(IDictionary<string, object> parameters)
        {
            System.Diagnostics.Debug.WriteLine($"Push received: {parameters?.Count ?? 0} values");
        }

        public void OnOpened(IDictionary<string, object> parameters)
        {
            System.Diagnostics.Debug.WriteLine($"Push opened: {parameters?.Count ?? 0} values");
        }
    }
}
