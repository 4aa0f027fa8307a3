// Stand-in for Plugin.FirebasePushNotification (Android manager): the notification settings and the
// app's push handler. ProcessIntent opens the push whose data an activity's intent carries (a tapped
// notification's extras); pushes handed to FirebasePushNotificationService reach the handler.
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

        /// <summary>An intent that carries a push's data (the tapped notification's extras) opens that push.</summary>
        public static void ProcessIntent(Activity activity, Intent intent, bool enableDelayedResponse = true)
        {
            var extras = intent?.Extras;
            if (extras == null || extras.KeySet().Count == 0)
                return;
            var data = new Dictionary<string, object>();
            foreach (var key in extras.KeySet())
                data[key] = extras.Get(key);
            ((FirebasePushNotificationService)CrossFirebasePushNotification.Current).OpenNotification(data);
        }
    }
}
