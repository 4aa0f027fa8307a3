/*
 * Adds app-level startup to the base application: the push notification icon is set on API 21 and
 * up, and no foreground service type is reported.
 */
using Android.App;
using Android.OS;
using Plugin.FirebasePushNotification;
using ZenriDex.Analytics;
using ZenriDex.Droid.Lib.Helper;
using System;
using Xamarin.Facebook;
using Xamarin.Forms;


namespace Obrobex.Droid
{
    [Application]
    public class MainApplication : BaseApplication
    {
        /// <summary>
        /// Xamarin.Android needs this JNI constructor when the runtime creates the instance.
        /// </summary>
        public MainApplication(IntPtr handle, Android.Runtime.JniHandleOwnership transer)
            : base(handle, transer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
          
            // On API levels below 21 the icon is not set here.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                FirebasePushNotificationManager.IconResource = Resource.Drawable.ic_menu_notification;
            }
        }

        // The app runs no foreground service.
        protected override Type GetServiceType() => null;
    }
}
