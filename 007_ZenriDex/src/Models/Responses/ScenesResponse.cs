/*
 * Models scenes and gives copies that can be edited without changing the cached originals.
 * SceneDatum keeps its actions as raw JObjects and exposes typed actions only by converting
 * through the IServiceFormatter. Clone methods copy at two depths: SceneResponse.Clone copies only
 * the list, while GetSceneCloned also deep-copies each scene's action JSON.
 */
using System.Linq;
using Newtonsoft.Json;
using System.Collections.Generic;
using ZenriDex.Data;
using System.Threading.Tasks;
using ZenriDex.Manager;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace ZenriDex.Models.Responses
{
    public class SceneDatum
    {
        public string id { get; set; }

        [JsonProperty("icon_id")]
        public string iconId { get; set; }
        public string name { get; set; }

        [JsonProperty("actions")]
        public List<JObject> jObjectActions { get; set; }

        /// <summary>
        /// Each read serializes the JObjects and deserializes them again, so it returns a new list
        /// every time. Changes made to that list are never written back into jObjectActions.
        /// </summary>
        [JsonIgnore]
        public List<Action> actions
        {
            get
            {
                var actionsJson = DependencyService.Get<IServiceFormatter>().Serialize(jObjectActions);
                return DependencyService.Get<IServiceFormatter>().Deserialize<List<Action>>(actionsJson);
            }
        }

        /// <summary>
        /// MemberwiseClone shares the string fields, which is harmless because strings are
        /// immutable. The action list is rebuilt from DeepClone copies, so editing the clone's JSON
        /// leaves the original unchanged.
        /// </summary>
        public SceneDatum Clone()
        {
            var sceneDatum = MemberwiseClone() as SceneDatum;
            sceneDatum.jObjectActions = jObjectActions
                .Select(action => action.DeepClone())
                .Cast<JObject>()
                .ToList();
            return sceneDatum;
        }
    }

    public class SceneResponse : BackendResponse, IBroadcast
    {
        public string glientId { get; set; }
        public List<SceneDatum> data { get; set; }
        public string gatewayId { get; set; }

        public bool FromBroadcasts { get; set; }

        /// <summary>
        /// The new list is separate, but it holds the same SceneDatum instances. Changing a scene
        /// through the clone also changes it in the original.
        /// </summary>
        public SceneResponse Clone()
        {
            var sceneResponse = MemberwiseClone() as SceneResponse;
            sceneResponse.data = new List<SceneDatum>(data);
            return sceneResponse;
        }

        /// <summary>
        /// Returns null when data is null; otherwise each scene is cloned on its own. The result is
        /// wrapped in a completed Task, so no work runs asynchronously.
        /// </summary>
        public Task<IList<SceneDatum>> GetSceneCloned()
        {
            IList<SceneDatum> sceneData = data == null ? null : new List<SceneDatum>(data.Select(sceneDatum => sceneDatum.Clone()));

            return Task.FromResult(sceneData);
        }
    }
}
