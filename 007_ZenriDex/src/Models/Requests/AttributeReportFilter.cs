/*
 * Same query shape as AtttributeReportEventFilter, except that FilterReport sends its cluster list
 * under the plain key cluster_id, taken from the property name.
 */
using Newtonsoft.Json;
using ZenriDex.Data;
using System.Collections.Generic;
namespace ZenriDex.Models.Requests

{
    class AttributeReportFilter : WebSocketMessage
    {
        public string sort { get; set; }

        public string gatewayId { get; set; }
        public FilterReport filter { get; set; }

        public string start { get; set; }

        /// <summary>
        /// The paging values are strings, so numbers must be formatted before they are set.
        /// </summary>
        public string rows { get; set; }
    }

    public class FilterReport
    {
        public List<string> tags { get; set; }

        public string gagentTSMin { get; set; }

        public List<string> gatewayId { get; set; }

        public string gagentTSMax { get; set; }

        public List<string> cluster_id { get; set; }
    }
}
