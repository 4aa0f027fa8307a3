/*
 * Routes each incoming broadcast string through a fixed list of filters built once in the
 * constructor, and logs a warning when no filter claims it. A match does not end the loop, so
 * every filter sees every message and several may act on the same one. A filter that throws is
 * logged and skipped, and the remaining filters still run.
 */
using System;
using System.Collections.Generic;
using ZenriDex.Data.Filters.Impl;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;

namespace ZenriDex.Data.Filters
{
    public class BroadcastMessageManager
    {
        private readonly ILogger logger;
        private readonly IList<IBroadcastMessageFilter> filters;

        public BroadcastMessageManager()
        {
            filters = new List<IBroadcastMessageFilter>();

            // Filters run in this order, and none stops the loop, so the order only sets the
            // sequence in which their side effects happen.
            filters.Add(new DevicePairingFilter());
            filters.Add(new HistoryAttributeReportFilter());
            filters.Add(new GatewayInfoChangedFilter());
            filters.Add(new RuleChangedFilter());
            filters.Add(new DeviceChangedFilter());
            filters.Add(new GatewayAttributeReportFilter());
            filters.Add(new UserInfoFilter());
            filters.Add(new GatewayActivatedFilter());
            filters.Add(new ZWaveRKFilter());
            filters.Add(new ZWaveDskFilter());
            logger = DependencyService.Get<ILogManager>().GetLog();
        }

        public void ProcessMessage(string message)
        {
            // Set by any filter that returns true; it stays false if every filter returns false or
            // throws.
            bool isHandled = false;
            foreach (var filter in filters)
            {
                try
                {
                    if (filter.InterceptMessage(message))
                    {
                        isHandled = true;
                    }
                }
                catch (Exception ex)
                {
                    // A filter that throws does not count as handling the message, so the same
                    // message may also be logged below as not handled.
                    logger.Warn("FILTER_PARSE_ERROR: " + ex.ToString(), LogsToWrite.BroadcastLogs);
                }
            }
            if (!isHandled)
            {
                logger.Warn("BROADCAST_NOT_HANDLED: " + message, LogsToWrite.BroadcastLogs);
            }
        }
    }
}
