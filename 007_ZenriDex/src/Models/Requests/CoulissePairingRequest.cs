/*
 * Holds a Coulisse pairing request with a channel and a gateway id. Its own list of bridge MAC and
 * key pairs hides the inherited @params member.
 */
using System.Collections.Generic;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class CoulissePairingRequest : BackendRequest
    {
        public string channel { get; set; }
        public string gatewayId { get; set; }
        public new List<CoulissePairingParameters> @params { get; set; }
    }

    public class CoulissePairingParameters
    {
        public string bridgeMac { get; set; }
        public string key { get; set; }
    }
}
