/*
 * Phone-enable reply implementing IBroadcast, with data, function, gateway id and module all as
 * strings.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class EnablePhoneResponse : BackendResponse, IBroadcast
    {
        public string data { get; set; }
        public string function { get; set; }
        public string gatewayId { get; set; }
        public string module { get; set; }
    }

}
