/*
 * Describes a rule-template table sent over the socket. The response's data list holds GRuleDatum
 * entries, each pairing an id with a GRuleData template. The template's params list holds Param
 * entries, each of which wraps a RuleJson describing a device attribute, command or module call.
 * RuleJson in turn carries a list of Params holding only a mode.
 */
using ZenriDex.Data;
using System.Collections.Generic;

namespace ZenriDex.Models.Responses
{
    public class GRulesMetaTableResponse : WebSocketResponse
    {
        public List<GRuleDatum> data { get; set; }
        public string info { get; set; }
        public string responseId { get; set; }
        public string status { get; set; }
        public string tableName { get; set; }
    }

    public class RuleJson
    {
        public string attributeId { get; set; }
        public string clusterId { get; set; }
        public string deviceId { get; set; }
        public string endpoint { get; set; }
        public string templateParamId { get; set; }
        public string templateParamValue { get; set; }
        /// <summary>
        /// value and delayed are typed object, so Newtonsoft fills them with a primitive or a
        /// JToken depending on the JSON.
        /// </summary>
        public object value { get; set; }
        public string action { get; set; }
        public string cmdId { get; set; }
        public string gatewayId { get; set; }
        public object delayed { get; set; }
        public string module { get; set; }
        public string function { get; set; }
        public string advancedParamCategory { get; set; }
        public string advancedParamId { get; set; }
        public object paramValue { get; set; }


        /// <summary>
        /// params is a C# keyword, so the property is named _params and this attribute binds it to
        /// the JSON key "params".
        /// </summary>
        [Newtonsoft.Json.JsonProperty("params")]
        public List<Params> _params { get; set; }
    }

    public class Params
    {
        public string mode { get; set; }
    }


    public class Param
    {
        public string category { get; set; }
        public string config { get; set; }
        public string id { get; set; }
        public RuleJson ruleJson { get; set; }
        public string type { get; set; }
        public CategoryConfig categoryConfig { get; set; }
    }

    public class GRuleData
    {
        public string body { get; set; }
        public string category { get; set; }
        public string categoryIcon { get; set; }
        public string defaultBody { get; set; }
        public string defaultTitle { get; set; }
        public string id { get; set; }
        /// <summary>
        /// The @ prefix is only the verbatim-identifier escape, so Newtonsoft sees the property
        /// name params and binds the key "params" without an attribute.
        /// </summary>
        public List<Param> @params { get; set; }
        public string title { get; set; }
    }

    public class GRuleDatum
    {
        public GRuleData data { get; set; }
        public string id { get; set; }
    }





}
