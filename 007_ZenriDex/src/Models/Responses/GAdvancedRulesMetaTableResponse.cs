/*
 * Shapes for the advanced rules meta table returned by the backend. Each datum's data splits into
 * actions and checks, both lists of GAdvancedRuleItem. An item carries body templates, params, an
 * include/exclude filter, and a configuration with blockedBy lists, maxOccurrences and
 * requiresAdditionalChecks. GetParamByAdvancedParamCategory is the only behaviour, picking a param
 * by its ruleJson category. Parts with no fixed shape, such as overrides and filter clusters, stay
 * as raw JObject values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class GAdvancedRulesMetaTableResponse : BackendResponse
    {
        public List<GAdvancedRulesDatum> data { get; set; }
        public string status { get; set; }
        public string tableName { get; set; }
    }

    public class GAdvancedRulesData
    {
        /// <summary>
        /// actions and checks use the same item type, so one item shape describes both.
        /// </summary>
        public List<GAdvancedRuleItem> actions { get; set; }
        public List<GAdvancedRuleItem> checks { get; set; }
    }

    public class GAdvancedRulesDatum
    {
        public GAdvancedRulesData data { get; set; }

        public Id id { get; set; }
    }

    public class GAdvancedRulesParam
    {
        /// <summary>
        /// The action or checks mode
        /// Possible values: action
        ///
        /// check
        /// Required: true
        /// </summary>
        public string mode { get; set; }
        /// <summary>
        /// Category identifier (id) of the advanced check, actions or builtin_action
        /// </summary>
        public string category { get; set; }
        /// <summary>
        /// Rule parameter
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// Rule configuration
        /// </summary>
        public string config { get; set; }
        /// <summary>
        /// ruleJson carries the structured rule as a GAdvancedRuleJson, next to the flat mode,
        /// category, id and config strings.
        /// </summary>
        public GAdvancedRuleJson ruleJson { get; set; }
    }

    public class GAdvancedRuleValue
    {
        /// <summary>
        /// integer
        /// </summary>
        public string datatype { get; set; }
        public string id { get; set; }
        /// <summary>
        /// value stays a string even when datatype is integer, so any conversion happens outside
        /// this type.
        /// </summary>
        public string value { get; set; }
    }

    public class ActionModeParam
    {
        /// <summary>
        /// Single mode entry used in GAdvancedRuleJson.params.
        /// </summary>
        public string mode { get; set; }
    }

    public class GAdvancedRuleJson
    {
        /// <summary>
        /// The action type of the rule.
        /// Possible values: cluster, builtin_action, priceplan, delay, eventLog, delayAction
        /// </summary>
        public string action { get; set; }
        /// <summary>
        /// Advanced param name requested by the node.  If the node requires more advanced parameters, they can be defined here.
        ///
        /// ArmDisarm:
        ///
        /// Arm Mode
        /// </summary>
        public string advancedParamCategory { get; set; }
        /// <summary>
        /// Advanced Param ID.
        /// For ArmDisarm:
        ///
        /// mode
        /// </summary>
        public string advancedParamId { get; set; }
        /// <summary>
        /// A filter for selecting the cluster. For binding/reporting, this is a MCL CLUSTER ID. For cluster controls only (nodes specified using behaviors), this is a cluster ID (only local ZCL clusters allowed).
        ///
        /// 0x0505
        /// </summary>
        public string clusterId { get; set; }
        /// <summary>
        /// Since the built cluster can support multiple features, which are represented in the MCL clusters, the filter allows for a specific cluster to be specified through a cluster server capabilities. A cluster capability indicating to set the reporting parameters for each clusterCard cluster server (and resulting derived client).
        /// For the capabilities that derive from ZCL local clusters, the lclCapability bit field is a "is a derived cluster" field, using the ZCL ID
        ///
        /// bit_is_device_configuration_cluster
        /// </summary>
        public string cmdId { get; set; }
        /// <summary>
        ///  A Device universal ID (Rocmac)
        ///
        /// 700000c9de63d1
        /// </summary>
        public string deviceId { get; set; }
        /// <summary>
        /// The endpoint number of the cluster to use.  This is useful when there may be multiple clusters of the same type on different endpoints.
        ///
        /// 2
        /// </summary>
        public string endpoint { get; set; }
        /// <summary>
        /// The ID of the gateway (identifier on the platform) that contains the rule to apply
        ///
        /// dalrofen_ssgw_test
        /// </summary>
        public string gatewayId { get; set; }
        /// <summary>
        ///  The parameter number to read
        ///
        /// 6
        /// </summary>
        public string paramId { get; set; }
        /// <summary>
        /// paramValue, delayed and the caps fields are all strings, so numbers or flags in them are
        /// kept as text.
        /// </summary>
        public string paramValue { get; set; }
        public string function { get; set; }
        public string module { get; set; }
        /// <summary>
        /// The @ lets the C# keyword params be used as a name; Newtonsoft.Json still maps it to the
        /// JSON key params.
        /// </summary>
        public IList<ActionModeParam> @params { get; set; }
        public string delayed { get; set; }
        public string advancedParamCaps { get; set; }
        public string caps { get; set; }
        public IList<GAdvancedRuleValue> values { get; set; }
    }

    /// <summary>
    /// Exclude and Include share the same members. Cluster and attribute entries stay raw JObject
    /// values, while device types and dalrofen ids are plain string lists.
    /// </summary>
    public class Exclude
    {
        public IList<JObject> cluster { get; set; }
        public IList<JObject> attribute { get; set; }
        public IList<string> deviceType { get; set; }
        public IList<string> dalrofenId { get; set; }
        public string clusterCaps { get; set; }
    }

    public class Include
    {
        public IList<string> deviceType { get; set; }
        public IList<string> dalrofenId { get; set; }
        public IList<JObject> cluster { get; set; }
        public IList<JObject> attribute { get; set; }
        public string clusterCaps { get; set; }
    }

    /// <summary>
    /// Pairs one Exclude and one Include; either can be absent in the JSON and then stays null.
    /// </summary>
    public class GAdvancedRuleFilter
    {
        public Exclude exclude { get; set; }
        public Include include { get; set; }
    }

    /// <summary>
    /// checks and actions list the category and id pairs that block this item; CheckBlockedBy and
    /// ActionBlockedBy have identical shapes.
    /// </summary>
    public class BlockedBy
    {
        public List<CheckBlockedBy> checks { get; set; }
        public List<ActionBlockedBy> actions { get; set; }
    }

    public class CheckBlockedBy
    {
        public string advancedParamCategory { get; set; }
        public string advancedParamId { get; set; }
    }

    public class ActionBlockedBy
    {
        public string advancedParamCategory { get; set; }
        public string advancedParamId { get; set; }
    }

    /// <summary>
    /// Missing keys leave maxOccurrences at 0, requiresAdditionalChecks false and blockedBy null.
    /// </summary>
    public class Configuration
    {
        public BlockedBy blockedBy { get; set; }
        public int maxOccurrences { get; set; }
        public bool requiresAdditionalChecks { get; set; }
    }

    public class GAdvancedRuleItem
    {
        /// <summary>
        /// JSON string or function that produces a string that can be placed into any string part of JSON once enfolded with %{...}, such as: action or values.datatype.value or if it is an advanced or control it can be placed under values: Var%{aurora.params.someid.value}.
        ///
        /// The value must be a string, otherwise they are treated as a function reference. Accepted values:
        ///
        /// aurora <optional> deviceId * device id parameter has the cloud ID of the rule provider
        /// aurora <optional> config * the fetched configuration for the given combination of device and gateway
        /// %{aurora.params.checksparamid.value} block to gather data from checks params: checkId - Id of the param that is being used for check (useful for providers that support multiple actions for same check) value - value of the param (useful for providers that need to build on top of existing value in action) datatype - datatype of the param
        /// </summary>
        public string body { get; set; }
        /// <summary>
        /// defaultBody is a second body string kept beside body; nothing here selects between them.
        /// </summary>
        public string defaultBody { get; set; }
        /// <summary>
        /// The advanced param category identifier (id)
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// overrides and overridesDeviceTypes stay raw JObject values with no fixed schema here.
        /// </summary>
        public JObject overrides { get; set; }
        public JObject overridesDeviceTypes { get; set; }
        public List<Param> @params { get; set; }
        public GAdvancedRuleFilter filter { get; set; }
        public Configuration configuration { get; set; }


        /// <summary>
        /// Returns the first entry of params whose ruleJson.advancedParamCategory equals category,
        /// using ordinal, case-sensitive matching, or null when none match. For example, "Arm Mode"
        /// matches "Arm Mode" but not "arm mode". A null category matches an entry whose category
        /// is null. A null params list, or an entry with null ruleJson reached before a match,
        /// throws.
        /// </summary>
        public Param GetParamByAdvancedParamCategory(string category)
        {
            return @params.FirstOrDefault(param => string.Equals(param.ruleJson.advancedParamCategory, category));
        }
    }
}
