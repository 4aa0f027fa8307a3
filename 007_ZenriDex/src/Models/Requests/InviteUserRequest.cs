/*
 * Message pairing a gateway id with a username, both plain strings.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests

{
    public class InviteUserRequest:WebSocketMessage
    {
        public string gatewayId { get; set; }

        public string username { get; set; }
    }
}
