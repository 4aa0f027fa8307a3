/*
 * Holds a user-add reply: data is a UserListData, with status and gateway id.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class UserAddResponse: WebSocketResponse
    {
        public UserListData data { get; set; }
        public string status { get; set; }
        public string gatewayId { get; set; }
    }
}
