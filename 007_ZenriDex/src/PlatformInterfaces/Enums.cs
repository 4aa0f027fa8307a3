/*
 * Enumerations shared with the platform code, imported with using static.
 */
namespace ZenriDex.PlatformInterfaces
{
    public static class Enums
    {
    }
}
