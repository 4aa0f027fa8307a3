/*
 * Describes a WebRTC configuration response whose payload type is chosen by T. The outer response
 * carries routing fields and a SourceAction, and its data holds a "type" string next to a T
 * payload. With T set to TuyaWebRTCConfigurationResponseData, the payload splits into "config",
 * which holds connection settings such as topics, url and expire_time, and "webRTC", which holds
 * auth, ids, p2p types and a P2P config listing ICE servers. JsonProperty attributes map the
 * snake_case JSON keys onto the PascalCase properties.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ZenriDex.Data;
using Xamarin.Forms.Internals;

namespace ZenriDex.Models.Responses
{
    /// <summary>
    /// Preserve with AllMembers asks the Xamarin linker to keep every member of this class. The
    /// nested data classes do not carry the attribute.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class WebRTCConfigurationResponse<T> : BackendResponse
    {
        public string clusterId { get; set; }
        public string cmdId { get; set; }
        public WebRTCConfigurationResponseData<T> data { get; set; }
        public string gatewayId { get; set; }
        public string glientId { get; set; }
        public SourceAction sourceAction { get; set; }
        public string status { get; set; }
    }

    public class WebRTCConfigurationResponseData<T>
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("data")]
        public T Data { get; set; }
    }

    public class TuyaWebRTCConfigurationResponseData
    {
        [JsonProperty("config")]
        public TuyaWebRTCConfiguration Configuration { get; set; }

        [JsonProperty("webRTC")]
        public TuyaWebRTCWebRTC WebRTC { get; set; }
    }

    public class TuyaWebRTCConfiguration
    {
        [JsonProperty("client_id")]
        public string ClientId { get; set; }

        [JsonProperty("expire_time")]
        public int ExpireTime { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("sink_topic")]
        public string SinkTopic { get; set; }

        [JsonProperty("source_topic")]
        public string SourceTopic { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }
    }

    public class TuyaWebRTCWebRTC
    {
        [JsonProperty("auth")]
        public string Auth { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("moto_id")]
        public string MotoId { get; set; }

        [JsonProperty("p2p_config")]
        public TuyaWebRTCP2PConfig P2PConfig { get; set; }

        [JsonProperty("p2p_id")]
        public string P2PId { get; set; }

        [JsonProperty("p2p_specified_type")]
        public int P2PSpecifiedType { get; set; }

        [JsonProperty("p2p_type")]
        public int P2PType { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("skill")]
        public string Skill { get; set; }
    }

    public class TuyaWebRTCP2PConfig
    {
        [JsonProperty("ices")]
        public ICollection<TuyaWebRTCICEServer> IceServers { get; set; }
    }

    /// <summary>
    /// The JSON key "urls" maps to a single string, and "credential" maps to Password. TTL is
    /// nullable, so when ttl is missing it stays null rather than becoming 0.
    /// </summary>
    public class TuyaWebRTCICEServer
    {
        [JsonProperty("urls")]
        public string Url { get; set; }

        [JsonProperty("ttl")]
        public int? TTL { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("credential")]
        public string Password { get; set; }
    }
}
