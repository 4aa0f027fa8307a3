/*
 * Scene request whose action, module, function, gateway id and untyped params are public fields
 * set by the caller.
 */
using Newtonsoft.Json;
using ZenriDex.Data;
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class ScenesRequest : BackendRequest
    {
        public string action;
        public string module;
        public string function;
        public string gatewayId;
        public List<object> @params;
    }
}
