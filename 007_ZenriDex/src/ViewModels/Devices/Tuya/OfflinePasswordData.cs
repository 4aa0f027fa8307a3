/*
 * A generated offline door lock password as the backend returns it: its id (used to rename it),
 * its name, the passcode and the window it is valid in (UTC).
 */
using System;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    public class OfflinePasswordData
    {
        public string id { get; set; }
        public string name { get; set; }
        public string pwd { get; set; }
        public DateTime activation_time { get; set; }
        public DateTime expiration_time { get; set; }

        public string ValidityText => $"{ToText(activation_time)} - {ToText(expiration_time)}";

        private static string ToText(DateTime time) => time.ToLocalTime().ToString("yyyy-MM-dd " + Helper.Helper.ToShortTimeFormat());
    }
}
