/*
 * The writeAttributes request and its answer.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using ZenriDex.Models.Requests;

namespace ZenriDex.Data.Device
{
    /// <summary>
    /// Writes attribute values (hex, with their data type) on one cluster of a device endpoint.
    /// </summary>
    public class WriteAttributesRequest : BackendRequest
    {
        public string gatewayId { get; set; }
        public string deviceId { get; set; }
        public string endpoint { get; set; }
        public string clusterId { get; set; }
        public List<Value> values { get; set; }
    }

    /// <summary>
    /// The answer to writeAttributes; data carries the device's result (e.g. its "status").
    /// </summary>
    public class WriteAttributesResponse : BackendResponse
    {
        public string gatewayId { get; set; }
        public JObject data { get; set; }
    }
}
