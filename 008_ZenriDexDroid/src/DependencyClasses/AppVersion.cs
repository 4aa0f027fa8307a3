/*
 * The installed package's version name and version code.
 */
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.Droid.DependencyClasses
{
    public class AppVersion : IAppVersion
    {
        public string GetVersion()
        {
            // Both methods query the running app's own package with flags 0, asking for no extra
            // details.
            var context = Android.App.Application.Context;
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
        }

        public int GetBuild()
        {
            var context = Android.App.Application.Context;
            // VersionCode is the integer build number, unlike the version name string above.
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionCode;
        }
    }
}
