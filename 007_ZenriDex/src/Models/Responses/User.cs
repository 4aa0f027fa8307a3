/*
 * Flat user model in which each property binds to the JSON key of the same name. It holds profile
 * fields such as city, gender, level and names alongside gatewayId, senderId, passwordRepeat and
 * requestId.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

using ZenriDex.Models.Requests;
    
namespace ZenriDex.Models.Responses
{
    public class User
    {
        [JsonProperty("city")]
        public string city { get; set; }

        [JsonProperty("country")]
        public string country { get; set; }

        /// <summary>
        /// created and phone are typed object, so their JSON values stay untyped; a phone object
        /// arrives as a JObject.
        /// </summary>
        [JsonProperty("created")]
        public object created { get; set; }

        [JsonProperty("gender")]
        public string gender { get; set; }

        /// <summary>
        /// id alone has no JsonProperty, and Newtonsoft.Json matches it by name anyway.
        /// </summary>
        public string id { get; set; }

        [JsonProperty("level")]
        public string level { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("phone")]
        public object phone { get; set; }

        [JsonProperty("region")]
        public string region { get; set; }

        [JsonProperty("username")]
        public string username { get; set; }

        /// <summary>
        /// email2 and email are separate keys, and nothing in this type ties one to the other.
        /// </summary>
        [JsonProperty("email2")]
        public string email2 { get; set; }

        /// <summary>
        /// Each gateway entry keeps its raw JSON form.
        /// </summary>
        [JsonProperty("gateways")]
        public List<object> gateways { get; set; }

        [JsonProperty("gatewayId")]
        public string gatewayId { get; set; }

        [JsonProperty("senderId")]
        public string senderId { get; set; }

        [JsonProperty("passwordRepeat")]
        public string passwordRepeat { get; set; }

        [JsonProperty("requestId")]
        public string requestId { get; set; }

        [JsonProperty("given_name")]
        public string given_name { get; set; }

        [JsonProperty("family_name")]
        public string family_name { get; set; }

        [JsonProperty("email")]
        public string email { get; set; }

    }
}
