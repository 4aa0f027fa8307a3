/*
 * Request that runs scenes on one gateway. Each RunSceneData entry names one scene by its id.
 */
using System.Collections.Generic;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class RunSceneRequest : BackendRequest
    {
        public string gatewayId { get; set; }
        public List<RunSceneData> @params { get; set; }
    }

    public class RunSceneData
    {
        public string id { get; set; }
    }
}
