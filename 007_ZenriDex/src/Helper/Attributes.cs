/*
 * String keys and values for device-type matching: the key, two Z-Wave values and a hue value.
 */
namespace ZenriDex.Helper
{
    public static class Attributes
    {
        public const string DeviceTypeKey = "Device Type";
        public const string ZwaveDeviceTypeVal1 = "zwaveActions";
        public const string ZwaveDeviceTypeVal2 = "Z-Wave";
        public const string DeviceTypeHue = "hue";
    }
}
