/*
 * Wraps a list of rules to edit under the key rules.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class EditRuleParam
    {
        public List<EditRuleDatum> rules { get; set; }
    }
}
