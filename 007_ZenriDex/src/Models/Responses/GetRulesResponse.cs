using Newtonsoft.Json;
using ZenriDex.Data;
using System;
using System.Collections.Generic;

namespace ZenriDex.Models.Responses
{
    public class Doc
    {
        [JsonProperty("_childDocuments_")]
        public List<ChildDocument> _childDocuments_ { get; set; }

        [JsonProperty("_gagent_ts")]
        public string _gagent_ts { get; set; }

        [JsonProperty("_version_")]
        public object _version_ { get; set; }

        [JsonProperty("cluster_id")]
        public string cluster_id { get; set; }

        [JsonProperty("defaultText")]
        public string defaultText { get; set; }

        [JsonProperty("defaultTextKey")]
        public string defaultTextKey { get; set; }

        [JsonProperty("deviceId")]
        public string deviceId { get; set; }

        [JsonProperty("deviceName")]
        public string deviceName { get; set; }

        [JsonProperty("endpoint")]
        public string endpoint { get; set; }

        [JsonProperty("gatewayId")]
        public string gatewayId { get; set; }

        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("info")]
        public string info { get; set; }

        [JsonProperty("rocid")]
        public string rocid { get; set; }

        [JsonProperty("smart_mode")]
        public string smart_mode { get; set; }

        [JsonProperty("status")]
        public string status { get; set; }

        [JsonProperty("tags")]
        public List<string> tags { get; set; }

        [JsonProperty("ruleName")]
        public string ruleName { get; set; }

        [JsonProperty("ruleId")]
        public string ruleId { get; set; }

        [JsonProperty("sourceReports")]
        public List<string> sourceReports { get; set; }

        [JsonProperty("linkId")]
        public string linkId { get; set; }

        [JsonProperty("alertMsg")]
        public string alertMsg { get; set; }

    }

    public class Check
    {
        [JsonProperty("deviceId")]
        public string deviceId { get; set; }

        [JsonProperty("templateParamId")]
        public string templateParamId { get; set; }

        [JsonProperty("gatewayId")]
        public string gatewayId { get; set; }

        [JsonProperty("clusterId")]
        public string clusterId { get; set; }

        [JsonProperty("endpoint")]
        public string endpoint { get; set; }

        [JsonProperty("attributeId")]
        public string attributeId { get; set; }

        [JsonProperty("value")]
        public object  value { get; set; }

        [JsonProperty("paramValue")]
        public object paramValue { get; set; }

        [JsonProperty("templateParamValue")]
        public object templateParamValue { get; set; }
    }

    public class Action
    {

        [JsonProperty("cmdId")]
        public string cmdId { get; set; }

        [JsonProperty("action")]
        public string action { get; set; }

        [JsonProperty("deviceId")]
        public string deviceId { get; set; }

        [JsonProperty("gatewayId")]
        public string gatewayId { get; set; }

        [JsonProperty("templateParamId")]
        public string templateParamId { get; set; }

        [JsonProperty("delayed")]
        public object delayed { get; set; }

        [JsonProperty("clusterId")]
        public string clusterId { get; set; }

        [JsonProperty("cmdid")]
        public string cmdid { get; set; }

        [JsonProperty("endpoint")]
        public string endpoint { get; set; }

        [JsonProperty("templateParamValue")]
        public object templateParamValue { get; set; }

        [JsonProperty("value")]
        public object  value { get; set; }

        [JsonProperty("module")]
        public string module { get; set; }

        [JsonProperty("function")]
        public string function { get; set; }

        [JsonProperty("params")]
        public List<Params> _params { get; set; }
    }

    public class GetRulesDatum
    {
        [JsonProperty("checks")]
        public List<Check> checks { get; set; }

        [JsonProperty("linkId")]
        public string linkId { get; set; }

        [JsonProperty("enabled")]
        public bool enabled { get; set; }

        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("state")]
        public string state { get; set; }

        [JsonProperty("templateId")]
        public string templateId { get; set; }

        [JsonProperty("actions")]
        public List<Action> actions { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("type")]
        public string type { get; set; }
    }

    public class GetRulesResponse: WebSocketResponse
    {

        [JsonProperty("status")]
        public string status { get; set; }

        [JsonProperty("glientId")]
        public string glientId { get; set; }

        [JsonProperty("data")]
        public List<GetRulesDatum> data { get; set; }

        [JsonProperty("gatewayId")]
        public string gatewayId { get; set; }

        public bool FromBroadcasts { get; set; }
		public GetRulesResponse Clone()
		{
            var c = (GetRulesResponse)MemberwiseClone();
            
            c.data = new List<GetRulesDatum>(data);

            return c;
		}
    }
}
