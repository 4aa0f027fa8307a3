/*
 * Message for a gateway whose data list wraps each rule id in its own object, so several ids can
 * be sent at once.
 */
using Newtonsoft.Json;
using ZenriDex.Data;
using System.Collections.Generic;

namespace ZenriDex.Models.Requests

{
    public class DeleteRuleRequest:WebSocketMessage
    {
        public List<DeleteRuleData> data { get; set; }

        public string gatewayId { get; set; }
    }

    public class DeleteRuleData
    {
        public string id { get; set; }
    }
}
