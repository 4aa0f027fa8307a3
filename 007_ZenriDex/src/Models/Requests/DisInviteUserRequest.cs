/*
 * Message pairing a gateway id with a username, with the same shape as InviteUserRequest.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests

{
    public class DisInviteUserRequest:WebSocketMessage
    {
        public string gatewayId { get; set; }

        public string username { get; set; }
    }
}
