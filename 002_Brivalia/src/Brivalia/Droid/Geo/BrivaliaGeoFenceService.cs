/*
 * Runs an Android service that, on a start command, posts a low-importance notification and moves
 * itself into the foreground with location and data-sync types. On a stop command it leaves the
 * foreground and stops itself. Commands arrive as intent actions in OnStartCommand, and the
 * localizer and culture set in the constructor supply the notification text. The service cannot be
 * bound, since OnBind returns null.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Brivalia.Droid;
using Brivalia.Droid.Widget;
using Plugin.FirebasePushNotification;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AndroidX.Core.App;
using Android.Net;
using System.Globalization;
using Plugin.Geofence;

namespace Brivalia.Droid.Geo
{
    [Service (Exported = false, ForegroundServiceType = global::Android.Content.PM.ForegroundService.TypeLocation | global::Android.Content.PM.ForegroundService.TypeDataSync, Enabled = true)]
    public class BrivaliaGeoFenceService : Service
    {
        public Localize Localize { get; set; }
        
        protected CultureInfo CurrentCulture { get; set; }

        /// <summary>
        /// The same string serves as both the channel id and the channel name shown to the user.
        /// </summary>
        private static string FOREGROUND_CHANNEL_ID = "HB FG Service";
        private static string FOREGROUND_CHANNEL_NAME = FOREGROUND_CHANNEL_ID;

        public BrivaliaGeoFenceService()
        {
            Localize = new Localize();
            CurrentCulture = Localize.GetCurrentCultureInfo();
        }

        public override void OnCreate()
        {
            base.OnCreate();
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // A sticky restart by the system can deliver a null intent. The null-conditional then
            // matches no case, and the method just returns Sticky.
            switch (intent?.Action)
            {
                case "START_FOREGROUND_ACTION":

                    try
                    {
                        var intentResume = new Intent(this, typeof(MainActivity));
                        var contentIntent = PendingIntent.GetActivity(this, 0, intentResume, PendingIntentFlags.Mutable);

                        NotificationChannel channel = new NotificationChannel(FOREGROUND_CHANNEL_ID, FOREGROUND_CHANNEL_NAME, NotificationImportance.Low);
                        var manager = (NotificationManager)global::Android.App.Application.Context.GetSystemService(Context.NotificationService);
                        // The channel must exist before StartForeground posts a notification on
                        // it. Creating it again on a later start leaves the existing channel in
                        // place.
                        manager.CreateNotificationChannel(channel);

                        // The channel id given to the builder is replaced by SetChannelId below,
                        // so the notification lands on the low-importance channel created above.
                        var notification = new NotificationCompat.Builder(this, FirebasePushNotificationManager.DefaultNotificationChannelId)
                            .SetContentTitle("Brivalia")
                            .SetContentText(Localize.GetLocalizedString("FG_service_title", CurrentCulture))
                            .SetSmallIcon(Resource.Mipmap.icon)
                            .SetSound(null)
                            .SetChannelId(FOREGROUND_CHANNEL_ID)
                            .SetContentIntent(contentIntent)
                            .Build();

                        // The notification id must be nonzero for StartForeground.
                        // StopForeground(true) later removes this same notification.
                        StartForeground(1, notification);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message ?? "");
                        StopSelfResult(startId);
                        // NotSticky keeps the system from recreating a service that failed to
                        // enter the foreground.
                        return StartCommandResult.NotSticky;
                    }

                    break;
                case "STOP_FOREGROUND_ACTION":
                    // Passing true also removes the notification before the service stops itself
                    // for this start id.
                    StopForeground(true);
                    StopSelfResult(startId);
                    break;
            }

            return StartCommandResult.Sticky;
        }

        public override global::Android.OS.IBinder OnBind(global::Android.Content.Intent intent)
        {
            return null;
        }

        public override void OnDestroy()
        {
            try
            {
                StopForeground(true);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message ?? "");
            }

            base.OnDestroy();
        }
    }
}
