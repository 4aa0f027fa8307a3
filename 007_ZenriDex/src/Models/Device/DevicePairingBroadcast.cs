/*
 * Holds one device-pairing status message, where two messages count as the same when their device
 * id matches.
 */
using System;

namespace ZenriDex.Models.Device
{
    public class DevicePairingBroadcast : Data.WebSocketResponse, IEquatable<DevicePairingBroadcast>
    {
        public string info { get; set; }
        public string gatewayId { get; set; }
        public string id { get; set; }
        public string pairState { get; set; }
        public string status { get; set; }
        public int? zwaveSecurityLevel { get; set; }
        public long ts { get; set; }
        public string rocid { get; set; }

        /// <summary>
        /// Only id is compared, so messages with different pairState, status or ts still match; two
        /// null ids count as equal.
        /// </summary>
        public bool Equals(DevicePairingBroadcast other)
        {
            return String.Equals(id, other.id);
        }
    }
}
