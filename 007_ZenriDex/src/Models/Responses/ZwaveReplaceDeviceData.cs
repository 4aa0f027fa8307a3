/*
 * Reports a Z-Wave device replacement result with info, device id and status.
 */
namespace ZenriDex.Models.Responses
{
    public class ZwaveReplaceDeviceData
    {
        public string info { get; set; }
        public string deviceId { get; set; }
        public string status { get; set; }
    }
}
