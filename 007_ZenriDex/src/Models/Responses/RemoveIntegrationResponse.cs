/*
 * Carries the status string returned after an integration is removed. It is set only by the
 * constructor.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class RemoveIntegrationResponse : BackendResponse
    {
        public RemoveIntegrationResponse(string status)
        {
            Status = status;
        }

        public string Status { get; }
    }
}
