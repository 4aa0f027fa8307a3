/*
 * Payload for saving a scene. Actions are turned into JSON objects as soon as they are assigned,
 * and the scene can be copied into a SceneDatum.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZenriDex.Manager;
using ZenriDex.Models.Responses;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Action = ZenriDex.Models.Responses.Action;

namespace ZenriDex.Models.Requests
{
    public class EditSceneParam
    {
        [JsonIgnore]
        public List<Action> actions
        {
            // Each set builds a new list, so actions assigned earlier are dropped. A null value
            // makes the foreach throw. The formatter is looked up through DependencyService, so it
            // must be registered before this runs.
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
        /// This is the list that is actually serialized under the actions key. The actions setter
        /// fills it.
        /// </summary>
        [JsonProperty("actions")]
        public List<JObject> jObjectActions { get; set; }

        /// <summary>
        /// These defaults are sent unless the caller replaces them.
        /// </summary>
        public string channel { get; set; } = "brivalia";
        public string icon_id { get; set; } = "ciccio";
        public string id { get; set; }
        public string name { get; set; }

        /// <summary>
        /// Copies only name and the actions into the SceneDatum and leaves id null. channel and
        /// icon_id are not copied.
        /// </summary>
        public SceneDatum ToSceneDatum()
        {
            return new SceneDatum
            {
                id = null,
                name = name,
                jObjectActions = jObjectActions.Select(a => a.DeepClone()).Cast<JObject>().ToList(),
            };
        }
    }
}
