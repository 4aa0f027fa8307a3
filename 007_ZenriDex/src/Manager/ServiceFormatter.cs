/*
 * Converts objects to and from JSON text and reads one top-level value of a JSON object as a
 * string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Type = System.Type;
using Newtonsoft.Json.Converters;

[assembly: Xamarin.Forms.Dependency(typeof(ZenriDex.Manager.ServiceFormatter))]
namespace ZenriDex.Manager
{
    public class ServiceFormatter : IServiceFormatter
    {
        /// <summary>
        /// Used only by Serialize, so null members are left out of request JSON.
        /// </summary>
        JsonSerializerSettings jsonSerializerSettings;
        public ServiceFormatter()
        {
            jsonSerializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };
        }
        
        public T Deserialize<T>(String response)
        {
            return JsonConvert.DeserializeObject<T>(response);
        }

        public string Serialize<T>(T request)
        {
            return JsonConvert.SerializeObject(request, jsonSerializerSettings);
        }

        public string ReadNodeValue(string json, string node)
        {
            // A missing key yields empty text, but a key holding JSON null still casts to null.
            return (string)(JObject.Parse(json)[node] ?? string.Empty);
        }

        public JObject SerializeToJsonObject<T>(T request)
        {
            return JObject.FromObject(request, JsonSerializer.Create(jsonSerializerSettings));
        }
    }
}
