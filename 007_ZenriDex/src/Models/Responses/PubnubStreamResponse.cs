/*
 * Types for messages about a command's outcome. StreamResponse and SaveRulesResponse carry a
 * status and gateway and glient ids. SourceAction records the command behind a message, with its
 * addressing ids, who sent it and its values.
 */
using Newtonsoft.Json;
using ZenriDex.Data;
using System.Collections.Generic;
using Xamarin.Forms;

namespace ZenriDex.Models.Responses
{
    /// <summary>
    /// Preserve(AllMembers = true) keeps the linker from stripping these members, which are reached
    /// only by reflection during JSON binding.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class StreamResponse: WebSocketResponse
    {
       
        public string clusterId { get; set; }

        public string cmdId { get; set; }

        public string data { get; set; }

        public string gatewayId { get; set; }

        public string glientId { get; set; }

        public SourceAction sourceAction { get; set; }

        public string status { get; set; }

    }

    public class SaveRulesResponse: WebSocketResponse
    {
        [JsonProperty("glientId")]
        public string glientId { get; set; }

        public string status { get; set; }

        public string gatewayId { get; set; }
    }

    public class SourceAction
    {
 
        public string deviceId { get; set; }

        public string gatewayId { get; set; }
        
        public string cmdId { get; set; }

        public string clusterId { get; set; }
       
        public string endpoint { get; set; }

        public string username { get; set; }

        public string glientId { get; set; }
   
        /// <summary>
        /// values is a list of object, so each entry arrives as whatever JSON type was sent, a
        /// JObject for an object entry.
        /// </summary>
        public List<object> values { get; set; }

        public string action { get; set; }

        public string requestId { get; set; }

        public string source { get; set; }
    }
}
