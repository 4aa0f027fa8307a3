/*
 * Device related helpers imported with using static by cluster controls.
 */
namespace ZenriDex.Helper
{
    public static class DeviceHelper
    {
    }
}
