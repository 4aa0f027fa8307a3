/*
 * Builds a cloud action that reads the current state of the offline check for one gateway,
 * identified by gatewayId.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class GetNotifyOnGatewayStateChangesRequest : CloudActionRequest
    {
        public GetNotifyOnGatewayStateChangesRequest(string gatewayId) : base("ecron_gw_offline", "readCheck", new Dictionary<string, string>()
        {
            {"gatewayId" , gatewayId }
        })
        {
        }
    }
}
