/*
 * Holds attribute ids as four-character hexadecimal strings grouped by feature. Values repeat
 * across groups: "0004" is Hours, ColorY and MultilevelPowerConsumption, so an id alone does not
 * tell which constant was meant. Being strings, they compare by text, so "001A" and "001a" are not
 * equal.
 */
namespace ZenriDex.Helper
{
    public static class AttributeIds
    {
        public const string Hours = "0004";
        public const string Minutes = "0005";
        public const string Days = "0007";

        public const string SmartMode = "FFF1";

        public const string ColorX = "0003";
        public const string ColorY = "0004";

        public const string RedX = "0011";
        public const string RedY = "0012";
        public const string GreenX = "0015";
        public const string GreenY = "0016";
        public const string BlueX = "0019";
        public const string BlueY = "001A";

        public const string MultilevelTemperature = "0001";
        public const string MultilevelLuminance = "0003";
        public const string MultilevelPowerConsumption = "0004";
        public const string MultilevelHumidity = "0005";

        public const string ZwaveNotificationAttribute = "0000";
        public const string ZwaveNotificationLocalizedKey = "0001";

        public const string CameraStreaming = "FF55";
    }
}
