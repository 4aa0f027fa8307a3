/*
 * Hosts the Xamarin.Forms application in one Android activity. OnCreate initialises the native,
 * UI, popup, imaging, charting, scanning and maps libraries in a set order, starts crash and
 * analytics reporting, loads App and records the package version and label on it. Later lifecycle
 * callbacks keep App.IsBackground in step, pass push intents and permission results to their
 * libraries, route Back through the popup stack and complete an image pick started elsewhere.
 * Subclasses can use the protected helpers to colour the action-mode bar with theme colours.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Net;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using FFImageLoading.Config;
using FFImageLoading.Forms.Platform;
using FFImageLoading.Transformations;
using Java.Lang;
using LibVLCSharp.Forms.Shared;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using OxyPlot.Xamarin.Forms.Platform.Android;
using Plugin.FirebasePushNotification;
using Rg.Plugins.Popup;
using ZenriDex.Data.Configuration;
using ZenriDex.Manager.Theme;
using ZenriDex.PlatformInterfaces;
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZXing.Net.Mobile.Forms.Android;

namespace ZenriDex.Droid.Lib
{
    /// <summary>
    /// Keeps the last activity passed to Init in a static property so other code can reach it; the
    /// bundle is not used.
    /// </summary>
    public static class Toolkit
    {
        public static Activity Activity { get; private set; }

        public static void Init(Activity activity, Bundle bundle)
        {
            Activity = activity;
        }
    }

    public class BaseMainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// Request code that OnActivityResult matches to treat a returned result as an image pick.
        /// </summary>
        public static readonly int PickImageId = 1000;

        /// <summary>
        /// Must be set by the code that starts the pick before the picker returns, because
        /// OnActivityResult completes it unconditionally with a stream or with null.
        /// </summary>
        public TaskCompletionSource<Stream> PickImageTaskCompletionSource { set; get; }

        private IConfigurationService configurationService;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Loads the native c++_shared library before the LibVLCSharp renderer is set up.
            JavaSystem.LoadLibrary("c++_shared");
            LibVLCSharpFormsRenderer.Init();
            Popup.Init(this);
            // Forms flags must be set before Forms.Init reads them.
            Forms.SetFlags("FastRenderers_Experimental");
            Forms.Init(this, savedInstanceState);
            FormsMaterial.Init(this, savedInstanceState);

            // The App Center key comes from configuration, so IConfigurationService must already
            // be registered with the dependency service here.
            configurationService = DependencyService.Get<IConfigurationService>();
            AppCenter.Start(configurationService.GetApplicationConfigurationValue("app_center_secret"),
                     typeof(Microsoft.AppCenter.Analytics.Analytics), typeof(Crashes));


            // Images are cached on disk in a folder under the Personal directory, with all verbose
            // logging turned off.
            FFImageLoading.Config.Configuration config = new FFImageLoading.Config.Configuration
            {
                VerboseLogging = false,
                VerbosePerformanceLogging = false,
                VerboseMemoryCacheLogging = false,
                VerboseLoadingCancelledLogging = false,
                DiskCachePath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "AppCacheFolder")
            };
            FFImageLoading.ImageService.Instance.Initialize(config);

            CachedImageRenderer.Init(true);
            BlurredTransformation.LegacyMode = true;

            PlotViewRenderer.Init();

            Toolkit.Init(this, savedInstanceState);
            ZXing.Net.Mobile.Forms.Android.Platform.Init();
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            Xamarin.FormsMaps.Init(this, savedInstanceState);
            // LoadApplication follows all library set-up so that App and its pages find those
            // libraries initialised. The activity comes up in front, also when an earlier one of this process went to
            // the background, so the app's start connects.
            ZenriDex.App.IsBackground = false;
            LoadApplication(new App());
            // Handles a push notification that launched the activity; later ones arrive through
            // OnNewIntent.
            FirebasePushNotificationManager.ProcessIntent(this, Intent, true);
            // Subscribes to page messages first, then sets the starting orientation: portrait on
            // phones, free rotation on every other idiom.
            ChangeOrientation();
            if (Xamarin.Forms.Device.Idiom == TargetIdiom.Phone)
            {
                RequestedOrientation = ScreenOrientation.Portrait;
            }
            else
            {
                RequestedOrientation = ScreenOrientation.Unspecified;
            }
            var context = global::Android.App.Application.Context;
            // Package info is read twice, once for the version name and once for the numeric
            // version code, which is stored as a string.
            ZenriDex.App.VersionName = context.ApplicationContext.PackageManager.GetPackageInfo(context.ApplicationContext.PackageName, 0).VersionName;
            ZenriDex.App.VersionCode = Convert.ToString(context.ApplicationContext.PackageManager.GetPackageInfo(context.ApplicationContext.PackageName, 0).VersionCode);
            ZenriDex.App.AppName = PackageManager.GetApplicationLabel(PackageManager.GetApplicationInfo(context.ApplicationContext.PackageName, PackageInfoFlags.MetaData));
            // Passes the launch intent to Firebase Dynamic Links; the returned task is not awaited
            // here.
            Firebase.DynamicLinks.FirebaseDynamicLinks.Instance.GetDynamicLink(Intent);
        }

        /// <summary>
        /// Forwards the title and message extras to INotificationManager only when the intent has
        /// extras; an absent extra reaches it as null.
        /// </summary>
        private void CreateNotificationFromIntent(Intent intent)
        {
            if (intent?.Extras != null)
            {
                string title = intent.GetStringExtra("title");
                string message = intent.GetStringExtra("message");

                DependencyService.Get<INotificationManager>().ReceiveNotification(title, message);
            }
        }

        /// <summary>
        /// When a page sends allowLandScapePortrait, rotation is unlocked on any device;
        /// preventLandScape locks phones back to portrait and leaves other idioms unchanged. Both
        /// subscriptions are keyed on this activity instance.
        /// </summary>
        private void ChangeOrientation()
        {
            MessagingCenter.Subscribe<ZenriDex.Views.BasePageSupportingLandscape>(this, "allowLandScapePortrait", (sender) =>
            {
                RequestedOrientation = ScreenOrientation.Unspecified;
            });

            MessagingCenter.Subscribe<ZenriDex.Views.BasePageSupportingLandscape>(this, "preventLandScape", (sender) =>
            {
                if (Xamarin.Forms.Device.Idiom == TargetIdiom.Phone)
                {
                    RequestedOrientation = ScreenOrientation.Portrait;
                }
            });
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // A new intent means the activity is in front again.
            ZenriDex.App.IsBackground = false;
            FirebasePushNotificationManager.ProcessIntent(this, intent, true);
            CreateNotificationFromIntent(intent);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent intent)
        {
            base.OnActivityResult(requestCode, resultCode, intent);

            // A non-OK result or a missing intent completes the pick with null, so the awaiting
            // caller must handle null.
            if (requestCode == PickImageId)
            {
                if ((resultCode == Result.Ok) && (intent != null))
                {
                    Android.Net.Uri uri = intent.Data;
                    // The opened stream passes to the awaiting caller, which then owns it and must
                    // dispose it.
                    Stream stream = null;
                    try
                    {
                        stream = ContentResolver.OpenInputStream(uri);
                    }
                    catch (System.Exception)
                    {
                        stream = null;
                    }
                    // Set the Stream as the completion of the Task
                    PickImageTaskCompletionSource.SetResult(stream);
                }
                else
                {
                    PickImageTaskCompletionSource.SetResult(null);
                }
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            // Xamarin.Essentials must see the result so that its pending permission requests
            // complete.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public override void OnBackPressed()
        {
            // Gives Rg.Plugins.Popup the first chance to close the top popup; base.OnBackPressed
            // runs only when no popup handles Back.
            Popup.SendBackPressed(base.OnBackPressed);
        }

        protected override void OnPause()
        {
            ZenriDex.App.IsBackground = true;
            base.OnPause();
        }

        protected override void OnResume()
        {
            ZenriDex.App.IsBackground = false;
            base.OnResume();
        }

        /// <summary>
        /// Finds the view with resourceId in the window and, if it is an ActionBarContextView,
        /// paints it with the nav-bar colour, tints image children with the primary colour and
        /// gives menu text the main app colour. It also subscribes to each menu view's
        /// ChildViewAdded so items added later get the same text colour; each call adds another
        /// handler.
        /// </summary>
        protected void SetActionBarColor(int resourceId)
        {
            if (Window?.DecorView?.FindViewById(resourceId) is ActionBarContextView actionBarContextView)
            {
                actionBarContextView.SetBackgroundColor(ThemeManager.NavBarBgColor.ToAndroid());

                for (int j = 0; j < actionBarContextView.ChildCount; j++)
                {
                    var childView = actionBarContextView.GetChildAt(j);

                    if (childView is ActionMenuView actionMenuView)
                    {
                        actionMenuView.ChildViewAdded += Layout_ChildViewAdded;

                        for (int i = 0; i < actionMenuView.ChildCount; i++)
                        {
                            if (actionMenuView.GetChildAt(i) is AppCompatTextView actionMenuChildView)
                            {
                                SetMenuButtonTextColor(actionMenuChildView);
                            }
                        }
                    }
                    else
                    {
                        if (childView is AppCompatImageView imageView)
                        {
                            imageView.SetColorFilter(ThemeManager.PrimaryColor.ToAndroid());
                        }
                    }
                }
            }
        }

        protected void Layout_ChildViewAdded(object sender, ViewGroup.ChildViewAddedEventArgs args)
        {
            if (args.Child is AppCompatTextView actionMenuChildView)
            {
                SetMenuButtonTextColor(actionMenuChildView);
            }
        }

        protected void SetMenuButtonTextColor(AppCompatTextView textView)
        {
            // The selected and unselected states both map to the main app colour, so the text does
            // not change colour on selection.
            int[][] states = new int[][] {
                new int[] { global::Android.Resource.Attribute.StateSelected},
                new int[] {-global::Android.Resource.Attribute.StateSelected }
            };

            int[] colors = new int[]
            {
                ThemeManager.MainAppColor.ToAndroid(),
                ThemeManager.MainAppColor.ToAndroid()
            };

            ColorStateList colorStateList = new ColorStateList(states, colors);
            textView.SetTextColor(colorStateList);
        }
    }
}
