/*
 * Identifies a rule by its id.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class Rule
    {
        public string id { get; set; }
    }
}
