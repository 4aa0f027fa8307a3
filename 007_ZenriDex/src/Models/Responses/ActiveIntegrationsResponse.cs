/*
 * Read-only shapes for the list of active integrations. Neither class has a parameterless
 * constructor, so Newtonsoft.Json builds them through their constructors, matching parameter names
 * to JSON keys.
 */
using System.Collections.Generic;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class ActiveIntegrationsResponse : BackendResponse
    {
        public ActiveIntegrationsResponse(ICollection<ActiveIntegration> data)
        {
            Data = data;
        }

        public ICollection<ActiveIntegration> Data { get; }
    }

    public class ActiveIntegration
    {
        public ActiveIntegration(string id, string partnerId, string username, string email, bool valid)
        {
            Id = id;
            PartnerId = partnerId;
            Username = username;
            Email = email;
            Valid = valid;
        }

        public string Email { get; }
        public string Id { get; }
        public string PartnerId { get; }
        public string Username { get; }
        /// <summary>
        /// The only settable member, so it is filled after construction rather than through the
        /// constructor.
        /// </summary>
        public string Type { get; set; }
        public bool Valid { get; }
    }
}
