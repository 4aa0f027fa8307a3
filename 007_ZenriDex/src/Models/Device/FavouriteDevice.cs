/*
 * Identifies a favourite device by name, device ID and endpoint, plus a list of endpoint IDs.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Device
{
    public class FavouriteDevice
    {
        public string Name { get; set; }

        public string DeviceID { get; set; }

        public string Endpoint { get; set; }

        public List<string> EndpointIds { get; set ; }  
    }
}
