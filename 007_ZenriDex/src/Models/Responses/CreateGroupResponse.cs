/*
 * Reply to a group creation, with an id, a status and the gateway id.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class CreateGroupResponse : WebSocketResponse
    {
        public string id { get; set; }
        public string status { get; set; }
        public string gatewayId { get; set; }
    }
}
