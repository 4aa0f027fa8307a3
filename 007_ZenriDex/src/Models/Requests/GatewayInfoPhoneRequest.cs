/*
 * Extends GatewayInfoRequest with a phone id and a channel.
 */
namespace ZenriDex.Models.Requests
{
    public class GatewayInfoPhoneRequest : GatewayInfoRequest
    {
        public string phoneId { get; set; }

        public string channel { get; set; }
    }
}
