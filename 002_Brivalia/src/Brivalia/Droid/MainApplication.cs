/*
 * Starts the app's geofencing when the application is created. It sets the notification icons,
 * initialises CrossGeofence with a priority read from storage, and starts or stops the geofence
 * service depending on the stored regions and on permissions. A later StopService message switches
 * the service the same way, and GetServiceType gives the base class the service class to use.
 */
using System;
using Android.App;
using Android.OS;
using Plugin.FirebasePushNotification;
using Plugin.Geofence;
using ZenriDex.Droid.DependencyClasses;
using ZenriDex.Droid.Lib.GeoFence;

using Xamarin.Forms;

namespace Brivalia.Droid
{
    [Application]
    public class MainApplication : ZenriDex.Droid.Lib.Helper.BaseApplication
    {
        public MainApplication(IntPtr handle, Android.Runtime.JniHandleOwnership transer) : base(handle, transer)
        {
        }
        
        ~MainApplication()
        {
            MessagingCenter.Unsubscribe<object, bool>(this, "StopService");
        }
        
        public override void OnCreate()
        {
            base.OnCreate();
            
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                FirebasePushNotificationManager.IconResource = Resource.Drawable.rocfirebaseicon;
            }
            try
            {
                CrossGeofence.IconResource = Resource.Mipmap.icon;
                // The stored geofence_accuracy_setting int is cast straight to GeofencePriority,
                // and 0 is used when nothing is stored.
                CrossGeofence.Initialize<CrossGeofenceListener>(() => new GeofenceImplementation(), 
                    (GeofencePriority)new SimpleStorage().Get<int>("geofence_accuracy_setting", 0), 
                    0f, 
                    true, 
                    true);

                CrossGeofence.GeofenceListener.OnAppStarted();

                // With no regions the service is stopped. With regions it is started only if
                // permissions pass, and otherwise it is left as it is.
                if (CrossGeofence.Current.Regions.Count == 0)
                {
                    StopService();
                }
                else if(GeofenceImplementation.CheckPermissions())
                {
                    StartService();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error in OnCreate" + e.Message);
            }
            
            // The subscription comes after the try block, so messages are still handled even when
            // geofence setup throws.
            MessagingCenter.Subscribe<object, bool>(this, "StopService", OnStopService);
        }
        
        public override void OnTerminate()
        {
            MessagingCenter.Unsubscribe<object, bool>(this, "StopService");
            base.OnTerminate();
        }

        private void OnStopService(object arg1, bool isStop)
        {
            // A true payload stops the service. A false payload starts it only when permissions
            // are granted.
            if (isStop)
            {
                StopService();
            }
            else
            {
                if (GeofenceImplementation.CheckPermissions())
                {
                    StartService();
                }
            }
        }

        protected override Type GetServiceType()
        {
            return typeof(Geo.BrivaliaGeoFenceService);
        }
    }
}
