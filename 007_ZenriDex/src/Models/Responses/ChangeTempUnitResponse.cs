/*
 * Reply to a temperature unit change; the unit appears twice, at the top level and inside data,
 * and nothing here keeps the two equal.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class ChangeTempUnitResponse : WebSocketResponse
    {
        public TempUnitChangeData data { get; set; }
        public string gatewayId { get; set; }
        public string info { get; set; }
        public string status { get; set; }
        public string unit { get; set; }
    }

    public class TempUnitChangeData
    {
        public string unit { get; set; }
    }
}
