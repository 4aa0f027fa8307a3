/*
 * Wraps a list of rules to save under the key rules.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class SaveRuleParam
    {
        public List<SaveRulesDatum> rules { get; set; }
    }
}
