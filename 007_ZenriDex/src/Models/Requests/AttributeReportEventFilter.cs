/*
 * Shapes a filtered, paged query sent as a message. The outer type holds the sort, gateway, start
 * offset and row count as strings, and FilterEvent holds the match criteria: tags, gateway ids and
 * a gagentTS min/max range.
 */
using Newtonsoft.Json;
using ZenriDex.Data;
using System.Collections.Generic;
namespace ZenriDex.Models.Requests

{
    class AtttributeReportEventFilter : WebSocketMessage
    {
        public string sort { get; set; }

        public string gatewayId { get; set; }
        public FilterEvent filter { get; set; }

        public string start { get; set; }

        public string rows { get; set; }
    }

    public class FilterEvent
    {
        public List<string> tags { get; set; }

        public string gagentTSMin { get; set; }

        public List<string> gatewayId { get; set; }

        public string gagentTSMax { get; set; }

        /// <summary>
        /// Newtonsoft.Json reads and writes this list under the key "-cluster_id", not under the
        /// property name.
        /// </summary>
        [JsonProperty("-cluster_id")]
        public List<string> cluster_id_report { get; set; }
    }
}
