/*
 * Reply to a device refresh. It holds addressing ids, status and the source action, with data kept
 * as an open map in which groups is the only typed view.
 */
using ZenriDex.Data;
using System;
using System.Collections.Generic;

namespace ZenriDex.Models.Responses
{
    public class RefreshDeviceResponse : WebSocketResponse
    {
        public string caps { get; set; }

        public string deviceId { get; set; }

        public string endpoint { get; set; }

        public string clusterId { get; set; }

        public string cmdId { get; set; }

        public RefreshData data { get; set; }
        
        public string gatewayId { get; set; }

        public string glientId { get; set; }

        public SourceAction sourceAction { get; set; }

        public string status { get; set; }
    }
    public class RefreshData : Dictionary<string, Object>
    {
        /// <summary>
        /// Reads the groups entry as a string list, whether it is already a list or a JArray from
        /// JSON, and gives null when the entry is missing or of another type. For example,
        /// ["a","b"] stored as a JArray yields a new List&lt;string&gt; on each read, and that list
        /// is not stored back.
        /// </summary>
        public IList<string> groups { get => TryGetValue("groups", out var value) ? value as IList<string> ?? (value as Newtonsoft.Json.Linq.JArray)?.ToObject<List<string>>() : null; set => this["groups"] = value; }
    }

}
