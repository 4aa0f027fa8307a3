/*
 * Gateway reply to running a scene, carrying glientId and gatewayId beside a RunSceneData payload.
 */
using ZenriDex.Data;
using ZenriDex.Models.Requests;

namespace ZenriDex.Models.Responses
{
    public class RunSceneResponse : BackendResponse
    {
        public string glientId { get; set; }

        public string gatewayId { get; set; }

        public RunSceneData data { get; set; }
    }
}
