/*
 * Builds a cloud action with a module and function chosen by the caller. Its only parameter is the
 * gatewayId.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class SendEmailNotificationStateChangesRequest : CloudActionRequest
    {
        public SendEmailNotificationStateChangesRequest(string gatewayId, string module, string function) : base(module, function, new Dictionary<string, string>()
        {
            {"gatewayId" , gatewayId }
        })
        {
        }
    }
}
