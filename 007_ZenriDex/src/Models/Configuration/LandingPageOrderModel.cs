/*
 * Stores the landing page category order for one gateway, keyed by gatewayID.
 */
using static ZenriDex.Helper.Constants;

namespace ZenriDex.Models.Configuration
{
    public class LandingPageOrderModel
    {
        public PageConstants.LandingPageCategory[] LandingpageOrder;

        public string gatewayID;
    }
}
