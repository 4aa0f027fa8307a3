/*
 * Applies parsed hub broadcasts to shared state held by the IROCState service. Each method reads a
 * collection or response from that service, changes it in place and assigns it back.
 * UpdateAttribute feeds the history list and passes gateway-tagged broadcasts to UpdateMode. The
 * rule and user methods merge by id or username.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.State;
using Xamarin.Forms;
namespace ZenriDex.BroadCasts
{
    public class DALROFENBroadCasts :IROCBroadCasts
    {
        #region Fields
        private ILogger logger = DependencyService.Get<ILogManager>().GetLog("/Users/developer/Documents/Development/DALROFEN/zenridex/ZalsaTor/BroadCasts/DALROFENBroadCasts.cs");
        #endregion

        #region Methods
        /// <summary>
        /// Turns an attribute broadcast into a history entry when it matches the active filter, and
        /// does nothing while FilterTag is null. Each tag is handled in turn: a gateway tag updates
        /// hub mode, and every other tag may add an entry.
        /// </summary>
        public void UpdateAttribute(AttributeBroadCast broadcastresponse)
        {
            var responseLogin = DependencyService.Get<IROCState>().GetLoginResponse;
            var historyList = DependencyService.Get<IROCState>().HistoryPageFilterList;
            if (historyList is null)
            {
                historyList = new System.Collections.ObjectModel.ObservableCollection<HistoryPageModel>();
            }
            string filterTag = DependencyService.Get<IROCState>().FilterTag;
            if (filterTag != null)
            {
                // The first tag is the name compared with the filter. Later tags reuse it unless
                // an event tag rewrites it.
                string tagName = broadcastresponse.tags[0];
                foreach (string tag in broadcastresponse.tags)
                {
                    if (tag.Equals("gateway"))
                    {
                        UpdateMode(broadcastresponse);
                    }
                    else
                    {
                        // An event whose cluster is listed in the login response's report clusters
                        // is filed as report. For example, with tags [event], a listed cluster_id
                        // and FilterTag event, the broadcast adds no entry.
                        if (tag.Equals("event"))
                        {
                            var group = responseLogin.data.channelInfo.reportClusterIds.FirstOrDefault(x => x == broadcastresponse.cluster_id);
                            if(group != null)
                            {
                                tagName = "report";
                            }
                        }

                        if (filterTag.Equals(tagName) || filterTag.Equals("all"))
                        {
                            string deviceText;
                            try
                            {
                                // The text depends on the filter, not the tag. Under the all
                                // filter, every entry uses the default template, even for rule or
                                // alert broadcasts.
                                switch (filterTag)
                                {
                                    case "rule":
                                        deviceText = broadcastresponse.ruleName;
                                        break;
                                    case "alert":
                                        deviceText = broadcastresponse.alertMsg;
                                        break;
                                    default:
                                        deviceText = broadcastresponse.defaultText.Replace("{DEVICENAME}", broadcastresponse.deviceName);
                                        break;
                                }

                                var gagent_ts = Helper.Helper.GetLocalizedDateTimeWithDayResolved(broadcastresponse._gagent_ts);
                                var newHistoryItem = new HistoryPageModel { deviceText = deviceText, gagent_ts = gagent_ts };
                                // Both branches leave the new entry at index 0, so the list reads
                                // newest first.
                                if (historyList.Count > 0)
                                {
                                    historyList.Insert(0, newHistoryItem);
                                }
                                else
                                {
                                    historyList.Add(newHistoryItem);
                                }

                            }
                            catch (Exception ex)
                            {
                                // A failure while building an entry is logged and skipped, and the
                                // list is still stored back below.
                                logger.Error($"SetHistoryBR: {ex}", LogsToWrite.DataLogs);
                            }
                        }

                        // Runs for every non-gateway tag, whether or not it matched the filter.
                        DependencyService.Get<IROCState>().HistoryPageFilterList = historyList;
                    }
                }
            }
        }


        /// <summary>
        /// Copies any IDictionary into a string dictionary by calling ToString on each key and
        /// value. A non-dictionary argument fails the cast, and two keys whose strings match make
        /// Add throw.
        /// </summary>
        public Dictionary<string, string> ConvertToDict(object obj)
        {
            var dict = (IDictionary)obj;
            Dictionary<String, String> temp = new Dictionary<String, String>();

            foreach (var key in dict.Keys)
            {
                temp.Add(key.ToString(), dict[key].ToString());
            }

            return temp;
        }

        /// <summary>
        /// Merges a rules broadcast into the stored rules by id. Known rules take the broadcast's
        /// fields, unknown ones are inserted at the front, and rules missing from the broadcast are
        /// kept.
        /// </summary>
        public void UpdateRule(GetRulesResponse responseBR)
        {
            var rulesData = DependencyService.Get<IROCState>().RulesResponse;
            foreach (var broadcastRule in responseBR.data)
            {
                var rule = rulesData.data.FirstOrDefault(x => x.id == broadcastRule.id);
                if (rule != null)
                {
                    rule.actions = broadcastRule.actions;
                    rule.name = broadcastRule.name;
                    rule.linkId = broadcastRule.linkId;
                    rule.id = broadcastRule.id;
                    rule.state = broadcastRule.state;
                    rule.templateId = broadcastRule.templateId;
                    rule.type = broadcastRule.type;
                    rule.checks = broadcastRule.checks;

                    if (rule.enabled != broadcastRule.enabled)
                    {
                        rule.enabled = broadcastRule.enabled;
                    }
                }
                else
                {
                    // If new rules A and then B arrive in one broadcast, each goes to index 0, so
                    // the order becomes B, A, then the older rules.
                    rulesData.data.Insert(0, broadcastRule);
                }
            }

            DependencyService.Get<IROCState>().RulesResponse = rulesData;
        }

        /// <summary>
        /// Sets mode and status on the stored gateway with a matching gatewayId. An unknown gateway
        /// changes nothing, and a null list is left null.
        /// </summary>
        public void UpdateMode(AttributeBroadCast response)
        {
            var gatewayInfoList = DependencyService.Get<IROCState>().GatewayInfoResponseList;
            if (gatewayInfoList != null)
            {
                var gateway = gatewayInfoList.FirstOrDefault(x => x.gatewayId == response.gatewayId);
                if (gateway != null)
                {
                    gateway.data.mode = response.smart_mode;
                    gateway.status = response.status;
                }
                DependencyService.Get<IROCState>().GatewayInfoResponseList = gatewayInfoList;
            }
        }

        /// <summary>
        /// Replaces a user with the same username by removing it and appending the broadcast's
        /// user, so an updated user moves to the end.
        /// </summary>
        public void UpdateAddUser(UserAddResponse response)
        {
            var data = DependencyService.Get<IROCState>().GetUserListResponse;
            var user = data.data.FirstOrDefault(i => i.username == response.data.username);

            if (user != null)
            {
                data.data.Remove(user);
            }

            data.data.Add(response.data);
            DependencyService.Get<IROCState>().GetUserListResponse = data;
        }

        public void UpdateInvitedUser(UserInviteResponse response)
        {
            var data = DependencyService.Get<IROCState>().GetUserListResponse;
            // An invite is stored with level pending and only a username. UpdateAddUser for that
            // username would replace this entry.
            var inviteuser = new UserListData { level = "pending", username = response.data.username };
            data.data.Add(inviteuser);
            DependencyService.Get<IROCState>().GetUserListResponse = data;
        }

        public void UpdateRemoveUser(UserRemoveResponse response)
        {
            var data = DependencyService.Get<IROCState>().GetUserListResponse;
            // Removes only the first user with that username, and an unknown username leaves the
            // list unchanged.
            var user = data.data.FirstOrDefault(i => i.username == response.data.username);

            if (user != null)
            {
                data.data.Remove(user);
            }

            DependencyService.Get<IROCState>().GetUserListResponse = data;
        }
        #endregion
    }
}
