/*
 * Mirrors, key for key, the nested JSON of a Firebase services configuration so that
 * Newtonsoft.Json can read it into objects. GoogleServiceJson is the root and holds the project
 * info and a list of clients. Each Client nests its identity, OAuth clients, API keys and
 * per-service statuses. Property names copy the snake_case JSON keys exactly, which is what lets
 * default name matching fill them.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.FireBaseJson
{
    public class ProjectInfo
    {
        public string project_number { get; set; }
        public string firebase_url { get; set; }
        public string project_id { get; set; }
        public string storage_bucket { get; set; }
    }

    public class AndroidClientInfo
    {
        public string package_name { get; set; }
    }

    public class ClientInfo
    {
        public string mobilesdk_app_id { get; set; }
        public AndroidClientInfo android_client_info { get; set; }
    }

    public class OauthClient
    {
        public string client_id { get; set; }
        public int client_type { get; set; }
    }

    public class ApiKey
    {
        public string current_key { get; set; }
    }

    public class AnalyticsService
    {
        public int status { get; set; }
    }

    /// <summary>
    /// other_platform_oauth_client is List&lt;object&gt;, so its entries arrive as untyped JSON
    /// tokens that callers must inspect or cast themselves.
    /// </summary>
    public class AppinviteService
    {
        public int status { get; set; }
        public List<object> other_platform_oauth_client { get; set; }
    }

    public class AdsService
    {
        public int status { get; set; }
    }

    public class Services
    {
        public AnalyticsService analytics_service { get; set; }
        public AppinviteService appinvite_service { get; set; }
        public AdsService ads_service { get; set; }
    }

    public class Client
    {
        public ClientInfo client_info { get; set; }
        public List<OauthClient> oauth_client { get; set; }
        public List<ApiKey> api_key { get; set; }
        public Services services { get; set; }
    }

    public class GoogleServiceJson
    {
        public ProjectInfo project_info { get; set; }
        public List<Client> client { get; set; }
        public string configuration_version { get; set; }
    }

}
