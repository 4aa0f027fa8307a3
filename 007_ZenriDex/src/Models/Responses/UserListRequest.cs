/*
 * Outgoing message carrying only a gateway id, unlike the reply classes.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class UserListRequest : WebSocketMessage
    {
        public string gatewayId { get; set; }
    }
}
