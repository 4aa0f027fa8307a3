/*
 * Holds a user-removal reply whose data carries only the removed username, with status and gateway
 * id.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class UserRemoveResponse: WebSocketResponse
    {
        public UserRemoveData data { get; set; }
        public string status { get; set; }
        public string gatewayId { get; set; }
    }
    public class UserRemoveData
    {
        public string username { get; set; }
    }
}
