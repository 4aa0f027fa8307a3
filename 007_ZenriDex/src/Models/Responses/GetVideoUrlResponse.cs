/*
 * Holds a socket reply carrying a video url, with expires and info kept as unparsed strings.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class GetVideoUrlResponse:WebSocketResponse
    {
        public string expires { get; set; }
        public string info { get; set; }

        public string gatewayId { get; set; }
        public string responseId { get; set; }
        public string status { get; set; }
        public string url { get; set; }
    }
}
