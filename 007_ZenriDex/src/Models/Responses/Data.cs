/*
 * Payload types nested in LoginResponse.data: channel info, the user's gateways, per-table version
 * numbers and the user's profile fields, each bound to the JSON key of the same name.
 */
using System.Collections.ObjectModel;

namespace ZenriDex.Models.Responses
{
    public class DeactivatedBy
    {
        public string gupport { get; set; }
    }

    /// <summary>
    /// Each property is an integer version for one named table. A key missing from the JSON leaves
    /// that property at 0.
    /// </summary>
    public class TableVersions
    {                 
        public int api_schema { get; set; }

        public int api_schemas { get; set; }

        public int border_patrol { get; set; }

        public int channels { get; set; }

        public int device_config { get; set; }

        public int grules { get; set; }

        public int report_dict { get; set; }

        public int rocid_dict { get; set; }

        public int zigbee_config { get; set; }
    }

    public class LoginResponseUser
    {
        public string email { get; set; }

        public string extension_customerId { get; set; }

        public string extension_DocumentNumber { get; set; }

        public string family_name { get; set; }

        public string given_name { get; set; }

        public string name { get; set; }

        public string sub { get; set; }

        public string country { get; set; }
    }

    public class Data
    {
        public ChannelInfo channelInfo { get; set; }

        /// <summary>
        /// The collection is an ObservableCollection, so views bound to it are notified when
        /// gateways are added or removed.
        /// </summary>
        public ObservableCollection <Gateway> gateways { get; set; }
 
        public TableVersions tableVersions { get; set; }
        
        /// <summary>
        /// LoginResponseUser holds the profile fields as flat strings, including the extension_
        /// keys, under their exact JSON names.
        /// </summary>
        public LoginResponseUser user { get; set; }
    }
}
