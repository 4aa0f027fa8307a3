/*
 * Carries media URLs for a snapshot. The nested data object holds a video URL and a thumbnail URL,
 * and the gateway id comes alongside.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class SnapshotMediaUrlResponse : BackendResponse
    {
        public SnapshotMediaUrlResponseData data { get; set; }
        public string gatewayId { get; set; }
    }

    public class SnapshotMediaUrlResponseData
    {
        public string video { get; set; }
        public string thumbnail { get; set; }
    }
}
