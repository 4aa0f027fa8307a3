/*
 * Builds a cloud action that turns off the offline check for one gateway. Only the gatewayId goes
 * into the parameter dictionary.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class DisableNotifyOnGatewayStateChangesRequest : CloudActionRequest
    {
        public DisableNotifyOnGatewayStateChangesRequest(string gatewayId) : base("ecron_gw_offline", "disableCheck", new Dictionary<string, string>()
        {
            {"gatewayId" , gatewayId }
        })
        {
        }
    }
}
