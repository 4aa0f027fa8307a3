/*
 * Response that lists a gateway's integrations. Each ObrobexCarIntegration entry has its own
 * gatewayId, id, partnerId and vendor, and an Extra object that has no members.
 */
using System.Collections.Generic;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class GetIntegrationForObrobexCarResponse : BackendResponse
    {
        public string gatewayId { get; set; }

        public List<ObrobexCarIntegration> integrations { get; set; }

        public string rapp { get; set; }

        public string status { get; set; }
    }

    public class Extra
    {
    }

    public class ObrobexCarIntegration
    {
        /// <summary>
        /// Because created is typed object, it can hold any value, so callers must check its
        /// runtime type before using it.
        /// </summary>
        public object created { get; set; }

        public Extra extra { get; set; }

        public string gatewayId { get; set; }

        public string id { get; set; }

        public string partnerId { get; set; }

        public string vendor { get; set; }
    }
}
