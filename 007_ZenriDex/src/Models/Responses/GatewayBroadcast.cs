/*
 * Gateway broadcast payload that carries a Gateway object along with its gatewayId and status.
 */
namespace ZenriDex.Models.Responses
{
    using ZenriDex.Data;

    public class GatewayBroadcast : BackendResponse, IBroadcast
    {
        public Gateway data { get; set; }

        public string gatewayId { get; set; }

        public string status { get; set; }
    }
}
