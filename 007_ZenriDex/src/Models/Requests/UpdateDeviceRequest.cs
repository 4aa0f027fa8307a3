/*
 * Extends the device update request so each entry also names an endpoint. LocationParam pairs a
 * name with a location string.
 */
using ZenriDex.Data;
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class UpdateEndpointRequest : UpdateDeviceRequest
    {
        /// <summary>
        /// Each EndpointToUpdate is a DeviceToUpdate with an added endpointId.
        /// </summary>
        public List<EndpointToUpdate> @params { get; set; }
    }
    public class EndpointToUpdate : DeviceToUpdate
    {
        public string endpointId { get; set; }
    }

    public class LocationParam
    {
        public string name { get; set; }
        public string location { get; set; }
    }
}
