/*
 * Shows the splash layout as the launcher activity, then after one second opens MainActivity with
 * the launching intent's extras and data. NoHistory keeps the splash out of the back stack. On
 * phones, landscape configuration changes never reach the base class.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace ZenriDex.Droid
{
    [Activity(Theme = "@style/splashscreen", MainLauncher = true, NoHistory = true, Icon = "@mipmap/ic_launcher")]
    public class SplashScreenActivity : Activity
    {
        private Handler handler;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.splashscreen);
            handler = new Handler();

            Action runnable = () =>
            {
                var intent = new Intent(Android.App.Application.Context, typeof(Brivalia.Droid.MainActivity));
                // A launching URI is passed on as a VIEW action so that MainActivity receives it.
                if (Intent.Extras != null) intent.PutExtras(Intent.Extras);
                if (Intent.Data != null)
                {
                    intent.SetAction(Intent.ActionView);
                    intent.SetData(Intent.Data);
                }
                // SingleTop reuses MainActivity if it is already on top instead of stacking
                // another copy.
                intent.SetFlags(ActivityFlags.SingleTop);
                StartActivity(intent);
            };
            handler.PostDelayed(runnable, 1000); // wait 1 second
        }

        protected override void OnDestroy()
        {
            // A null token clears every pending callback, so leaving the splash within the second
            // never starts MainActivity.
            handler?.RemoveCallbacksAndMessages(null);
            base.OnDestroy();
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            if (Device.Idiom == TargetIdiom.Phone)
            {
                // Note: Need to intercept this method before calling the base class
                if (newConfig.Orientation == Orientation.Landscape) return; // Ignore landscape changes on phones
                base.OnConfigurationChanged(newConfig);
            }
            else
            {
                base.OnConfigurationChanged(newConfig);
            }
        }
        
    }
}
