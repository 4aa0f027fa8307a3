/*
 * Handles broadcasts whose info node is attributeReport by deserializing them to Doc and passing
 * them to the history service. It does this only when the report's gatewayId equals that of the
 * selected gateway, and returns false otherwise. The async entry point serializes a broadcast
 * object to JSON and reuses the synchronous check.
 */
using System;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.History;
using ZenriDex.Manager;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.Data.Filters.Impl
{
    public class HistoryAttributeReportFilter : IBroadcastMessageFilter, IBroadcastFilter
    {
        private readonly IGatewayService gatewayservice;
        private readonly IServiceFormatter serviceFormatter;
        private readonly IHistoryService historyService;

        public HistoryAttributeReportFilter()
        {
            gatewayservice = DependencyService.Get<IGatewayService>();
            serviceFormatter = DependencyService.Get<IServiceFormatter>();
            historyService = DependencyService.Get<IHistoryService>();
        }

        /// <summary>
        /// The broadcast is turned back into JSON so the string-based check below can read its info
        /// node; the returned task is already complete.
        /// </summary>
        public System.Threading.Tasks.Task<bool> HandleBroadcastAsync(IBroadcast broadcast) => System.Threading.Tasks.Task.FromResult(InterceptMessage(Newtonsoft.Json.JsonConvert.SerializeObject(broadcast)));

        public bool InterceptMessage(string message)
        {
            bool isHandled = false;
            var info = serviceFormatter.ReadNodeValue(message, "info");
            if (String.Equals("attributeReport", info))
            {
                var attributeReport = serviceFormatter.Deserialize<Doc>(message);
                var selectedGateway = gatewayservice.GetSelectedGateway();
                // A null selected gateway is checked first, so the comparison never reads
                // gatewayId from null; a report for another gateway is ignored.
                if (selectedGateway != null && String.Equals(attributeReport.gatewayId, selectedGateway.gatewayId))
                {
                    historyService.AttributeBroadCast(attributeReport);
                    isHandled = true;
                }
            }
            return isHandled;
        }
    }
}
