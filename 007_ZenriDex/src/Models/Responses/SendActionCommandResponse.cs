/*
 * Reply to a sent command, holding status, gateway, cluster and command ids, data as a string and
 * a SourceAction record.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class SendActionCommandResponse: WebSocketResponse
    {
        public string gatewayId { get; set; }

        public string data { get; set; }

        public string clusterId { get; set; }

        public string status { get; set; }

        public string cmdId { get; set; }

        public SourceAction sourceAction { get; set; }
    }

}
