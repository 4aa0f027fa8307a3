/*
 * Holds a gateway-update reply with only ids, info and status on the response itself. The other
 * classes form a separate tree rooted at UpdateGatewayData. Its channelInfo lists hubs,
 * integrations, services, stream settings, video storage and web paths. Its videoStorage holds
 * timed storage-access details. Each class maps JSON keys to properties by name through
 * Newtonsoft.
 */
using ZenriDex.Data;
using System.Collections.Generic;

namespace ZenriDex.Models.Responses
{
    public class UpdateGatewayInfoResponse: WebSocketResponse
    {
        public string gatewayId { get; set; }
        public string info { get; set; }
        public string responseId { get; set; }
        public string status { get; set; }
    }


    /// <summary>
    /// Has the same shape as Hub in the channel-info models, but is a distinct type, so instances
    /// of one cannot be assigned to the other.
    /// </summary>
    public class GatewayInfoHub
    {
        public string defaultName { get; set; }
        public string help { get; set; }
        public string icon { get; set; }
        public string id { get; set; }
        public string name { get; set; }
    }

    public class Integration
    {
        public string client_id { get; set; }
        public string id { get; set; }
        public string url { get; set; }
    }

    public class SendGrid
    {
        public string activate_gateway { get; set; }
        public string invite_sent { get; set; }
        public string reset_password { get; set; }
        public string welcome { get; set; }
    }

    public class GatewayInfoService
    {
        public string defaultName { get; set; }
        public string icon { get; set; }
        public string id { get; set; }
        public string name { get; set; }
        public string path { get; set; }
    }

    public class StreamSettings
    {
        public string endpoint { get; set; }
        public string host { get; set; }
        public string protocol { get; set; }
    }

    public class VideoStorage
    {
        /// <summary>
        /// key1 and key2 are kept as opaque strings and are not read or transformed by anything in
        /// these models.
        /// </summary>
        public string key1 { get; set; }
        public string key2 { get; set; }
        public string storageHost { get; set; }
        public string type { get; set; }
    }

    public class GatewayInfoWebPaths
    {
        public string alerts { get; set; }
        public string faq { get; set; }
    }

    /// <summary>
    /// rocids and rules are List&lt;object&gt;, so Newtonsoft fills their items with JTokens or
    /// primitives that callers must inspect before use.
    /// </summary>
    public class GatewayInfoChannelInfo
    {
        public List<GatewayInfoHub> hubs { get; set; }
        public List<Integration> integrations { get; set; }
        public List<string> reportClusterIds { get; set; }
        /// <summary>
        /// An absent key leaves the list null rather than empty.
        /// </summary>
        public List<object> rocids { get; set; }
        public List<object> rules { get; set; }
        public SendGrid sendGrid { get; set; }
        public List<GatewayInfoService> services { get; set; }
        public StreamSettings streamSettings { get; set; }
        public string videoHost { get; set; }
        public VideoStorage videoStorage { get; set; }
        public string webHost { get; set; }
        public GatewayInfoWebPaths webPaths { get; set; }
        public string webRootPath { get; set; }
    }

    /// <summary>
    /// Differs from VideoStorage: it holds start and end times and a write token as strings, with
    /// no parsing or validation.
    /// </summary>
    public class VideoStorage2
    {
        public string endTime { get; set; }
        public string startTime { get; set; }
        public string storageAccount { get; set; }
        public string storageContainer { get; set; }
        public string writeSas { get; set; }
        public string storageHost { get; set; }
        public string type { get; set; }
    }

    /// <summary>
    /// Resembles GatewayModel in its gateway fields, but nothing here converts one into the other.
    /// </summary>
    public class UpdateGatewayData
    {
        public GatewayInfoChannelInfo channelInfo { get; set; }
        public string curPerm { get; set; }
        /// <summary>
        /// deactivated is a long here but object in GatewayModel, so the JSON must hold a number; a
        /// missing key leaves 0.
        /// </summary>
        public long deactivated { get; set; }
        public string deactivated_by { get; set; }
        public string gagent_api { get; set; }
        public string gagent_ts { get; set; }
        public string greenCard { get; set; }
        public string id { get; set; }
        public string lastPing { get; set; }
        public string location { get; set; }
        public string metrics { get; set; }
        public string name { get; set; }
        public string network { get; set; }
        public string new_gagent_available { get; set; }
        public string over { get; set; }
        public string requestId { get; set; }
        public string rocrtsp { get; set; }
        public int rxCount { get; set; }
        public int rxSize { get; set; }
        public string socket_status { get; set; }
        public string status { get; set; }
        public string tempUnit { get; set; }
        public int timeout { get; set; }
        public string timezone { get; set; }
        public int txCount { get; set; }
        public int txSize { get; set; }
        public string tz { get; set; }
        /// <summary>
        /// A missing update_available key reads as false.
        /// </summary>
        public bool update_available { get; set; }
        public VideoStorage2 videoStorage { get; set; }
        public string wifi_name { get; set; }
    }
}
