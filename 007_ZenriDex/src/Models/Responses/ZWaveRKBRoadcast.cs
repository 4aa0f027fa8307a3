/*
 * Broadcast for a gateway listing a set of key names, a csa flag and a dsk string.
 */
using Newtonsoft.Json;
using ZenriDex.Data;
using System.Collections.Generic;

namespace ZenriDex.Models.Responses
{
    public class ZWaveRKBroadcast : WebSocketResponse
    {
        public List<string> keys { get; set; }

        /// <summary>
        /// A missing csa key leaves the flag false.
        /// </summary>
        public bool csa { get; set; }

        public string dsk { get; set; }

        public string gatewayId { get; set; }
    }
}
