/*
 * Response for one named table. Each GetTableDatum pairs an id with a GetTableData record of
 * category, icon, help, pairing and display settings, and staticEndpointData lists capability data
 * per endpoint. Every field binds to the JSON key of the same name.
 */
using Newtonsoft.Json;
using ZenriDex.Data;
using System.Collections.Generic;

namespace ZenriDex.Models.Responses
{
    public class StaticEndpointData
    {
        [JsonProperty("endpoint")]
        public string endpoint { get; set; }

        /// <summary>
        /// A list of loosely typed maps: each entry is a JSON object read into a string-keyed
        /// dictionary, so nested values come back as Newtonsoft.Json tokens such as JObject or
        /// JArray and plain values as long, double, string or bool.
        /// </summary>
        [JsonProperty("incaps")]
        public List<IDictionary<string, object>> incaps { get; set; }
    }

    public class GetTableData
    {
        [JsonProperty("category")]
        public string category { get; set; }

        [JsonProperty("color")]
        public string color { get; set; }

        /// <summary>
        /// This and the other bool fields, icon_blink and is_group, stay false when their key is
        /// absent from a table entry.
        /// </summary>
        [JsonProperty("device_details_native")]
        public bool device_details_native { get; set; }

        [JsonProperty("endpoint")]
        public string endpoint { get; set; }

        [JsonProperty("help")]
        public string help { get; set; }

        [JsonProperty("icon")]
        public string icon { get; set; }

        [JsonProperty("icon_a")]
        public string icon_a { get; set; }

        [JsonProperty("icon_b")]
        public string icon_b { get; set; }

        [JsonProperty("icon_blink")]
        public bool icon_blink { get; set; }

        [JsonProperty("is_group")]
        public bool is_group { get; set; }

        [JsonProperty("pairing_category")]
        public string pairing_category { get; set; }

        [JsonProperty("pairing_help")]
        public string pairing_help { get; set; }

        [JsonProperty("removing_help")]
        public string removing_help { get; set; }

        [JsonProperty("pairing_icon")]
        public string pairing_icon { get; set; }

        [JsonProperty("pairing_name")]
        public string pairing_name { get; set; }

        [JsonProperty("pairing_video")]
        public string pairing_video { get; set; }

        [JsonProperty("quickview_category")]
        public string quickview_category { get; set; }

        [JsonProperty("rocid")]
        public string rocid { get; set; }

        /// <summary>
        /// tags is a single string here, not a list as in the request filters.
        /// </summary>
        [JsonProperty("tags")]
        public string tags { get; set; }

        [JsonProperty("type")]
        public string type { get; set; }

        [JsonProperty("plugin")]
        public string plugin { get; set; }

        [JsonProperty("staticEndpointData")]
        public List<StaticEndpointData> staticEndpointData { get; set; }
    }

    public class GetTableDatum
    {
        /// <summary>
        /// id has no JsonProperty, and Newtonsoft.Json matches it to the key id by name.
        /// </summary>
        public string id { get; set; }

        [JsonProperty("data")]
        public GetTableData data { get; set; }
    }

    public class GetTableResponse : WebSocketResponse
    {
        [JsonProperty("tableName")]
        public string tableName { get; set; }

        [JsonProperty("data")]
        public List<GetTableDatum> data { get; set; }

        [JsonProperty("status")]
        public string status { get; set; }
    }
}
