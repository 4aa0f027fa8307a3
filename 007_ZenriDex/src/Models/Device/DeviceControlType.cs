/*
 * The kind of quick control a device list item offers.
 */
namespace ZenriDex.Models.Device
{
    public enum DeviceControlType
    {
    }
}
