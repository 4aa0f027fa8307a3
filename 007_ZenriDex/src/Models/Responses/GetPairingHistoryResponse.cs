/*
 * Holds a pairing-history response: a list of DevicePairingBroadcast entries together with the
 * function, module, gateway id and glientId.
 */
using System.Collections.Generic;
using ZenriDex.Data;
using ZenriDex.Models.Device;

namespace ZenriDex.Models.Responses
{
    public class GetPairingHistoryResponse : BackendResponse
    {
        public List<DevicePairingBroadcast> data { get; set; }
        public string function { get; set; }
        public string gatewayId { get; set; }
        public string glientId { get; set; }
        public string module { get; set; }
    }
}
