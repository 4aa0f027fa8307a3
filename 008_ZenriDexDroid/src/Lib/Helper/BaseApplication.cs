/*
 * Application base class that keeps CrossCurrentActivity pointed at the activity in front, and
 * sets up Firebase push notifications and Xamarin.Essentials at startup. OnCreate publishes the
 * instance through Instance and registers it as its own activity lifecycle listener. Other code
 * can then call StartService or StopService. Both send an intent to the type returned by
 * GetServiceType, tagged with START_FOREGROUND_ACTION or STOP_FOREGROUND_ACTION, and cancel any
 * pending alarm for that service.
 */
using Android.App;
using Android.Content;
using Android.OS;
using ZenriDex.Droid.Lib.GeoFence;
using ZenriDex.Droid.Lib.Notifications;
using Plugin.FirebasePushNotification;
using Xamarin.Essentials;
using Plugin.CurrentActivity;
using System;
using System.Threading.Tasks;
using Firebase.DynamicLinks;

namespace ZenriDex.Droid.Lib.Helper
{
    public abstract class BaseApplication : Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// The intent action is what lets the service tell a start request from a stop request,
        /// since both target the same class.
        /// </summary>
        public const string START_FOREGROUND_ACTION = "START_FOREGROUND_ACTION";
        public const string STOP_FOREGROUND_ACTION = "STOP_FOREGROUND_ACTION";
        
        /// <summary>
        /// This constructor is used by the Xamarin.Android runtime when it wraps the existing Java
        /// application object.
        /// </summary>
        public BaseApplication(IntPtr handle, Android.Runtime.JniHandleOwnership transer) : base(handle, transer)
        {
        }

        /// <summary>
        /// Set in OnCreate; it is null before the application has been created.
        /// </summary>
        public static BaseApplication Instance { get; private set; }

        /// <summary>
        /// Created, started and resumed all update the current activity, so code that reads
        /// CrossCurrentActivity resolves the activity now in front.
        /// </summary>
        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivityResumed(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityStopped(Activity activity)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // Assigned before callbacks are registered, so lifecycle code that runs later can
            // already reach Instance.
            Instance = this;
            RegisterActivityLifecycleCallbacks(this);
            AndroidHelper.InitServices();

            // Notification channels exist only from Android O (API 26), so the channel settings
            // are needed only there.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                //Set the default notification channel for your app when running Android Oreo
                FirebasePushNotificationManager.DefaultNotificationChannelId = "FirebasePushNotificationChannel";
                //Change for your default notification channel name here
                FirebasePushNotificationManager.DefaultNotificationChannelName = "General";
            }

            // Runs after the channel properties are set, so initialization sees those values.
            FirebasePushNotificationManager.Initialize(this, new PushNotificationHandler(), false, true, true);

            // Xamarin.Essentials needs the application before its APIs are used.
            Platform.Init(this);
        }

        public override void OnTerminate()
        {
            base.OnTerminate();
            UnregisterActivityLifecycleCallbacks(this);
        }

        /// <summary>
        /// Returns the service class that both StartService and StopService address.
        /// </summary>
        protected abstract System.Type GetServiceType();

        public void StartService()
        {
            // Without the geofence permissions, nothing is started and the caller gets no signal.
            if (GeofenceImplementation.CheckPermissions())
            {
                var context = Application.Context;
                var backgroundServiceIntent = new Intent(context, GetServiceType());
                backgroundServiceIntent.SetAction(START_FOREGROUND_ACTION);
                
                try
                {
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                    {
                        // The start is posted to the main looper and then handed to the thread
                        // pool. From Android O, a background app must use StartForegroundService
                        // to start a service.
                        using (var handler = new Handler(Looper.MainLooper))
                        {
                            handler.Post(() => Task.Run(() =>
                            {
                                try
                                {
                                    context.StartForegroundService(backgroundServiceIntent);
                                }
                                catch (Exception ex)
                                {
                                    System.Console.WriteLine("Error in StartService" + ex.Message);
                                }
                            }));
                        }
                    }
                    else
                    {
                        Task.Run(() =>
                        {
                            try
                            {
                                context.StartService(backgroundServiceIntent);
                            }
                            catch (Exception ex)
                            {
                                System.Console.WriteLine("Error in StartService" + ex.Message);
                            }
                        });
                    }

                    // Cancels an alarm scheduled with a matching pending intent: the same service,
                    // request code 0 and no action.
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
                    {
                        Intent intentAlarm = new Intent(context, GetServiceType());
                        PendingIntent pendingIntent = PendingIntent.GetService(context, 0, intentAlarm, PendingIntentFlags.Immutable);
                        var alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
                        alarmManager.Cancel(pendingIntent);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only printed, so StartService returns normally either way.
                    System.Console.WriteLine("Error in StartService" + ex.Message);
                }
            }
        }

        public void StopService()
        {
            var context = Application.Context;
            var backgroundServiceIntent = new Intent(context, GetServiceType());
            backgroundServiceIntent.SetAction(STOP_FOREGROUND_ACTION);
            try
            {
                // The stop request is delivered as an ordinary start command carrying
                // STOP_FOREGROUND_ACTION, so the service must already handle that action.
                context.StartService(backgroundServiceIntent);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Error in StartService" + ex.Message);
            }
            
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                Intent intentAlarm = new Intent(context, GetServiceType());
                PendingIntent pendingIntent = PendingIntent.GetService(context, 0, intentAlarm, PendingIntentFlags.Immutable);
                var alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
                alarmManager.Cancel(pendingIntent);
            }
        }
    }
}
