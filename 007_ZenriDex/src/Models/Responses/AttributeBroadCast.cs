/*
 * Gateway event broadcast as one flat class. It holds device fields such as deviceId, deviceName,
 * endpoint and cluster_id, rule fields ruleName and ruleId, an alertMsg with its sourceReports, a tags
 * list and nested _childDocuments_.
 */
using System.Collections.Generic;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class AttributeBroadCast : WebSocketResponse
    {   
            public List<ChildDocument> _childDocuments_ { get; set; }
            /// <summary>
            /// Kept as a string, like gagent_ts on HistoryPageModel; nothing here parses it.
            /// </summary>
            public string _gagent_ts { get; set; }
            public string cluster_id { get; set; }
            public string defaultText { get; set; }
            public string caps { get; set; }
            public string defaultTextKey { get; set; }
            public string deviceId { get; set; }
            public string deviceName { get; set; }
            public string endpoint { get; set; }
            public string gatewayId { get; set; }
            public string id { get; set; }
            public string info { get; set; }
            public string rocid { get; set; }
            public string smart_mode { get; set; }
            public string status { get; set; }
            public List<string> tags { get; set; }
            public string ruleName { get; set; }
            public string ruleId { get; set; }
            public string alertMsg { get; set; }
            public List<string> sourceReports { get; set; }

        
    }
}
