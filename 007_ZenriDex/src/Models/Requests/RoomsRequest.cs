/*
 * Request that sends rooms for a gateway. Each entry holds a room's name, icon, id, and the device
 * and endpoint pairs assigned to it.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    using ZenriDex.Data;
    using System.Collections.Generic;

    public class RoomsRequest : BackendRequest
    {
        public string gatewayId { get; set; }
        public string channel { get; set; }
        /// <summary>
        /// The list starts empty, so callers can add to it without a null check.
        /// </summary>
        public List<RoomsRequestParams> @params { get; set; } = new List<RoomsRequestParams>();
    }

    public class RoomsRequestParams
    {
        public string icon_id { get; set; }
        public string name { get; set; }
        public string room_id { get; set; }
        /// <summary>
        /// Each RoomsParamDevice names one endpoint of one device. A device can appear once for
        /// each of its endpoints.
        /// </summary>
        public List<RoomsParamDevice> devices { get; set; }
    }
    public class RoomsParamDevice
    {
        public string deviceId { get; set; }
        public string endpointId { get; set; }
    }
}
