/*
 * Reply with a numeric errorCode, a dsk string, a status, and gateway and glient ids.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class ZWaveResponse: WebSocketResponse
    {
        /// <summary>
        /// An int, so the value is 0 when the key is absent.
        /// </summary>
        public int errorCode { get; set; }

        public string dsk { get; set; }

        public string gatewayId { get; set; }

        public string status { get; set; }
 
        public string glientId { get; set; }
    }
}
