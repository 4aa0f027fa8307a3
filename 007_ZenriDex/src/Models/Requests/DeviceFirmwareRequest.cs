/*
 * Request about device firmware on one gateway. Each DeviceFirmwareRequestParam entry carries the
 * id of one device.
 */
using System.Collections.Generic;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class DeviceFirmwareRequest : BackendRequest
    {
        public List<DeviceFirmwareRequestParam> @params { get; set; }

        public string gatewayId { get; set; }
    }
    public class DeviceFirmwareRequestParam
    {
        public string id { get; set; }
    }
}
