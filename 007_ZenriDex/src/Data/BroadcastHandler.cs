/*
 * Routes incoming broadcasts to filters by broadcast key. The constructor registers every filter.
 * HandleBroadcastAsync then runs each filter for the key in order, one after another, and logs a
 * message when no filter reports the broadcast as handled. Keys are matched without regard to
 * case.
 */
using ZenriDex.Data.Filters;
using ZenriDex.Data.Filters.Impl;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

using Logger = ZenriDex.Helper.Helper;

namespace ZenriDex.Data
{
    public class BroadcastHandler : IBroadcastHandler
    {
        #region Constructors

        public BroadcastHandler()
        {
            // One instance is registered under several keys, so it sees all of those broadcast
            // types.
            var deviceChangedFilter = new DeviceChangedFilter();

            // Registration order is execution order. For "attributeReport" that order is
            // DeviceChanged, HistoryAttributeReport, GatewayAttributeReport, CoulissePairing,
            // Rooms and then Scene.
            AddFilter("attributeReport", deviceChangedFilter);
            AddFilter("deleteDevice", deviceChangedFilter);
            AddFilter("deviceReport", deviceChangedFilter);
            AddFilter("newDeviceJoining", deviceChangedFilter);
            AddFilter("newDeviceJoining", new DevicePairingFilter());
            AddFilter("gatewayActivated", new GatewayActivatedFilter());
            AddFilter("gatewayDeactivated", new GatewayDeActivatedFilter());
            AddFilter("gatewayInfo", new GatewayInfoChangedFilter());
            AddFilter("attributeReport", new HistoryAttributeReportFilter());
            AddFilter("retireReports", new RetireReportFilter());
            AddFilter("attributeReport", new GatewayAttributeReportFilter());

            var ruleChangedFilter = new RuleChangedFilter();
            AddFilter("rules", ruleChangedFilter);
            AddFilter("rules_deleted", ruleChangedFilter);

            var userInfoFilter = new UserInfoFilter();
            AddFilter("userAdd", userInfoFilter);
            AddFilter("userInvite", userInfoFilter);
            AddFilter("userRemove", userInfoFilter);

            AddFilter("zwaveRequestDsk", new ZWaveRequestDskFilter());
            AddFilter("zwaveReportedDsk", new ZWaveReportedDskFilter());
            AddFilter("attributeReport", new CoulissePairingFilter());

            var zwaveRK = new ZWaveRKFilter();
            AddFilter("zwaveRK", zwaveRK);
            AddFilter("zwaveRepdK", zwaveRK);

            var roomFilters = new RoomsFilters();

            AddFilter("attributeReport", roomFilters);
            AddFilter("attributeReport", new SceneFilter());
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Awaits each filter in turn. An exception from one filter is logged and the loop
        /// continues. An unknown key, or every filter returning false, ends in the "not Handled"
        /// log.
        /// </summary>
        public async Task HandleBroadcastAsync(string key, IBroadcast broadcast)
        {
            bool handled = false;
            if (Filters.ContainsKey(key))
            {
                foreach (var filter in Filters[key])
                {
                    try
                    {
                        // The compound |= always evaluates its right side, so later filters still
                        // run after an earlier one has handled the broadcast.
                        handled |= await filter.HandleBroadcastAsync(broadcast);
                    }
                    catch (Exception ex)
                    {
                        // Log This erorr only and procede the next filter if possible
                        Logger.Log($"HandleBroadcastAsync - {ex}");
                    }
                }
            }


            if (!handled)
            {
                Logger.Log($"HandleBroadcastAsync - Broadcast not Handled");
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Creates the key's list on first use and then appends, so one key can hold several
        /// filters.
        /// </summary>
        protected void AddFilter(string key, IBroadcastFilter filter)
        {
            if (!(Filters.ContainsKey(key)))
                Filters.Add(key, new List<IBroadcastFilter>());

            Filters[key].Add(filter);
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Case-insensitive ordinal comparison means "AttributeReport" finds the "attributeReport"
        /// filters. The lists inside are ordinary List instances.
        /// </summary>
        private IDictionary<string, ICollection<IBroadcastFilter>> Filters { get; } = new ConcurrentDictionary<string, ICollection<IBroadcastFilter>>(StringComparer.OrdinalIgnoreCase);

        #endregion
    }
}
