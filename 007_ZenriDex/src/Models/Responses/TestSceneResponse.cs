/*
 * Returns the result of a scene test as RunSceneData, together with the gateway id and glientId.
 */
using ZenriDex.Data;
using ZenriDex.Models.Requests;

namespace ZenriDex.Models.Responses
{
    public class TestSceneResponse : BackendResponse
    {
        public string glientId { get; set; }
        public string gatewayId { get; set; }
        public RunSceneData data { get; set; }
    }
}
