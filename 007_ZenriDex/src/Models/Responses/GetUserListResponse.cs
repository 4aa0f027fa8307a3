/*
 * Response listing users for a gateway. GetUserListResponse carries the status and gateway id, and
 * each UserListData holds one user's profile fields under matching JSON keys.
 */
using Newtonsoft.Json;
using ZenriDex.Data;
using System.Collections.Generic;

namespace ZenriDex.Models.Responses
{
    /// <summary>
    /// Phone models a country code and a number, but UserListData.phone is typed object, so a phone
    /// value arrives as a JObject rather than a Phone unless it is converted.
    /// </summary>
    public class Phone
    {
        [JsonProperty("country_code")]
        public string country_code { get; set; }

        [JsonProperty("number")]
        public string number { get; set; }
    }

    public class GetUserListResponse : WebSocketResponse
    {
        [JsonProperty("data")]
        public List<UserListData> data { get; set; }

        [JsonProperty("status")]
        public string status { get; set; }

        [JsonProperty("gatewayId")]
        public string gatewayId { get; set; }
    }

    public class UserListData
    {
        [JsonProperty("city")]
        public string city { get; set; }

        [JsonProperty("country")]
        public string country { get; set; }

        /// <summary>
        /// Typed object so any JSON value binds; a number, for instance, becomes a long.
        /// </summary>
        [JsonProperty("created")]
        public object  created { get; set; }

        [JsonProperty("gender")]
        public string gender { get; set; }

        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("level")]
        public string level { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("emails")]
        public List<string> emails { get; set; }

        [JsonProperty("phone")]
        public object  phone { get; set; }

        [JsonProperty("region")]
        public string region { get; set; }

        [JsonProperty("username")]
        public string username { get; set; }

        /// <summary>
        /// Each item keeps its raw JSON form, and an object entry arrives as a JObject.
        /// </summary>
        [JsonProperty("gateways")]
        public List<object> gateways { get; set; }

        /// <summary>
        /// The token is kept as an opaque string.
        /// </summary>
        [JsonProperty("token")]
        public string token { get; set; }
    }
}
