/*
 * Request that disables phones on a gateway. It carries a channel, the gateway id, and a list of
 * PhoneParam entries.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    using ZenriDex.Data;
    using System.Collections.Generic;

    public class DisablePhoneRequest : BackendRequest
    {
        public string channel { get; set; }
        public string gatewayId { get; set; }
        public IList<PhoneParam> @params { get; set; }
    }
}
