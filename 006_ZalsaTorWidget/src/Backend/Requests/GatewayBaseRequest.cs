/*
 * Adds the target gateway id to a request; each subclass still supplies its own action name.
 */
namespace ZalsaTor.Widget.Backend.Requests
{
    public abstract class GatewayBaseRequest : BaseRequest
    {
        protected GatewayBaseRequest(string action, string gatewayId) : base(action)
        {
            GatewayId = gatewayId;
        }

        public string GatewayId { get; }
    }
}
