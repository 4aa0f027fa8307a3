// Stand-in for Plugin.FirebasePushNotification (Android manager): the notification settings and the
// app's push handler. No notification is shown in this process, so no intent comes from one and
// ProcessIntent has nothing to open; pushes handed to FirebasePushNotificationService reach the handler.
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Plugin.FirebasePushNotification
{
    public interface IPushNotificationHandler
    {
        void OnReceived(IDictionary<string, object> parameters);
        void OnOpened(IDictionary<string, object> parameters);
    }

    public static class FirebasePushNotificationManager
    {
        public static int IconResource { get; set; }
        public static string DefaultNotificationChannelId { get; set; }
        public static string DefaultNotificationChannelName { get; set; }

        internal static IPushNotificationHandler Handler { get; private set; }

        public static void Initialize(Context context, IPushNotificationHandler pushNotificationHandler, bool resetToken, bool createDefaultNotificationChannel = true, bool autoRegistration = true)
            => Handler = pushNotificationHandler;

        public static void ProcessIntent(Activity activity, Intent intent, bool enableDelayedResponse = true)
        {
        }
    }
}
