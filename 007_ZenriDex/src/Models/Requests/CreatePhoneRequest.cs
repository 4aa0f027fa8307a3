/*
 * Holds a phone creation request with a channel and a gateway id. Its typed list of PhoneParam
 * entries hides the inherited @params member. Each entry has an id, a name, an integer mode and an
 * enabled flag.
 */
using System.Collections.Generic;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class CreatePhoneRequest : BackendRequest
    {
        public string channel;
        public string gatewayId;
        public new IList<PhoneParam> @params { get; set; }
    }

    public class PhoneParam
    {
        public string id { get; set; }
        public string name { get; set; }
        public int mode { get; set; }
        public bool enabled { get; set; }
    }
}
