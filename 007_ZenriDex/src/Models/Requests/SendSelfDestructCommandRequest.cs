/*
 * Request that carries a single sub string.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class SendSelfDestructCommandRequest : BackendRequest
    {
        public string sub { get; set; }
    }
}
