/*
 * The kinds of offline door lock password: valid once, or valid for a time span.
 */
namespace ZenriDex.ViewModels.Devices.Tuya
{
    public enum OfflinePasswordType
    {
        OneTime,
        TimeLimited
    }
}
