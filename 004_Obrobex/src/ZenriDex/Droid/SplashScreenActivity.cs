/*
 * Shows a splash layout for one second and then starts MainActivity, forwarding the launch
 * intent's extras and link data. NoHistory keeps it out of the back stack. Pending handler work is
 * cleared on destroy, so the delayed start cannot fire after the activity is gone.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

using Obrobex.Droid;

using ZenriDex.Manager.Theme.Models;

using Xamarin.Forms;

namespace ZenriDex.Droid
{
    [Activity(Theme = "@style/splashscreen",
        MainLauncher = true,
        NoHistory = true,
        Icon = "@mipmap/ic_launcher")]
    public class SplashScreenActivity : Activity
    {
        private Handler handler;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_splash_screen);
            // The parameterless Handler binds to the current thread's looper, which is the UI
            // thread here.
            handler = new Handler();
            handler.PostDelayed(new Action(() =>
            {
                var intent = new Intent(Android.App.Application.Context, typeof(MainActivity));
                // Extras are copied so that whatever launched the splash reaches MainActivity.
                if (Intent.Extras != null)
                {
                    intent.PutExtras(Intent.Extras);
                }
                if (Intent.Data != null)
                {
                    // Link data is re-sent as a VIEW action to match MainActivity's intent filter.
                    intent.SetAction(Intent.ActionView);
                    intent.SetData(Intent.Data);
                }
                // SetFlags replaces every flag, leaving only SingleTop.
                intent.SetFlags(ActivityFlags.SingleTop);
                StartActivity(intent);
            }), 1000);
        }

        protected override void OnDestroy()
        {
            // A null token removes all pending callbacks. The ?. covers a destroy that happens
            // before the handler exists.
            handler?.RemoveCallbacksAndMessages(null);
            base.OnDestroy();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            if (Device.Idiom == TargetIdiom.Phone)
            {
                if (newConfig.Orientation == Android.Content.Res.Orientation.Landscape)
                    return;
            }
            base.OnConfigurationChanged(newConfig);
        }
    }
}
