/*
 * Request that deletes scenes on one gateway. Each DeleteSceneData entry names one scene to delete
 * by its id.
 */
using ZenriDex.Data;
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class DeleteSceneRequest : BackendRequest
    {
        public string gatewayId { get; set; }
        public List<DeleteSceneData> @params { get; set; }
    }

    public class DeleteSceneData
    {
        public string id { get; set; }
    }
}
