/*
 * Shows local notifications (geofence alarms) in the app's notification channel, posting each to
 * the system's notification manager. The first instance creates the channel and becomes Instance.
 * As INotificationManager it receives the title and message of the notification that opened the app.
 */
using Android.App;
using Android.Content;
using AndroidX.Core.App;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.Droid.Lib.GeoFence
{
    public class AndroidNotificationManager : INotificationManager
    {
        const string channelId = "default";
        const string channelName = "Default";

        static int lastId;

        public static AndroidNotificationManager Instance { get; private set; }

        public AndroidNotificationManager()
        {
            if (Instance == null)
            {
                var manager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);
                manager.CreateNotificationChannel(new NotificationChannel(channelId, channelName, NotificationImportance.Default));
                Instance = this;
            }
        }

        // Each notification is posted under its own id, so none replaces another.
        public Notification Show(string title, string message)
        {
            var notification = new NotificationCompat.Builder(Application.Context, channelId)
                .SetContentTitle(title)
                .SetContentText(message)
                .Build();
            ((NotificationManager)Application.Context.GetSystemService(Context.NotificationService)).Notify(System.Threading.Interlocked.Increment(ref lastId), notification);
            return notification;
        }

        // Nothing in the shared code listens for an opened notification; the page it concerns is
        // reached through the push handling.
        public void ReceiveNotification(string title, string message)
        {
        }
    }
}
