/*
 * Message carrying edited rules for a gateway, plus module, function and params fields. Each
 * EditRuleDatum holds one rule's checks, actions and settings. ToGetRuleDatum turns a datum into a
 * GetRulesDatum so it can sit beside the rules read from a GetRulesResponse.
 */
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

        public string module { get; set; }

        public string function { get; set; }

        /// <summary>
        /// The @ escapes the C# keyword, so Newtonsoft.Json writes this list under the key params.
        /// </summary>
        public List<EditRuleParam> @params { get; set; }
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

        public string timezone { get; set; }

        public string timezoneReference { get; set; }

        /// <summary>
        /// The same rule in the shape the rule lists hold.
        /// </summary>
        public GetRulesDatum ToGetRuleDatum()
        {
            // The checks and actions lists are handed over by reference, not copied, so edits made
            // through either object show in both. ruleId has no counterpart here and is dropped,
            // and linkId and state stay null.
            return new GetRulesDatum
            {
                checks = checks,
                actions = actions,
                templateId = templateId,
                id = id,
                name = name,
                type = type,
                enabled = enabled,
                timezone = timezone,
                timezoneReference = timezoneReference
            };
        }
    }
}
