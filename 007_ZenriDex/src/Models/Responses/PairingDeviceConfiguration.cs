/*
 * Holds pairing settings: a preferred mode, the available modes as plain strings, and a default
 * SSID.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Responses
{
    public class PairingDeviceConfiguration
    {
        public string preferredPairingMode { get; set; }

        public List<string> availablePairingModes { get; set; }

        public string default_pairing_ssid { get; set; }
    }
}
