/*
 * The JSON body posted by ChangePhoneStatus. The constructor maps gatewayId onto gwId and keeps
 * id, loc and the ts timestamp.
 */
namespace ZenriDex.Data.Phone
{
    public class PhoneStatusRequest
    {
        public PhoneStatusRequest(string gatewayId, string id, string loc, string ts)
        {
            this.id = id;
            this.loc = loc;
            this.ts = ts;
            gwId = gatewayId;
        }
        public string id { get; set; }
        public string loc { get; set; }
        public string ts { get; set; }

        public string gwId { get; set; }
    }
}
