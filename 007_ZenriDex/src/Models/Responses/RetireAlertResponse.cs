/*
 * Holds an alert-retire response that is also an IBroadcast: a list of strings with a gateway id
 * and a status.
 */
using System.Collections.Generic;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class RetireAlertResponse : BackendResponse, IBroadcast
    {
        public List<string> data { get; set; }
        public string gatewayId { get; set; }
        public string status { get; set; }
    }
}
