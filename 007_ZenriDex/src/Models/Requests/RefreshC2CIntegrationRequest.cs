/*
 * Builds a cloud2cloud cloud action that refreshes the devices of one integration, identified by
 * id. It also carries a channel.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class RefreshC2CIntegrationRequest : CloudActionRequest
    {
        public string channel { get; set; }

        public RefreshC2CIntegrationRequest(string id) : base("cloud2cloud", "refresh_devices", new Dictionary<string, string>()
        {
            {"id" , id }
        })
        {
        }
    }
}
