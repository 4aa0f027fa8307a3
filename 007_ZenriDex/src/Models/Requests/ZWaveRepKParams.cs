/*
 * Carries a list of integer keys.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class ZWaveRepKParams
    {
        public List<int> keys { get; set; }
    }
}
