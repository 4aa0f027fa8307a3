/*
 * Request that carries a rapp string and a gateway id.
 */
namespace ZenriDex.Models.Requests
{
    using ZenriDex.Data;

    public class GetIntegrationForObrobexCarRequest : BackendRequest
    {
        public string rapp { get; set; }
        public string gatewayId { get; set; }
    }
}
