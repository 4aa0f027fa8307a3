/*
 * Reply to a time zone change; the time zone appears twice, at the top level and inside data, and
 * nothing here keeps them equal.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class ChangeTimeZoneResponse : WebSocketResponse
    {
        public TimeZoneData data { get; set; }
        public string gatewayId { get; set; }
        public string info { get; set; }
        public string status { get; set; }
        public string timezone { get; set; }
    }

    public class TimeZoneData
    {
        public string timezone { get; set; }
    }
}
