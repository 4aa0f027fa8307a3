/*
 * Carries one phone's device record from a gateway: the response wraps a single PhoneInfo with the
 * gatewayId and also implements IBroadcast. PhoneInfo holds identity, link-quality and status
 * fields plus free-form attributes and an endpoint list.
 */
using System.Collections.Generic;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class PhoneInfoResponse : BackendResponse, IBroadcast
    {
        public PhoneInfo data { get; set; }

        public string gatewayId { get; set; }
    }

    public class PhoneInfo
    {
        public string FF01 { get; set; }

        public bool FF11 { get; set; }

        public IDictionary<string, string> attributes { get; set; }

        public IList<Endpoint> endpoints { get; set; }

        public string id { get; set; }

        /// <summary>
        /// A missing lqi reads 0.
        /// </summary>
        public int lqi { get; set; }

        public string mac { get; set; }

        public string name { get; set; }

        public string profileId { get; set; }

        public string dalrofenId { get; set; }

        public string rssi { get; set; }

        public string status { get; set; }
    }
}
