/*
 * Platform service that says whether the system wants the app to explain a permission before
 * asking for it again.
 */
using static Xamarin.Essentials.Permissions;

namespace ZenriDex.PlatformInterfaces
{
    public interface IPermissionRationale
    {
        bool ShouldShowRationale(BasePlatformPermission permission);
    }
}
