/*
 * Declares three single-string parameter holders for a mode, a temperature unit and an IANA time
 * zone.
 */
namespace ZenriDex.Models.Requests
{
    public class ChangeModeParam
    {
        public string mode { get; set; }
    }

    public class TempUnitParam
    {
        public string unit { get; set; }
    }

    public class TimeZoneParam
    {
        public string tz_iana { get; set; }
    }
}
