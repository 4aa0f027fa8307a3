// Stand-in for Xamarin.Essentials (Android Platform): Init records the application and the activity
// in front, which CurrentActivity returns; permission results have no request waiting on them here,
// since every permission is granted at once (see Permissions.cs).
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }

        public static void Init(Application application)
            => application.RegisterActivityLifecycleCallbacks(new ActivityTracker());

        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        /// <summary>Keeps CurrentActivity on the activity created or resumed last.</summary>
        sealed class ActivityTracker : Java.Lang.Object, Application.IActivityLifecycleCallbacks
        {
            public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => CurrentActivity = activity;
            public void OnActivityResumed(Activity activity) => CurrentActivity = activity;
            public void OnActivityDestroyed(Activity activity) { }
            public void OnActivityPaused(Activity activity) { }
            public void OnActivitySaveInstanceState(Activity activity, Bundle outState) { }
            public void OnActivityStarted(Activity activity) { }
            public void OnActivityStopped(Activity activity) { }
        }
    }
}
