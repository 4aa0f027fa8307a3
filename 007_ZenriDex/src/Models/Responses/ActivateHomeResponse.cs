/*
 * Backend reply whose data deserializes as a Gateway, alongside the gateway id and a status
 * string.
 */
using ZenriDex.Data;
namespace ZenriDex.Models.Responses
{
    public class ActivateHomeResponse : BackendResponse
    {
        public Gateway data { get; set; }
        public string gatewayId { get; set; }
        public string status { get; set; }
    }
}
