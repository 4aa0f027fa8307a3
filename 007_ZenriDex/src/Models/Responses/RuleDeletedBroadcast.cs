/*
 * Holds a broadcast of deleted rules: each RuleDeleteBrData in data carries only the removed
 * rule's id, alongside status, gateway id and info.
 */
using ZenriDex.Data;
using System.Collections.Generic;

namespace ZenriDex.Models.Responses
{
    public class RuleDeletedBroadcast : WebSocketResponse
    {
        public List<RuleDeleteBrData> data { get; set; }
        public string status { get; set; }
        public string gatewayId { get; set; }
        public string info { get; set; }
    }

    public class RuleDeleteBrData
    {
        public string id { get; set; }
    }
}
