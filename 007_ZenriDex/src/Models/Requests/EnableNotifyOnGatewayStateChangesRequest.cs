/*
 * Builds a cloud action that turns on the gateway offline check. Along with the gatewayId, it
 * passes the online and offline message texts.
 */
using ZenriDex.Helper;
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class EnableNotifyOnGatewayStateChangesRequest : CloudActionRequest
    {
        public EnableNotifyOnGatewayStateChangesRequest(string gatewayId) : base("ecron_gw_offline", "enableCheck", new Dictionary<string, string>()
        {
            {"gatewayId" , gatewayId },
            {"online", Helper.Helper.GetLocalizedString("gw_online") },
            {"offline", Helper.Helper.GetLocalizedString("gw_offline") }
        })
        {
        }
    }
}
