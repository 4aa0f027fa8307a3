/*
 * Gateway reply about automatic firmware upgrade; data is typed object, so Newtonsoft.Json fills
 * it with a JToken or a primitive.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class OTAAutoUpgradeResponse : BackendResponse
    {
        public object data { get; set; }

        public string function { get; set; }

        public string gatewayId { get; set; }

        public string module { get; set; }
    }
}
