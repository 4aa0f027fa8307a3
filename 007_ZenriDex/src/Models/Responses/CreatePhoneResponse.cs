/*
 * PairResponseData has no members. CreatePhoneResponse keeps data, function, gateway id and module
 * as strings and also implements IBroadcast.
 */
using ZenriDex.Data;
using ZenriDex.Models.Requests;

namespace ZenriDex.Models.Responses
{
    public class PairResponseData
    {
    }
    public class CreatePhoneResponse : BackendResponse, IBroadcast
    {
        public string data { get; set; }
        public string function { get; set; }
        public string gatewayId { get; set; }
        public string module { get; set; }

    }
}
