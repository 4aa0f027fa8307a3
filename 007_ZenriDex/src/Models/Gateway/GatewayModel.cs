/*
 * Flattens a Responses.Gateway record into a model with settable properties. The copying
 * constructor reads 41 members off the source and writes each to the property of the same name,
 * except id, which goes to gatewayId. The parameterless constructor leaves everything at its
 * default so callers can fill properties one by one. Several properties have no source in the copy
 * and stay null until set afterwards.
 */
using ZenriDex.Models.Responses;

namespace ZenriDex.Models.Gateway
{
    public class GatewayModel
    {
        private Responses.Gateway gateway;

        /// <summary>
        /// Leaves strings and object-typed properties null, ints 0, plain bools false and the bool?
        /// Z-Wave flags null.
        /// </summary>
        public GatewayModel()
        {
        }
        /// <summary>
        /// Reads each member straight off the argument with no conversion or checks. A null gateway
        /// therefore throws NullReferenceException on the first read, of location, before any
        /// property is set.
        /// </summary>
        public GatewayModel(Responses.Gateway gateway)
        {
            this.location = gateway.location;
            this.gagent_api = gateway.gagent_api;
            this.status = gateway.status;
            this.greenCard = gateway.greenCard;
            this.branch = gateway.branch;
            this.tz = gateway.tz;
            this.tz_iana = gateway.tz_iana;
            this.name = gateway.name;
            this.tempUnit = gateway.tempUnit;
            this.timezone = gateway.timezone;
            this.wifi_name = gateway.wifi_name;
            this.channel = gateway.channel;
            this.glientId = gateway.glientId;
            this.metrics = gateway.metrics;
            this.requestId = gateway.requestId;
            // The source names its identifier id, but the model stores it as gatewayId, the name
            // the response classes in this namespace also use.
            this.gatewayId = gateway.id;
            this.update_available = gateway.update_available;
            this.socket_status = gateway.socket_status;
            this.txCount = gateway.txCount;
            this.activated_by = gateway.activated_by;
            this.timeout = gateway.timeout;
            this.rxSize = gateway.rxSize;
            this.activated = gateway.activated;
            this.kind = gateway.kind;
            this.created = gateway.created;
            this.network = gateway.network;
            this.level = gateway.level;
            this.gagent_ts = gateway.gagent_ts;
            this.txSize = gateway.txSize;
            this.curPerm = gateway.curPerm;
            this.rxCount = gateway.rxCount;
            this.disconnected = gateway.disconnected;
            this.over = gateway.over;
            this.code = gateway.code;
            this.connected = gateway.connected;
            this.pid = gateway.pid;
            this.deactivated = gateway.deactivated;
            this.lastPing = gateway.lastPing;
            this.zwave = gateway.zwave;
            this.zwaveExclusionMode = gateway.zwaveExclusionMode;
            this.zwaveLearnMode = gateway.zwaveLearnMode;
            this.pairing = gateway.pairing;
        } 

        /// <summary>
        /// gerver, public_ip, build_id, release, tivo, mac, br_mac, internal_ip, protocol,
        /// build_date, run_level, mode, cached, deactivated_by, wifi_channel and the zigbee
        /// properties are never assigned by the copying constructor.
        /// </summary>
        public string gerver { get; set; }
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
        public string cached { get; set; }
        public string gatewayId { get; set; }
        /// <summary>
        /// update_available and pairing are plain bool, so a model built with the empty constructor
        /// reports false rather than unknown.
        /// </summary>
        public bool update_available { get; set; }
        public string socket_status { get; set; }
        public int txCount { get; set; }
        public string activated_by { get; set; }
        public int timeout { get; set; }
        public int rxSize { get; set; }
        /// <summary>
        /// activated, created, gagent_ts, disconnected, connected and deactivated are typed object
        /// and take whatever the source returns, so callers must check the runtime type before
        /// using one.
        /// </summary>
        public object activated { get; set; }
        public string kind { get; set; }
        public object created { get; set; }
        public string network { get; set; }
        public DeactivatedBy deactivated_by { get; set; }
        public string level { get; set; }
        public object gagent_ts { get; set; }
        public int txSize { get; set; }
        public string curPerm { get; set; }
        public int rxCount { get; set; }
        public object disconnected { get; set; }
        public string over { get; set; }
        public string code { get; set; }
        public object connected { get; set; }
        public string pid { get; set; }
        public object deactivated { get; set; }
        public string lastPing { get; set; }
        /// <summary>
        /// The three Z-Wave flags are bool?, so null stays distinct from false when no value was
        /// supplied.
        /// </summary>
        public bool? zwave { get; set; }
        public bool? zwaveExclusionMode { get; set; }
        public bool? zwaveLearnMode { get; set; }
        public bool pairing { get; set; }
        public string sku { get; set; }
        public string srcGw { get; set; }
        public string tz_iana { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
        public double geofence_radius { get; set; }
        public bool? geofence_status { get; set; }

        /// <summary>
        /// The user's role number on this gateway, 1 for the owner (from level).
        /// </summary>
        public int rbac => string.Equals(level, "owner") ? 1 : 0;
        public bool? wireless { get; set; }
        public bool? zigbee { get; set; }
    }
}
