/*
 * Says whether Android wants the app to explain a permission before asking again: only after the
 * user has denied it, which the platform reports through the permission's status.
 */
using ZenriDex.PlatformInterfaces;
using static Xamarin.Essentials.Permissions;

namespace ZenriDex.Droid.DependencyClasses
{
    public class PermissionRationale : IPermissionRationale
    {
        public bool ShouldShowRationale(BasePlatformPermission permission)
        {
            return permission.CheckStatusAsync().Result == Xamarin.Essentials.PermissionStatus.Denied;
        }
    }
}
