/*
 * Payload for testing a scene on a gateway. Actions are converted to JSON objects when they are
 * assigned, and only those objects are serialized.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZenriDex.Data;
using ZenriDex.Manager;
using ZenriDex.Models.Responses;
using System.Collections.Generic;
using Xamarin.Forms;
using Action = ZenriDex.Models.Responses.Action;

namespace ZenriDex.Models.Requests
{
    public class TestSceneRequest : BackendRequest
    {
        public List<TestSceneParam> @params { get; set; }

        public string gatewayId { get; set; }
    }

    public class TestSceneParam
    {
        [JsonIgnore]
        public List<Action> actions
        {
            // Each set replaces jObjectActions with a new list, so actions assigned earlier are
            // dropped. A null value makes the foreach throw. IServiceFormatter must be registered
            // with DependencyService before this runs.
            set
            {
                var serializer = DependencyService.Get<IServiceFormatter>();
                jObjectActions = new List<JObject>();
                foreach (var action in value)
                {
                    jObjectActions.Add(serializer.SerializeToJsonObject(action));
                }
            }
        }

        /// <summary>
        /// This list, not actions, is what is serialized under the actions key.
        /// </summary>
        [JsonProperty("actions")]
        public List<JObject> jObjectActions { get; set; }
    }
}
