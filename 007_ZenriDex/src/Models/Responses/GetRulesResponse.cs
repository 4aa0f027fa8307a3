/*
 * Models for rule lists and for flat documents with device, rule and report fields, all read from
 * socket JSON. GetRulesResponse holds GetRulesDatum items. Each item keeps its checks and its
 * actions in one of two forms, typed lists or raw JObjects, and holds only one form at a time. The
 * private ChecksJson and ActionsJson properties are what Newtonsoft.Json reads and writes under
 * the keys checks and actions, while the public views convert lazily when first read. Clone copies
 * a response and its list of rules but shares each rule object.
 */
using Newtonsoft.Json;
using ZenriDex.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ZenriDex.Models.Responses
{
    /// <summary>
    /// Flat record whose fields map one to one onto JSON keys; _childDocuments_ nests a list of
    /// ChildDocument items.
    /// </summary>
    public class Doc
    {
        [JsonProperty("_childDocuments_")]
        public List<ChildDocument> _childDocuments_ { get; set; }

        [JsonProperty("_gagent_ts")]
        public string _gagent_ts { get; set; }

        /// <summary>
        /// Typed object, so whatever JSON value arrives is kept untyped.
        /// </summary>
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

    /// <summary>
    /// One condition of a rule. When typed Check objects are turned back into JSON by
    /// GetRulesDatum.ToJObject, any property left null is omitted.
    /// </summary>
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

        /// <summary>
        /// value, paramValue and templateParamValue are typed object so a check can hold any JSON
        /// type. Newtonsoft.Json yields a long, double, string or bool for a plain value and a
        /// JObject or JArray for a structured one, so readers must test the runtime type.
        /// </summary>
        [JsonProperty("value")]
        public object  value { get; set; }

        [JsonProperty("paramValue")]
        public object paramValue { get; set; }

        [JsonProperty("templateParamValue")]
        public object templateParamValue { get; set; }

        [JsonProperty("paramId")]
        public string paramId { get; set; }

        [JsonProperty("advancedParamId")]
        public string advancedParamId { get; set; }

        [JsonProperty("advancedParamCategory")]
        public string advancedParamCategory { get; set; }

        /// <summary>
        /// delayed is also untyped and can arrive as a number, a flag or an object.
        /// </summary>
        [JsonProperty("delayed")]
        public object delayed { get; set; }

        [JsonProperty("timezone")]
        public string timezone { get; set; }

        [JsonProperty("timezoneReference")]
        public string timezoneReference { get; set; }
    }

    /// <summary>
    /// One step a rule performs. cmdId and cmdid are separate properties, each bound to the key
    /// spelled exactly like its name.
    /// </summary>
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

        /// <summary>
        /// The leading underscore avoids the params keyword, and the attribute maps the list back
        /// to the key params.
        /// </summary>
        [JsonProperty("params")]
        public List<Params> _params { get; set; }

        [JsonProperty("advancedParamId")]
        public string advancedParamId { get; set; }

        [JsonProperty("advancedParamCategory")]
        public string advancedParamCategory { get; set; }

        /// <summary>
        /// values is untyped, unlike value, so it can hold a whole JSON array or object.
        /// </summary>
        [JsonProperty("values")]
        public object values { get; set; }

        [JsonProperty("paramId")]
        public string paramId { get; set; }
    }

    /// <summary>
    /// A rule as it travels over the socket. Its checks and its actions each live in one of two
    /// backing fields, a typed list or a JObject list. Reading the other form converts the whole
    /// list and clears the source field.
    /// </summary>
    public class GetRulesDatum
    {
        /// <summary>
        /// After any public get or set, at most one of _checks and _jObjectChecks is non-null, and
        /// the same holds for the two action fields.
        /// </summary>
        private List<Check> _checks;
        private List<Action> _actions;
        private List<JObject> _jObjectChecks;
        private List<JObject> _jObjectActions;

        /// <summary>
        /// The checks can be read and written typed (checks) or as raw JSON objects
        /// (jObjectChecks); reading one form converts from the other, and the form last read or
        /// written is the one that is kept and sent. The actions work the same way.
        /// </summary>
        [JsonIgnore]
        public List<Check> checks
        {
            get
            {
                // Converts only when no typed list exists yet. For example, after two check
                // objects are deserialized, the first read builds two Check instances and drops
                // the JObjects, so later edits to the returned list are what gets sent.
                if (_checks == null && _jObjectChecks != null)
                {
                    _checks = _jObjectChecks.Select(c => c.ToObject<Check>()).ToList();
                    // Clearing the raw list makes the typed list the single source. A later read
                    // of jObjectChecks rebuilds JObjects from it, losing any key that Check does
                    // not model.
                    _jObjectChecks = null;
                }
                return _checks;
            }
            // Assigning a typed list discards any raw form, so later serialization uses this list.
            set { _checks = value; _jObjectChecks = null; }
        }

        [JsonIgnore]
        public List<JObject> jObjectChecks
        {
            get
            {
                if (_jObjectChecks == null && _checks != null)
                {
                    // Each JObject is built with null Check properties left out, and the typed
                    // list is dropped so that edits to these JObjects are what gets sent.
                    _jObjectChecks = _checks.Select(ToJObject).ToList();
                    _checks = null;
                }
                return _jObjectChecks;
            }
            set { _jObjectChecks = value; _checks = null; }
        }

        [JsonIgnore]
        public List<JObject> jObjectActions
        {
            get
            {
                if (_jObjectActions == null && _actions != null)
                {
                    // Same swap as for the checks: the raw action objects become the only kept
                    // form.
                    _jObjectActions = _actions.Select(ToJObject).ToList();
                    _actions = null;
                }
                return _jObjectActions;
            }
            set { _jObjectActions = value; _actions = null; }
        }

        [JsonProperty("checks")]
        private List<JObject> ChecksJson
        {
            // Used by serialization. A typed list is converted afresh on every call without
            // changing the backing fields; otherwise the raw list, or null, is written as it is.
            get => _checks != null ? _checks.Select(ToJObject).ToList() : _jObjectChecks;
            // Deserialization stores the incoming objects as the raw form and discards any typed
            // list; the typed view is only built when checks is first read.
            set => jObjectChecks = value;
        }

        [JsonProperty("actions")]
        private List<JObject> ActionsJson
        {
            // Same rule as ChecksJson: typed actions are converted on each write, and raw ones
            // pass through unchanged.
            get => _actions != null ? _actions.Select(ToJObject).ToList() : _jObjectActions;
            set => jObjectActions = value;
        }

        private static JObject ToJObject(object value)
        {
            // A new serializer is made on each call with NullValueHandling.Ignore, so a null
            // property, such as an unset delayed, produces no key at all.
            return JObject.FromObject(value, JsonSerializer.Create(new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
        }

        [JsonProperty("timezone")]
        public string timezone { get; set; }

        [JsonProperty("timezoneReference")]
        public string timezoneReference { get; set; }

        [JsonProperty("linkId")]
        public string linkId { get; set; }

        /// <summary>
        /// Because this is a bool, a missing key leaves it false.
        /// </summary>
        [JsonProperty("enabled")]
        public bool enabled { get; set; }

        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("state")]
        public string state { get; set; }

        [JsonProperty("templateId")]
        public string templateId { get; set; }

        [JsonIgnore]
        public List<Action> actions
        {
            get
            {
                // Typed actions are built from the raw objects only on the first read after
                // deserializing or after jObjectActions was set, and keys that Action does not
                // model are dropped at that point.
                if (_actions == null && _jObjectActions != null)
                {
                    _actions = _jObjectActions.Select(a => a.ToObject<Action>()).ToList();
                    _jObjectActions = null;
                }
                return _actions;
            }
            set { _actions = value; _jObjectActions = null; }
        }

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

        /// <summary>
        /// Public with no attribute, so Newtonsoft.Json still reads and writes it under its own
        /// name.
        /// </summary>
        public bool FromBroadcasts { get; set; }
		public GetRulesResponse Clone()
		{
            // MemberwiseClone copies every field, so the strings, the flag and the data reference
            // start out shared.
            var c = (GetRulesResponse)MemberwiseClone();
            
            // Only the list is new, and a null data stays null. Adding or removing rules on the
            // clone leaves the original untouched, but both lists point at the same GetRulesDatum
            // objects, so editing a rule shows in both.
            c.data = data == null ? null : new List<GetRulesDatum>(data);

            return c;
		}
    }
}
