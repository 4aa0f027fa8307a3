/*
 * Lets shared code read build, version and user-agent text per platform.
 */
namespace ZenriDex.PlatformInterfaces
{
    public interface IPlatformInfo
    {
        string GetBuild();
        string GetVersion();
        string GetUserAgernt();
    }
}
