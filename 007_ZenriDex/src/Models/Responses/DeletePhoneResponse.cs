/*
 * Backend reply whose data is a list of PhoneDeleteParam entries, with function, module, and
 * gateway and glient ids; it also implements IBroadcast.
 */
using System.Collections.Generic;
using ZenriDex.Data;
using ZenriDex.Models.Requests;

namespace ZenriDex.Models.Responses
{
    public class DeletePhoneResponse : BackendResponse, IBroadcast
    {
        public IList<PhoneDeleteParam> data { get; set; }
        public string function { get; set; }
        public string gatewayId { get; set; }
        public string glientId { get; set; }
        public string module { get; set; }
    }
}
