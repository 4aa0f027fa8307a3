/*
 * Firmware reply for one device: data pairs the device id with an integer status, next to the
 * gateway id.
 */
using ZenriDex.Data;
namespace ZenriDex.Models.Responses
{
    public class DeviceFirmwareResponse : BackendResponse
    {
        public DeviceFirmwareResponseData data { get; set; }
        public string gatewayId { get; set; }
    }
    public class DeviceFirmwareResponseData
    {
        public string deviceId { get; set; }
        public int status { get; set; }
    }
}
