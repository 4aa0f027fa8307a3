/*
 * Holds the result of setting a gateway location: status, string data, gateway id and glientId.
 */
namespace ZenriDex.Models.Responses
{
   public class SetGatewayLocationResponse : global::ZenriDex.Data.BackendResponse
    {   
        public string gatewayId { get; set; }
        public string status { get; set; }
        public string data { get; set; }
        public string glientId { get; set; }
    }
}
