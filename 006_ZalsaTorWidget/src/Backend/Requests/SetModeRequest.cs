/*
 * Gateway action that calls function "setMode" in module "gateway", with the mode string as its
 * only parameter.
 */
namespace ZalsaTor.Widget.Backend.Requests
{
    public class SetModeRequest : GatewayActionRequest<SetModeRequestData>
    {
        public SetModeRequest(string gatewayId, string smartMode) : base("gateway", "setMode",
            new SetModeRequestData { SmartMode = smartMode }, gatewayId)
        {
        }
    }
}
