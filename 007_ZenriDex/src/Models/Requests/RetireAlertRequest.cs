/*
 * Request that retires alerts on a gateway. It lists the report ids and tags to retire.
 */
using System.Collections.Generic;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class RetireAlertRequest: BackendRequest
    {
        public string gatewayId { get; set; }
        public List<string> reportIds { get; set; }
        public List<string> tags { get; set; }
    }
}
