/*
 * Maps a gateway-info reply from the socket: the outer GatewayInfoResponse carries ids, status and
 * a cached string, while the nested GatewayInfoData holds the gateway's settings and build
 * details. Newtonsoft matches JSON keys to these property names, so a renamed property silently
 * stops receiving its key.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
   public class GatewayInfoResponse:WebSocketResponse
    {
        public string cached { get; set; }
        /// <summary>
        /// Stays null when the reply has no data object, so readers must check it before going
        /// deeper.
        /// </summary>
        public GatewayInfoData data { get; set; }
        public string gatewayId { get; set; }
        public string status { get; set; }

        public string glientId { get; set; }

    }

    /// <summary>
    /// Uses many of the same property names as GatewayModel, but GatewayModel's constructor takes
    /// Responses.Gateway, not this type.
    /// </summary>
    public class GatewayInfoData
    {
        public string gerver { get; set; }
        public bool? geofence_status { get; set; }
        public double? geofence_radius { get; set; }
        public double? latitude { get; set; }
        public double? longitude { get; set; }
        public string location { get; set; }
        public string gagent_api { get; set; }
        public string public_ip { get; set; }
        public string status { get; set; }
        public string greenCard { get; set; }
        public string build_id { get; set; }
        public string new_OpenWRT_Version_available { get; set; }
        public string release { get; set; }
        public string branch { get; set; }
        public string new_gagent_available { get; set; }
        public string tivo { get; set; }
        public string tz { get; set; }
        public string br_mac { get; set; }
        public string internal_ip { get; set; }
        public string name { get; set; }
        public string zigbee_mac { get; set; }
        public string protocol { get; set; }
        public string mac { get; set; }
        public string tempUnit { get; set; }
        public string build_date { get; set; }
        public string timezone { get; set; }
        public string wifi_channel { get; set; }
        public string run_level { get; set; }
        public string wifi_name { get; set; }
        public string zigbee_Version { get; set; }
        public string zigbee_channel { get; set; }
        public string zigbee_ext_pan_id { get; set; }
        public string mode { get; set; }
        public string channel { get; set; }
        public string glientId { get; set; }
        public string metrics { get; set; }
        public string requestId { get; set; }
        /// <summary>
        /// A missing zwave key leaves null here, while a missing pairing key reads as false.
        /// </summary>
        public bool? zwave { get; set; }
        public bool? zwaveExclusionMode { get; set; }
        public bool? zwaveLearnMode { get; set; }
        public bool pairing { get; set; }
        public bool? zigbee { get; set; }
        public bool? wireless { get; set; }

    }
}
