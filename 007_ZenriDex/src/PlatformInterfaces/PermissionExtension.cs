/*
 * Gives any platform permission a ShouldShowRationale call, which it hands to the platform's
 * registered IPermissionRationale service.
 */
using static Xamarin.Essentials.Permissions;
using Xamarin.Forms;

namespace ZenriDex.PlatformInterfaces
{
    public static class PermissionExtension
    {
        public static bool ShouldShowRationale(this BasePlatformPermission permission)
            => DependencyService.Get<IPermissionRationale>()
                                .ShouldShowRationale(permission);
    }
}
