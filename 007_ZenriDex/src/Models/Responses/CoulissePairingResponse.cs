/*
 * Backend reply for pairing, keeping data, function, module and the gateway and glient ids as
 * plain strings.
 */
using Newtonsoft.Json.Linq;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class CoulissePairingResponse : BackendResponse
    {
        public string data { get; set; }
        public string function { get; set; }
        public string gatewayId { get; set; }
        public string glientId { get; set; }
        public string module { get; set; }
    }
}
