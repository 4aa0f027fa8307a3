/*
 * Holds an invite reply whose data is a structured UserInvite, a username plus a long since value,
 * unlike InviteUserResponse's string data.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class UserInviteResponse: WebSocketResponse
    {
        public UserInvite data { get; set; }
        public string status { get; set; }
        public string gatewayId { get; set; }
    }
    public class UserInvite
    {
        public long since { get; set; }
        public string username { get; set; }
    }
}
