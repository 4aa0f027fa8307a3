/*
 * Reply to a device update, holding status and gateway id, with UpdateDeviceData giving the
 * device's id and name.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class UpdateDeviceResponse:WebSocketResponse
    {
        public UpdateDeviceData data { get; set; }

        public string status { get; set; }

        public string gatewayId { get; set; }
    }

    public class UpdateDeviceData
    {
        public string id { get; set; }

        public string name { get; set; }
    }
}
