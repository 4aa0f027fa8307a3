/*
 * Backend reply with a single string data payload and no further fields.
 */
using Newtonsoft.Json.Linq;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class CloudActionResponse : BackendResponse
    {
        public string data { get; set; }
    }
}
