/*
 * Gateway reply to saving a scene. Its data type is nested, so outside code names it
 * SaveSceneResponse.SaveSceneResponseData, which holds rStatus, an id and a name.
 */
using Newtonsoft.Json.Linq;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class SaveSceneResponse : BackendResponse
    {
        public SaveSceneResponseData data { get; set; }

        public string gatewayId { get; set; }

        public class SaveSceneResponseData
        {
            public string rStatus { get; set; }

            public string id { get; set; }

            public string name { get; set; }
        }
    }
}
