// Stand-in for the Plugin.Permissions library (Android): the activity hands permission results to it.
// Nothing in the app requests a permission through this library, so no request waits for a result.
using Android.Content.PM;

namespace Plugin.Permissions
{
    public class PermissionsImplementation
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
