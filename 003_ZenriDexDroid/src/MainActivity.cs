/*
 * Hosts the Xamarin.Forms app on Android. On creation it sets the toolbar layouts, initialises
 * Forms once, loads app settings, starts App Center, sets up Firebase from the bundled
 * google-services.json, loads the shared App and passes the launch intent to the push notification
 * plugin. Phones are held in portrait, and the graphs page can loosen or restore that through
 * MessagingCenter messages. Image picks finish through a task source that OnActivityResult
 * completes, and permission results go to the permissions plugin.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.App;
using Android.Util;
using Plugin.FirebasePushNotification;
using PCLAppConfig;
using Xamarin.Forms;
using ZenriDex.Droid.Lib.Helper;
using ZenriDex.PlatformInterfaces;
using Application = Xamarin.Forms.Application;

namespace ZenriDex.Droid
{
    [Activity(Label = "DALROFEN Home", Icon = "@mipmap/ic_launcher", Theme = "@style/MyTheme", MainLauncher = false, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize , ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// OnActivityResult resolves the pick task only for results that carry this request code.
        /// </summary>
        public static readonly int PickImageId = 1000;

        /// <summary>
        /// This must be set before a pick result arrives, because OnActivityResult completes it
        /// with the picked stream or null. A TaskCompletionSource can be completed only once, so
        /// each pick needs a fresh instance.
        /// </summary>
        public TaskCompletionSource<Stream> PickImageTaskCompletionSource { set; get; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // These layouts are assigned before base.OnCreate, which builds the tab bar and
            // toolbar from them.
            Xamarin.Forms.Platform.Android.FormsAppCompatActivity.TabLayoutResource = Resource.Layout.Tabbar;
            Xamarin.Forms.Platform.Android.FormsAppCompatActivity.ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(savedInstanceState);

            // The guard keeps Forms from being initialised again when the activity is recreated.
            // The flags are set before Init so that Init sees them.
            if (!Forms.IsInitialized)
            {
                Forms.SetFlags("FastRenderers_Experimental");
                Forms.Init(this, savedInstanceState);

            }

            // Settings load only once per process. AppCenter.Start reads its secret from them, so
            // this step must come first.
            if (ConfigurationManager.AppSettings == null)
            {
                ConfigurationManager.Initialise(AndroidHelper.GetAppConfigStream());
            }
            Microsoft.AppCenter.AppCenter.Start(ConfigurationManager.AppSettings["app_center_secret"],
                                   typeof(Microsoft.AppCenter.Analytics.Analytics), typeof(Microsoft.AppCenter.Crashes.Crashes));

            // Firebase is set up before the App loads and before the push plugin sees the launch
            // intent. A failure here is rethrown and aborts OnCreate.
            InitialiseFirebase();
            AndroidHelper.InitApplication(this, savedInstanceState);
            LoadApplication(new App());
            // This handles a notification that launched the activity. OnNewIntent does the same
            // for intents that arrive later.
            FirebasePushNotificationManager.ProcessIntent(this, Intent, true);
            ChangeOrientation();
           
            // Phones are locked to portrait, and other idioms leave the orientation to the system.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                RequestedOrientation = ScreenOrientation.Portrait;
            }
            else
            {
                RequestedOrientation = ScreenOrientation.Unspecified;
            }
            
        }

        private void InitialiseFirebase()
        {
            try
            {
                // The config is read from assets and deserialised through the shared formatter
                // service. Only the first client entry and its first API key are used.
                using (var streamReader = new StreamReader(Forms.Context.Assets.Open("google-services.json")))
                {
                    string jsonFile = streamReader.ReadToEnd();
                    ZenriDex.Models.FireBaseJson.GoogleServiceJson result = DependencyService.Get<Manager.IServiceFormatter>().Deserialize<ZenriDex.Models.FireBaseJson.GoogleServiceJson>(jsonFile);

                    var options = new Firebase.FirebaseOptions.Builder()
                        .SetApplicationId(result.client[0].client_info.mobilesdk_app_id)
                        .SetApiKey(result.client[0].api_key[0].current_key)
                        .SetDatabaseUrl(result.project_info.firebase_url)
                        .SetStorageBucket(result.project_info.storage_bucket)
                        .SetGcmSenderId(result.project_info.project_number)
                        .Build();
                    // Existing apps are scanned by name so that the default app is initialised
                    // only once. Calling InitializeApp again with the same name would throw.
                    bool defaultAppExists = false;
                    IList<Firebase.FirebaseApp> apps = Firebase.FirebaseApp.GetApps(this);
                    foreach (Firebase.FirebaseApp app in apps)
                    {

                        if (app.Name.Equals("[DEFAULT]"))
                        {
                            defaultAppExists = true;
                        }
                    }
                    if (!defaultAppExists)
                    {
                        Firebase.FirebaseApp.InitializeApp(this, options);
                    }
                } 
            }
            catch (Exception err)
            {

                // The error is logged to file and then rethrown, so a missing or malformed config
                // stops activity creation.
                DependencyService.Get<ILogManager>().GetLog().Warn("Could not read google-services.json file" + err.ToString(), LogsToWrite.File);
                throw;
            }
        }
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            FirebasePushNotificationManager.ProcessIntent(this, intent, true);
        }

        private void ChangeOrientation()
        {
            // While the graphs page is shown, rotation is allowed. When the page sends the other
            // message, phones return to portrait.
            MessagingCenter.Subscribe<ZenriDex.Views.Devices.GraphsPage>(this, "allowLandScapePortrait", (sender) =>
            {
                RequestedOrientation = ScreenOrientation.Unspecified;
            });

            MessagingCenter.Subscribe<ZenriDex.Views.Devices.GraphsPage>(this, "preventLandScape", (sender) =>
            {
                if (Device.Idiom == TargetIdiom.Phone)
                {
                    RequestedOrientation = ScreenOrientation.Portrait;
                }
            });
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent intent)
        {
            base.OnActivityResult(requestCode, resultCode, intent);

            if (requestCode == PickImageId)
            {
                // A cancelled pick or a missing intent completes the task with null, so the
                // awaiting code gets null instead of waiting forever.
                if ((resultCode == Result.Ok) && (intent != null))
                {
                    Android.Net.Uri uri = intent.Data;
                    // The opened stream goes to the awaiting code, which then owns it and has to
                    // dispose it.
                    Stream stream = ContentResolver.OpenInputStream(uri);

                    // Set the Stream as the completion of the Task
                    PickImageTaskCompletionSource.SetResult(stream);
                }
                else
                {
                    PickImageTaskCompletionSource.SetResult(null);
                }
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Results go to the permissions plugin so that its pending requests complete. The base
            // implementation isn't called.
            Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

    }
}
