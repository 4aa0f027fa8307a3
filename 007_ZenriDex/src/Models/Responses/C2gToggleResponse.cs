/*
 * Only the exact, case-sensitive function value "enable" makes GetToggleStatus true. Other text
 * gives false, and null throws.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class C2gToggleResponse : BackendResponse
    {
        public string function { get; set; }

        public bool GetToggleStatus()
        {
            if (function.Equals("enable"))
              return true;

            return false;
        }
    }
}
