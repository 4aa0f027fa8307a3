/*
 * Carries a collection of OAuth integrations, each with an id, a type and a url. The values are
 * set once through the constructors and are read-only after that.
 */
using ZenriDex.Data;
using System.Collections.Generic;

namespace ZenriDex.Models.Responses
{
    public class GetOAuthIntegrationsResponse : BackendResponse
    {
        public GetOAuthIntegrationsResponse(ICollection<OAuthIntegration> data)
        {
            Data = data;
        }

        public ICollection<OAuthIntegration> Data { get; }
    }

    public class OAuthIntegration
    {
        public OAuthIntegration(string id, string type, string url)
        {
            Id = id;
            Type = type;
            Url = url;
        }

        public string Id { get; }

        public string Type { get; }

        public string Url { get; }
    }
}
