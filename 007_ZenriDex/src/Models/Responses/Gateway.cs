/*
 * Holds one hub's details as the hub and cloud report them. Newtonsoft.Json fills the public
 * properties by matching JSON keys to their names. Any property whose key is absent keeps its
 * default, so strings and lists stay null, numbers stay 0 and flags stay false.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ZenriDex.Models.Responses
{
    public class Gateway
    {
        public bool geofence { get; set; }

        public bool update_available { get; set; }
        public string socket_status { get; set; }
        public string wifi_name { get; set; }
        public int txCount { get; set; }
        public string activated_by { get; set; }
        public int timeout { get; set; }
        public int rxSize { get; set; }
        public string requestId { get; set; }
        public string tempUnit { get; set; }
        /// <summary>
        /// Typed object, so any JSON value fits: a number arrives as long, text as string and a
        /// nested object as JObject. Readers must check the runtime type before use.
        /// </summary>
        public object activated { get; set; }
        public string name { get; set; }
        public List<User> users { get; set; }
		public string kind { get; set; }
        public string greenCard { get; set; }
        public object created { get; set; }
        public string metrics { get; set; }
        public string status { get; set; }
        public string network { get; set; }
        public string timezone { get; set; }
        public string level { get; set; }
        public object gagent_ts { get; set; }
        public string channel { get; set; }
        public string gagent_api { get; set; }
        public int txSize { get; set; }
        public string curPerm { get; set; }
        public int rxCount { get; set; }
        public object disconnected { get; set; }
        public string over { get; set; }
        public string code { get; set; }
        public string branch { get; set; }
        public string id { get; set; }
        public string location { get; set; }
        public object connected { get; set; }
        public string pid { get; set; }
        public object deactivated { get; set; }
        public string tz { get; set; }
        public string tz_iana { get; set; }
        public string lastPing { get; set; }
		public string glientId { get; set; }
        public bool zwave { get; set; }
        public bool zwaveExclusionMode { get; set; }
        public bool zwaveLearnMode { get; set; }
        /// <summary>
        /// These two hold Xamarin.Forms image sources, which ties the model to the UI layer. They
        /// stay null until code assigns them.
        /// </summary>
        public Xamarin.Forms.ImageSource statusimage { get; set; }
        public Xamarin.Forms.ImageSource checkedimage { get; set; }
        public bool visibility { get; set; }
        public bool pairing { get; set; }
    }
}
