/*
 * Maps a gateway channel's configuration, rooted at ChannelInfo. It lists hubs and services, a
 * pairing catalogue grouped by manufacturer and type, the pairing devices themselves, web host and
 * paths, report cluster ids, and three display flags. None of these classes derives from
 * WebSocketResponse, so they are reached only as nested members of some other message.
 */
using System;
using System.Collections.Generic;

namespace ZenriDex.Models.Responses
{
    public class Hub
    {
        public string defaultName { get; set; }
        public string help { get; set; }
        public string icon { get; set; }
        public string id { get; set; }
        public string name { get; set; }
    }

    public class Service
    {
        public string defaultName { get; set; }
        public string icon { get; set; }
        public string id { get; set; }
        public string name { get; set; }
        public string path { get; set; }
    }

    public class WebPaths
    {
        public string alerts { get; set; }
        public string faq { get; set; }
        /// <summary>
        /// These JSON keys contain hyphens, which are not valid in C# names, so the attributes bind
        /// them to camel-case properties; imprint, faq, alerts and support bind by name.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("privacy-policy")]
        public string privacyPolicy { get; set; }
        public string support { get; set; }
        [Newtonsoft.Json.JsonProperty("user-terms")]
        public string userTerms { get; set; }
        [Newtonsoft.Json.JsonProperty("whats-new")]
        public string whatsNew { get; set; }
        public string imprint { get; set; }
        public string partners { get; set; }
        public string products { get; set; }
        public string explore { get; set; }
    }

    public class Manufacturer
    {
        /// <summary>
        /// icon is typed object and receives whatever JSON value the key holds.
        /// </summary>
        public object icon { get; set; }
        public string id { get; set; }
        public List<string> items { get; set; }
        public string name { get; set; }
        public string defaultName { get; set; }
    }

    /// <summary>
    /// Inside ZenriDex.Models.Responses this class hides System.Type despite the using System
    /// directive, so reflection code in this namespace must write System.Type explicitly.
    /// </summary>
    public class Type
    {
        public object icon { get; set; }
        public string id { get; set; }
        public List<object> items { get; set; }
        public string name { get; set; }
        public string defaultName { get; set; }
    }

    public class PairingCategories
    {
        /// <summary>
        /// Manufacturer items are strings while Type items are List&lt;object&gt;, so the two
        /// groups must be read differently.
        /// </summary>
        public List<Manufacturer> manufacturer { get; set; }
        public List<Type> type { get; set; }
    }

    public class PairingDevice
    {
        public string category { get; set; }
        public string help { get; set; }
        public string icon { get; set; }
        public string id { get; set; }
        public string model { get; set; }
        public string name { get; set; }
        public object video { get; set; }
    }

    public class ChannelInfo
    {
        public string channel { get; set; }
        public List<Hub> hubs { get; set; }
        public PairingCategories pairingCategories { get; set; }
        public List<PairingDevice> pairingDevices { get; set; }
        public List<Service> services { get; set; }
        public string webHost { get; set; }
        public WebPaths webPaths { get; set; }
        public string webRootPath { get; set; }
        public List<string> reportClusterIds { get; set; }
        /// <summary>
        /// Plain bools, so an absent key reads as false.
        /// </summary>
        public bool separateAlerts { get; set; }
        public bool useDalrofenIdColors { get; set; }
        public bool darkMode { get; set; }
        public Features features { get; set; }
        public List<VersioningPolicy> VersioningPolicy { get; set; }
        public MandatoryDNICountries mandatoryDNICountries { get; set; }
    }

    public class MandatoryDNICountries
    {
        public List<string> countries { get; set; }
        public List<string> invalidValues { get; set; }
    }
}
