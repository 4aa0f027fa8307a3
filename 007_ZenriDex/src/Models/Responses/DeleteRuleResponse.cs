/*
 * Reply to removing a rule, with glientId, status, gateway id and an info text.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class DeleteRuleResponse : WebSocketResponse
    {
        public string glientId { get; set; }
        public string status { get; set; }
        public string gatewayId { get; set; }
        public string info { get; set; }
    }
}
