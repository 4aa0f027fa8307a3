/*
 * Defines the JSON payloads the app sends to the gateway. Each request type derives from
 * WebSocketMessage and only adds plain properties, some of which nest the small body classes
 * declared beside them. Property names are kept lowercase or snake_case so that Newtonsoft.Json,
 * which takes JSON keys from property names unless an attribute says otherwise, writes the keys as
 * they are spelled here. No class holds logic or shared state, so callers fill the properties and
 * hand the object to the serializer.
 */
using System.Collections.Generic;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    /// <summary>
    /// Every field is a string, so build or version numbers must be turned into text before they
    /// are assigned.
    /// </summary>
    public class LoginRequest : WebSocketMessage
    {
        public string username { get; set; }
        public string password { get; set; }
        public string build { get; set; }
        public string token { get; set; }
        public string version { get; set; }
        public string rev { get; set; }
        public string agent { get; set; }
        public string channel { get; set; }
        public string platform { get; set; }
    }

    public class Filter
    {
        public List<string> cluster_id { get; set; }
        /// <summary>
        /// A C# name cannot begin with '-', so this attribute maps cluster_id_report to the JSON
        /// key "-cluster_id". That key sits beside the plain cluster_id list, and one filter may
        /// set both.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "-cluster_id")]
        public List<string> cluster_id_report { get; set; }
        public List<string> tags { get; set; }
        public string gagentTSMin { get; set; }
        public List<string> gatewayId { get; set; }
        public string gagentTSMax { get; set; }
        public List<string> id { get; set; }
        public List<string> deviceId { get; set; }
        public List<string> endpoint { get; set; }
    }

    /// <summary>
    /// sort, start and rows are strings, so numeric values such as start 0 and rows 50 travel as
    /// "0" and "50".
    /// </summary>
    public class AttributeReportsRequest : WebSocketMessage
    {
        public string sort { get; set; }
        public string gatewayId { get; set; }
        public Filter filter { get; set; }
        public string start { get; set; }
        public string rows { get; set; }
    }

    public class DeviceReportsRequest : WebSocketMessage
    {
        public string gatewayId { get; set; }
    }

    public class GetRulesRequest : WebSocketMessage
    {
        public string gatewayId { get; set; }
    }
    public class GetTableRequest : WebSocketMessage
    {
        public string tableName { get; set; }
    }
    public class GetUserListRequest : WebSocketMessage
    {
        public string gatewayId { get; set; }
    }

    /// <summary>
    /// Has no properties of its own, so it serializes with only what WebSocketMessage contributes.
    /// </summary>
    public class KeepAliveRequest : WebSocketMessage
    {
    }

    public class StreamRequest : WebSocketMessage
    {
        public string gatewayId { get; set; }
        public string deviceId { get; set; }
        public string clusterId { get; set; }
        public string cmdId { get; set; }
        public string endpoint { get; set; }
    }

    public class SaveRulesDatum
    {
        public string id { get; set; }
        public bool enabled { get; set; }
    }

    public class SaveRulesRequest : WebSocketMessage
    {
        /// <summary>
        /// Each entry pairs a rule id with a bool, which is written as JSON true or false rather
        /// than as a string.
        /// </summary>
        public List<SaveRulesDatum> data { get; set; }
        public string gatewayId { get; set; }
    }

    /// <summary>
    /// Nothing here requires one of value and values over the other, so either, both or neither may
    /// be set.
    /// </summary>
    public class SendActionCommandRequest : WebSocketMessage
    {
        public string gatewayId { get; set; }
        public string deviceId { get; set; }
        public string clusterId { get; set; }
        public string endpoint { get; set; }
        public string cmdId { get; set; }
        public string value { get; set; }
        public List<Value> values { get; set; }
    }
    public class Value
    {
        public string id { get; set; }
        public string datatype { get; set; }
        /// <summary>
        /// Typed as object, so the serializer writes whatever runtime type is stored, such as a
        /// number, bool, string or nested object, while datatype travels beside it as a separate
        /// string.
        /// </summary>
        public object value { get; set; }
    }
    public class UpdateDeviceRequest : WebSocketMessage
    {
        public string gatewayId { get; set; }
        public DeviceToUpdate device { get; set; }
    }
    public class DeviceToUpdate
    {
        public string id { get; set; }
        public string name { get; set; }
        public string endpoint { get; set; }
        public List<string> groups { get; set; }
    }
    /// <summary>
    /// delayed is the only int in this message, so it is written as a JSON number and is 0 when
    /// left unset.
    /// </summary>
    public class ExtendDelayedActionRequest : WebSocketMessage
    {
        public string gatewayId { get; set; }
        public string deviceId { get; set; }
        public int delayed { get; set; }
        public string clusterId { get; set; }
        public string endpoint { get; set; }
        public string cmdId { get; set; }
    }
    public class CheckGatewayRequest : WebSocketMessage
    {
        public string code { get; set; }
    }
    public class ZWaveRequest : WebSocketMessage
    {
        public string gatewayId { get; set; }
    }
    public class ZWaveRepKRequest : WebSocketMessage
    {
        public string gatewayId { get; set; }
        public List<string> keys { get; set; }
    }
    public class ZWaveDskRequest : WebSocketMessage
    {
        public string gatewayId { get; set; }
        public string dskCode { get; set; }
    }
    public class RefreshDeviceRequest : WebSocketMessage
    {
        public string clusterId { get; set; }
        public string cmdId { get; set; }
        public List<string> values { get; set; }
        public string gatewayId { get; set; }
        public string deviceId { get; set; }
        public string endpoint { get; set; }
        public string caps { get; set; }
    }
    public class ConnectedModulesRequest : WebSocketMessage
    {
        public string module { get; set; }
        public string function { get; set; }
        public string gatewayId { get; set; }
    }
    public class ConnectedModuleRemoveRequest : WebSocketMessage
    {
        public string module { get; set; }
        public string function { get; set; }
        /// <summary>
        /// The @ prefix allows the reserved word params as a property name, and the serialized key
        /// is plain "params".
        /// </summary>
        public Params @params { get; set; }
        public string gatewayId { get; set; }
    }
    public class Params
    {
        public string bridgeId { get; set; }
    }
}
