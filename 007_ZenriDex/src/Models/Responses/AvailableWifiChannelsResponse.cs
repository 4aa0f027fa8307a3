/*
 * Backend reply listing available Wi-Fi channels as strings, with the gateway and glient ids and a
 * status.
 */
using System.Collections.Generic;
using ZenriDex.Data;
namespace ZenriDex.Models.Responses
{
    public class AvailableWifiChannelsResponse : BackendResponse
    {
        public List<string> data { get; set; }
        public string gatewayId { get; set; }
        public string glientId { get; set; }
        public string status { get; set; }
    }
}
