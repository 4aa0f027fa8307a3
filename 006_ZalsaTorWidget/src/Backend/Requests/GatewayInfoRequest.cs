/*
 * Asks for one gateway's info under the "gatewayInfo" action.
 */
namespace ZalsaTor.Widget.Backend.Requests
{
    public class GatewayInfoRequest : GatewayBaseRequest
    {
        public GatewayInfoRequest(string gatewayId) : base("gatewayInfo", gatewayId)
        {
        }
    }
}
