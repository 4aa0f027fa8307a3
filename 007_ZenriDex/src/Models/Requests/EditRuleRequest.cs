using Newtonsoft.Json;
using ZenriDex.Data;
using ZenriDex.Models.Responses;
using System;
using System.Collections.Generic;

namespace ZenriDex.Models.Requests

{
    public class EditRuleRequest:WebSocketMessage
    {
        public List<EditRuleDatum> data { get; set; }

        public string gatewayId { get; set; }
    }

    public class EditRuleDatum
    {
        public List<Check> checks { get; set; }

        public List<ZenriDex.Models.Responses.Action> actions { get; set; }

        public string templateId { get; set; }

        public string id { get; set; }

        public string name { get; set; }

        public string type { get; set; }

        public bool enabled { get; set; }

        public string ruleId { get; set; }
    }
}
