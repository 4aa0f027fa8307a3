/*
 * Gateway request under the "gatewayAction" action that names a module, a function and typed
 * parameters; SetModeAsync writes these fields into the message text by hand.
 */
namespace ZalsaTor.Widget.Backend.Requests
{
    public class GatewayActionRequest<T> : GatewayBaseRequest
    {
        public GatewayActionRequest(string module, string function, T parameters, string gatewayId) : base(
            "gatewayAction", gatewayId)
        {
            Module = module;
            Function = function;
            Parameters = parameters;
        }

        public string Function { get; }

        public string Module { get; }

        public T Parameters { get; }
    }
}
