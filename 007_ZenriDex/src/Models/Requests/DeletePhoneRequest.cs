/*
 * Request that deletes phones from a gateway. Each PhoneDeleteParam in @params names one device by
 * its deviceId, so several phones can go in one request.
 */
using ZenriDex.Data;
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class DeletePhoneRequest : BackendRequest
    {
        public string glientId { get; set; }
        public string channel { get; set; }
        public string gatewayId { get; set; }
        public IList<PhoneDeleteParam> @params { get; set; }
    }

    public class PhoneDeleteParam
    {
        public string deviceId { get; set; }
    }
}
