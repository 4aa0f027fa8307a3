/*
 * Builds a gateway action request whose parameter payload is an object holding two integer
 * offsets, one for sunrise and one for sunset.
 */
namespace ZenriDex.Models.Requests
{
    class SunriseSunsetRequest : GatewayActionRequest<SunriseSunsetParameters>
    {
        /// <summary>
        /// Packs both offsets into a new SunriseSunsetParameters and passes it to the base
        /// constructor, along with the module, function and gateway id.
        /// </summary>
        public SunriseSunsetRequest(string module, string function, int sun_rise_offset, int sun_set_offset, string gatewayid) : base(module, function, new SunriseSunsetParameters() { sun_rise_offset = sun_rise_offset, sun_set_offset = sun_set_offset }, gatewayid)
        {
        }
    }


    public class SunriseSunsetParameters
    {
        public int sun_rise_offset;
        public int sun_set_offset;
    }
}
