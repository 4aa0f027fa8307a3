/*
 * Login reply holding a status string plus the Data payload of user, gateways and table versions.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class LoginResponse: WebSocketResponse
    {
        public Data data { get; set; }

        public string status { get; set; }
    }
}
