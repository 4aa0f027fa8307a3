/*
 * Values written into and read from scheduler rules: week day numbers, time zone references,
 * the check attributes of a schedule and the smart modes a schedule can depend on.
 */
namespace ZenriDex.Helper
{
    /// <summary>
    /// Week day numbers of a schedule's week day check, Monday being 1.
    /// </summary>
    public enum DaysOfWeek
    {
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6,
        Sunday = 7
    }

    /// <summary>
    /// Whether a rule runs in the gateway's (home) time zone or in one picked by hand.
    /// </summary>
    public enum TimeZoneReference
    {
        home,
        manual
    }

    /// <summary>
    /// A user's level on a gateway.
    /// </summary>
    public enum GatewayLevel
    {
        owner,
        user
    }

    /// <summary>
    /// Attribute ids of the checks of a scheduler rule.
    /// </summary>
    public static class AttributeHelper
    {
        public const string ATTRIBUTE_ID_HOUR = "0004";
        public const string ATTRIBUTE_ID_MINUTE = "0005";
        public const string ATTRIBUTE_ID_WEEKDAYS = "0007";
        public const string ATTRIBUTE_ID_SMART_MODE = "FFF1";
    }

    public static class TuyaPetFeederConstants
    {
        public const string MODE_OFF = Constants.MODE_OFF;
        public const string MODE_HOME = Constants.MODE_HOME;
        public const string MODE_NIGHT = Constants.MODE_NIGHT;
        public const string MODE_AWAY = Constants.MODE_AWAY;
    }

    public static class GatewayConstants
    {
        public const string ok = Constants.Ok;
        public const string sendGeneralCmd = "sendGeneralCmd";
    }
}
