/*
 * Holds Z-Wave response data: an integer error code, a DSK, info and status.
 */
namespace ZenriDex.Models.Responses
{
    public class ZWaveResponseData
    {
        public int errorCode { get; set; }
        public string dsk { get; set; }
        public string info { get; set; }
        public string status { get; set; }
    }
}
