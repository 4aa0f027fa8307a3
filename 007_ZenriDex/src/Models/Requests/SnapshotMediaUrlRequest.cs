/*
 * Request for snapshot media of one device endpoint on a gateway. The data part holds a thumbnail
 * string and a video string.
 */
namespace ZenriDex.Models.Requests
{
    using ZenriDex.Data;

    public class SnapshotMediaUrlRequest : BackendRequest
    {
        public string gatewayId { get; set; }
        public string deviceId { get; set; }
        public string endpoint { get; set; }
        public SnapshotMediaUrlRequestData data { get; set; }
    }

    public class SnapshotMediaUrlRequestData
    {
        public string thumbnail { get; set; }
        public string video { get; set; }
    }
}
