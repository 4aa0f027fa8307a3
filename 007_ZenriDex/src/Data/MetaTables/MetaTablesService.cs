/*
 * Talks to the hub backend over the app's websocket for reports, gateway info, settings changes
 * and the metadata tables, and turns the results into shared app state and view models. Each
 * request goes through SendService, which applies the configured timeout and rewraps failures.
 * Most calls write their result into the IROCState service or the App state rather than only
 * returning it, and the rest of the app reads it from there. The Dalrofen and GRule tables are
 * cached in local storage under a version number from the login response, so
 * GetMetadataTablesIfRequired must run after login before the lookup helpers near the end are
 * used.
 */
using ZenriDex.Data.Common;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.State;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(ZenriDex.Data.MetaTables.MetaTablesService))]
namespace ZenriDex.Data.MetaTables
{
    /// <summary>
    /// Registered with the Xamarin.Forms DependencyService by the assembly attribute above, so
    /// callers get it through DependencyService.Get and not by constructing it.
    /// </summary>
    public class MetaTablesService : BaseService, IMetaTablesService
    {
        /// <summary>
        /// Both dependencies are resolved once in the constructor, so the logger and the storage
        /// services must be registered before this service is first requested.
        /// </summary>
        ILogger logger;
        ISimpleStorage localStorage;

        private string error;
        public string Error
        {
            get
            {
                return error;
            }
        }

        public MetaTablesService()
        {
            logger = DependencyService.Get<ILogManager>().GetLog();
            localStorage = DependencyService.Get<ISimpleStorage>();
        }
        public event EventHandler OnError;

        /// <summary>
        /// Sends one typed message and awaits its typed reply. The timeout comes from the
        /// "websocket_duration" app setting. Int32.Parse runs outside the try, so a missing or
        /// non-numeric setting throws before anything is sent.
        /// </summary>
        async Task<U> SendService<T, U>(T request)
            where T : WebSocketMessage
            where U : WebSocketResponse
        {
            var operation = new WebSocketOperation(request,Int32.Parse(PCLAppConfig.ConfigurationManager.AppSettings["websocket_duration"]));
            try

            {
                return await App.WebsocketManager.SendMessageAsync<U>(operation);
            }


            catch (WebSocketException e)
            {
                // A WebSocketException is logged and rethrown as MetaTablesException, keeping its
                // message, inner exception and Error value. Any other exception type passes
                // through unchanged.
                logger.Error("Exception in " + ToString() + ": " + e.Message, LogsToWrite.DataLogs, "SendService");
                throw new MetaTablesException(e.Message, e, e.Error);
            }
            catch (TimeoutException e)
            {
                // Timeouts are rethrown as a fresh TimeoutException with the message "Timeout" and
                // the original as its inner exception, so callers see a fixed message.
                logger.Error("Timeout Exception in " + ToString() + ": " + e.Message, LogsToWrite.DataLogs, "SendService");
                throw new TimeoutException("Timeout", e);
            }
        }

        #region public service calls

        /// <summary>
        /// Fetches one page of attribute reports for the current gateway and stores it in
        /// IROCState.GetAttributeResponse instead of returning it. The start and rows strings page
        /// through the results. Every branch asks for the last day (gagentTSMin "NOW-1DAY" to "*"),
        /// newest first. The tag only changes the filter. An unknown tag sends nothing and leaves
        /// the stored response as it was.
        /// </summary>
        public async Task GetAttributeReports(string start,string rows,string tag)
        {
            ZenriDex.Models.Responses.Gateway SelectedGateway = DependencyService.Get<IROCState>().CurrentGateway;
            var loginresponse = DependencyService.Get<IROCState>().GetLoginResponse;
            switch (tag)
            {
                // "all" asks for the event, rule and alert tags in one request.
                case "all":
                    var request = new AttributeReportsRequest()
                    {
                        action = "getAttributeReports",
                        gatewayId = SelectedGateway.id,
                        sort = "_gagent_ts desc",
                        start = start,
                        rows = rows,
                        filter = new Filter()
                        {
                            gatewayId = new List<string>() { SelectedGateway.id },
                            gagentTSMax = "*",
                            gagentTSMin = "NOW-1DAY",
                            tags = new List<string>() { "event", "rule", "alert" }
                        }
                    };
                    logger.Info("GetAttribute:All: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "GetAttributeReports");
                    var attributeresponseAll = await SendService<AttributeReportsRequest, AttributeReportsResponse>(request);
                    DependencyService.Get<IROCState>().GetAttributeResponse = attributeresponseAll;
                    break;
                case "alert":
                    var alertrequest = new AttributeReportsRequest()
                    {
                        action = "getAttributeReports",
                        gatewayId = SelectedGateway.id,
                        sort = "_gagent_ts desc",
                        start = start,
                        rows = rows,
                        filter = new Filter()
                        {
                            gatewayId = new List<string>() { SelectedGateway.id },
                            gagentTSMax = "*",
                            gagentTSMin = "NOW-1DAY",
                            tags = new List<string>() { "alert" }
                        }
                    };
                    logger.Info("GetAttribute:Alert: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "GetAttributeReports");
                    var attributealertresponse = await SendService<AttributeReportsRequest, AttributeReportsResponse>(alertrequest);
                    DependencyService.Get<IROCState>().GetAttributeResponse = attributealertresponse;
                    break;
                case "rule":
                    var rulerequest = new AttributeReportsRequest()
                    {
                        action = "getAttributeReports",
                        gatewayId = SelectedGateway.id,
                        sort = "_gagent_ts desc",
                        start = start,
                        rows = rows,
                        filter = new Filter()
                        {
                            gatewayId = new List<string>() { SelectedGateway.id },
                            gagentTSMax = "*",
                            gagentTSMin = "NOW-1DAY",
                            tags = new List<string>() { "rule" }
                        }
                    };
                    logger.Info("GetAttribute:Rule: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "GetAttributeReports");
                    var attributeruleresponse = await SendService<AttributeReportsRequest, AttributeReportsResponse>(rulerequest);
                    DependencyService.Get<IROCState>().GetAttributeResponse = attributeruleresponse;
                    break;
                // "report" and "event" both ask for the event tag and restrict it to the login
                // response's reportClusterIds. They differ in request type and in the filter field
                // that carries the ids: cluster_id here, cluster_id_report in the next case. Both
                // need a login response with channelInfo.
                case "report":
                    var reportrequest = new AttributeReportFilter()
                    {
                        action = "getAttributeReports",
                        gatewayId = SelectedGateway.id,
                        sort = "_gagent_ts desc",
                        start = start,
                        rows = rows,
                        filter = new FilterReport()
                        {
                            gatewayId = new List<string>() { SelectedGateway.id },
                            gagentTSMax = "*",
                            gagentTSMin = "NOW-1DAY",
                            tags = new List<string>() { "event" },
                            cluster_id = loginresponse.data.channelInfo.reportClusterIds
                        }
                    };
                    logger.Info("GetAttribute:Report: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "GetAttributeReports");
                    var attributereportresponse = await SendService<AttributeReportFilter, AttributeReportsResponse>(reportrequest);
                    DependencyService.Get<IROCState>().GetAttributeResponse = attributereportresponse;
                    break;
                case "event":
                    var eventrequest = new AtttributeReportEventFilter()
                    {
                        action = "getAttributeReports",
                        gatewayId = SelectedGateway.id,
                        sort = "_gagent_ts desc",
                        start = start,
                        rows = rows,
                        filter = new FilterEvent()
                        {
                            gatewayId = new List<string>() { SelectedGateway.id },
                            gagentTSMax = "*",
                            gagentTSMin = "NOW-1DAY",
                            tags = new List<string>() { "event" },
                            cluster_id_report = loginresponse.data.channelInfo.reportClusterIds
                        }
                    };
                    logger.Info("GetAttribute:Event: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "GetAttributeReports");
                    var attributeeventresponse = await SendService<AtttributeReportEventFilter, AttributeReportsResponse>(eventrequest);
                    DependencyService.Get<IROCState>().GetAttributeResponse = attributeeventresponse;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Requests gateway info for each gateway in the login response, one at a time. A failed
        /// gateway is logged and skipped, so the list can be shorter than the gateway list, or
        /// empty. The state list is replaced rather than merged.
        /// </summary>
        public async Task GetGatewayInfoResponse(LoginResponse loginResponse)
        {
            ObservableCollection<GatewayInfoResponse> gatewayinfolist = new ObservableCollection<GatewayInfoResponse>();
            foreach (var hub in loginResponse.data.gateways)
            {
                try
                {
                    var getgatewayinforequest = new GatewayInfoRequest()
                    {
                        action = "gatewayInfo",
                        gatewayId = hub.id
                    };
                    logger.Info("GatewayInfo: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "GetGatewayInfoResponse");
                    var gatewayinfo = await SendService<GatewayInfoRequest, GatewayInfoResponse>(getgatewayinforequest);
                    gatewayinfolist.Add(gatewayinfo);
                }
                catch (Exception e)
                {
                    logger.Error("Exception in gateway info " + ToString() + ": " + e.Message, LogsToWrite.DataLogs, "GetGatewayInfoResponse");
                }

            }
            DependencyService.Get<IROCState>().GatewayInfoResponseList = gatewayinfolist;
        }

        /// <summary>
        /// Besides returning the device reports, this caches them in IROCState.DeviceReport for
        /// other screens.
        /// </summary>
        public async Task<DeviceReportsResponse> GetDeviceReports(DeviceReportsRequest getDeviceRequest)
        {
            logger.Info("GetDeviceReports: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "GetDeviceReports");
            var response = await SendService<DeviceReportsRequest, DeviceReportsResponse>(getDeviceRequest);
            DependencyService.Get<IROCState>().DeviceReport = response;
            return response;
        }

        /// <summary>
        /// Persists the fetched table under storageKey before returning it. If the send throws,
        /// nothing is stored and the exception reaches the caller.
        /// </summary>
        public async Task<GetTableResponse> GetDalrofenMetaTable(GetTableRequest getTableRequest, string storageKey)
        {
            logger.Info("GetTable: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "GetDalrofenMetaTable");
            var response = await SendService<GetTableRequest, GetTableResponse>(getTableRequest);
            localStorage.Put(storageKey, response);
            return response;
        }

        /// <summary>
        /// Same as GetDalrofenMetaTable but for the GRules table type. The cached copy under
        /// storageKey is what GetMetadataTablesIfRequired reloads when the version is unchanged.
        /// </summary>
        public async Task<GRulesMetaTableResponse> GetGRulesTable(GetTableRequest getTableRequest, string storageKey)
        {
            logger.Info("GetTable: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "GetGRulesTable");
            var response = await SendService<GetTableRequest, GRulesMetaTableResponse>(getTableRequest);
            localStorage.Put(storageKey, response);
            return response;
        }

        /// <summary>
        /// Settings commands like this one and the four that follow only log and forward the
        /// request. They neither cache the reply nor catch errors.
        /// </summary>
        public async Task<ChangeModeResponse> ChangeMode(ChangeModeRequest request)
        {
            logger.Info("GetModeChange: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "ChangeMode");
            return await SendService<ChangeModeRequest, ChangeModeResponse>(request);
        }

        public async Task<ChangeTempUnitResponse> ChangeTempUnit(ChangeTempUnitRequest request)
        {
            logger.Info("GetTempUnitChange: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "ChangeTempUnit");
            return await SendService<ChangeTempUnitRequest, ChangeTempUnitResponse>(request);
        }

        public async Task<ChangeTimeZoneResponse> ChangeTimeZone(ChangeTimeZoneRequest request)
        {
            logger.Info("GetTimeZone: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "ChangeTimeZone");
            return await SendService<ChangeTimeZoneRequest, ChangeTimeZoneResponse>(request);
        }

        public async Task<UpdateGatewayInfoResponse> UpdateGateway(UpdateGatewayRequest request)
        {
            logger.Info("UpdateGateway: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "UpdateGateway");
            return await SendService<UpdateGatewayRequest, UpdateGatewayInfoResponse>(request);
        }

        public async Task<DisInviteResponse> DisInviteUser(DisInviteUserRequest request)
        {
            logger.Info("DisInviteUser: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "DisInviteUser");
            return await SendService<DisInviteUserRequest, DisInviteResponse>(request);
        }

        /// <summary>
        /// The rules reply is also cached in IROCState.RulesResponse.
        /// </summary>
        public async Task<GetRulesResponse> GetRules(GetRulesRequest getRulesRequest)
        {
            logger.Info("GetRules: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "GetRules");
            var response = await SendService<GetRulesRequest, GetRulesResponse>(getRulesRequest);
            DependencyService.Get<IROCState>().RulesResponse = response;
            return response;
        }

        /// <summary>
        /// The user list is also cached in IROCState.GetUserListResponse.
        /// </summary>
        public async Task<GetUserListResponse> GetUserList(GetUserListRequest getUserListRequest)
        {
            logger.Info("GetUserList: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "GetUserList");
            var response = await SendService<GetUserListRequest, GetUserListResponse>(getUserListRequest);
            DependencyService.Get<IROCState>().GetUserListResponse = response;
            return response;
        }

        public async Task<SendActionCommandResponse> SendActionCommand(SendActionCommandRequest sendActionCmdReq)
        {
            logger.Info("SendActionCommand: " + Helper.Helper.currentEnvironmentUrl(), LogsToWrite.DataLogs, "SendActionCommand");
            return await SendService<SendActionCommandRequest, SendActionCommandResponse>(sendActionCmdReq);
        }
        #endregion

        #region helper methods
        /// <summary>
        /// Turns report docs into history rows and appends them to the existing
        /// HistoryPageFilterList, so successive pages add up. The list is only created when none
        /// exists. Each doc is handled in its own try, so one bad doc is logged and skipped while
        /// the rest are still added.
        /// </summary>
        public void SetHistoryList(AttributeReportsResponse attributeresponse, string filterTag)
        {
            ObservableCollection<HistoryPageModel> historylist = DependencyService.Get<IROCState>().HistoryPageFilterList;
            if (historylist == null)
            {
                historylist = new ObservableCollection<HistoryPageModel>();
            }
            var loginresponse = DependencyService.Get<IROCState>().GetLoginResponse;
            foreach (var doc in attributeresponse.data.response.docs)
            {
                try
                {
                    var deviceName = "name unknown";
                    // The row text depends on the tag: the rule name for "rule", the alert message
                    // for "alert", and otherwise defaultText with "{DEVICENAME}" replaced by the
                    // doc's device name. A null defaultText throws and the doc is skipped.
                    switch (filterTag)
                    {
                        case "rule":
                            deviceName = doc.ruleName;
                            break;
                        case "alert":
                            deviceName = doc.alertMsg;
                            break;
                        default:
                            deviceName = doc.defaultText.Replace("{DEVICENAME}",doc.deviceName);
                            break;

                    }
                    DateTime reportTime;
                    // The trailing Z is matched as a literal, so no zone is read from the text.
                    // AssumeUniversal then treats the value as UTC, and the result comes back in
                    // local time. If parsing fails, reportTime stays DateTime.MinValue and the row
                    // still shows that default time.
                    DateTime.TryParseExact(doc._gagent_ts,
                                 "yyyy-MM-dd\\THH:mm:ss.fff\\Z",
                                 CultureInfo.InvariantCulture,
                                 DateTimeStyles.AssumeUniversal,
                                 out reportTime);

                    // Example: a local time of 14:05:09 gives "02:05:09 PM". Combined with the
                    // date label below, this becomes "<localized today>, 02:05:09 PM" for a report
                    // from today.
                    String timetext = reportTime.ToString("hh:mm:ss tt", CultureInfo.InvariantCulture);
                    DateTime dateonly = reportTime.Date;
                    string dateString = dateonly.ToString("dd-MM-yyyy");

                    DateTime dateonlynow = DateTime.Now.Date;

                    // Only today and yesterday get localized words. Older reports keep the numeric
                    // dd-MM-yyyy date. The comparison uses the device's current local date.
                    if (dateonly.Equals(dateonlynow))
                    {
                        dateString = Helper.Helper.GetLocalizedString("today");
                    }
                    else if (dateonly.Equals(dateonlynow.AddDays(-1)))
                    {
                        dateString = Helper.Helper.GetLocalizedString("yesterday");
                    }

                    string finaltimetext = dateString + ", " + timetext;

                    var history = new HistoryPageModel
                    {
                        deviceText = deviceName,
                        gagent_ts = finaltimetext
                    };

                    historylist.Add(history);
                }
                catch(Exception ex)
                {
                    logger.Error("SetHistoryList: " + ex, LogsToWrite.DataLogs, "SetHistoryList");
                }
            }
            DependencyService.Get<IROCState>().HistoryPageFilterList = historylist;
        }

        /// <summary>
        /// Loads the Dalrofen and GRule tables. It downloads them when no version is stored or the
        /// server version is newer. Otherwise it restores both from local storage into App state.
        /// The advanced rules table is fetched on every call regardless.
        /// </summary>
        public async Task GetMetadataTablesIfRequired(LoginResponse loginResponse)
        {
            if (KeyPresentInProperties("DalrofenIdDicVer"))
            {
                // CompareValues is true only when the stored version is lower. For example, stored
                // 3 and server 4 triggers a download, while stored 4 and server 4 loads the cache.
                if (CompareValues(Convert.ToInt32(localStorage.Get("DalrofenIdDicVer")), loginResponse.data.tableVersions.rocid_dict))
                {
                    // The non-short-circuit & makes both downloads run even if the first fails.
                    // The new version is saved only when both succeed, so a partial failure forces
                    // a retry on the next login.
                    if (await CallGetDalrofenMetaTable("rocid_dict", "DALROFENMetaTableResponse") & await CallGetGRuleTable("grules", "GRulesMetaTableResponse"))
                        localStorage.Put("DalrofenIdDicVer", loginResponse.data.tableVersions.rocid_dict);
                }
                else
                {
                    ((App)Xamarin.Forms.Application.Current).State.DalrofenMetaTable = localStorage.Get<GetTableResponse>("DALROFENMetaTableResponse");
                    ((App)Xamarin.Forms.Application.Current).State.GRuleMetaTable = localStorage.Get<GRulesMetaTableResponse>("GRulesMetaTableResponse");
                }
            }
            else
            {
                // On first run there is no stored version, so both tables are downloaded. The
                // version is recorded only if both succeed.
                if (await CallGetDalrofenMetaTable("rocid_dict", "DALROFENMetaTableResponse") & await CallGetGRuleTable("grules", "GRulesMetaTableResponse"))
                    localStorage.Put("DalrofenIdDicVer", loginResponse.data.tableVersions.rocid_dict);
            }
            await CallGetAdvancedRulesTable("gadvancedrules");
        }

        /// <summary>
        /// The advanced rules table (rule and scene wizard building blocks), read on every login.
        /// </summary>
        static GAdvancedRulesMetaTableResponse advancedRules;

        /// <summary>
        /// Calls the websocket manager's SendAsync directly rather than SendService. On failure the
        /// error is logged and advancedRules keeps whatever it held before, possibly null.
        /// </summary>
        public async Task CallGetAdvancedRulesTable(string tableName)
        {
            try
            {
                advancedRules = await App.WebsocketManager.SendAsync<GetTableRequest, GAdvancedRulesMetaTableResponse>(new GetTableRequest { action = "getTable", tableName = tableName });
            }
            catch (Exception e)
            {
                logger.Error("Exception: " + e.ToString(), LogsToWrite.DataLogs, "CallGetAdvancedRulesTable");
            }
        }

        /// <summary>
        /// Yields a datum's actions followed by its checks. A missing data, actions or checks
        /// counts as empty, so this never returns null for a non-null datum.
        /// </summary>
        static IEnumerable<GAdvancedRuleItem> Items(GAdvancedRulesDatum datum) => (datum.data?.actions ?? new List<GAdvancedRuleItem>()).Concat(datum.data?.checks ?? new List<GAdvancedRuleItem>());

        /// <summary>
        /// A datum is kept when any of its actions or checks has any param whose
        /// ruleJson.advancedParamCategory equals the category. Before the table has loaded, this
        /// returns an empty list, not null.
        /// </summary>
        public IList<GAdvancedRulesDatum> GetAdvancedRulesByCategory(string category)
            => advancedRules?.data?.Where(d => Items(d).Any(i => i.@params?.Any(p => p.ruleJson?.advancedParamCategory == category) ?? false)).ToList() ?? new List<GAdvancedRulesDatum>();

        /// <summary>
        /// Searches all items of the datums that match the category and returns the first item with
        /// the id, or null. The matched item's own params need not carry the category, since
        /// matching is per datum.
        /// </summary>
        public GAdvancedRuleItem GetAdvancedRuleItem(string category, string id)
            => GetAdvancedRulesByCategory(category).SelectMany(Items).FirstOrDefault(i => i.id == id);

        bool KeyPresentInProperties(string key)
        {
            if (localStorage.HasKey(key))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when the server's version is strictly greater than the stored one.
        /// </summary>
        bool CompareValues(int storedVal, int receivedVal)
        {
            if (storedVal < receivedVal)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Wraps GetDalrofenMetaTable for GetMetadataTablesIfRequired. On success it also sets App
        /// state and returns true. Any exception is logged and turned into false, leaving App state
        /// unchanged.
        /// </summary>
        public async Task<bool> CallGetDalrofenMetaTable(string tableName, string storageKey)
        {
            var metaTableRequest = new GetTableRequest()
            {
                action = "getTable",
                tableName = tableName
            };
            try
            {
                var response = await GetDalrofenMetaTable(metaTableRequest, storageKey);
                ((App)Xamarin.Forms.Application.Current).State.DalrofenMetaTable = response;
                return true;
            }
            catch (Exception e)
            {
                logger.Error("Exception: " + e.ToString(), LogsToWrite.DataLogs, "CallGetDalrofenMetaTable");
                return false;
            }
        }

        /// <summary>
        /// Same pattern as CallGetDalrofenMetaTable for the GRule table. The boolean feeds the
        /// version-save check.
        /// </summary>
        public async Task<bool> CallGetGRuleTable(string tableName, string storageKey)
        {
            var metaTableRequest = new GetTableRequest()
            {
                action = "getTable",
                tableName = tableName
            };
            try
            {
                var response = await GetGRulesTable(metaTableRequest, storageKey);
                ((App)Xamarin.Forms.Application.Current).State.GRuleMetaTable = response;
                return true;
            }
            catch (Exception e)
            {
                logger.Error("Exception: " + e.ToString(), LogsToWrite.DataLogs, "CallGetGRuleTable");
                return false;
            }
        }

        /// <summary>
        /// Builds the hub picker groups from the login gateways and stores them in
        /// IROCState.GroupOfHub. Groups are keyed by the localized hub level and keep first-seen
        /// order. CurrentGateway must already be set, because its id is read for every hub.
        /// </summary>
        public void SetHubGroup(LoginResponse loginResponse)
        {
            var gateways = loginResponse.data.gateways;
            var groups = new ObservableCollection<HubViewModel>();
            var selectedgateway = DependencyService.Get<IROCState>().CurrentGateway;

            foreach (var hub in gateways)
            {
                var categoryName = Helper.Helper.GetLocalizedString(hub.level);

                hub.checkedimage = Helper.Helper.GetSvgImageSource("checkbox_checked.svg");

                // Only the hub matching the current gateway is marked visible. Every other hub is
                // reset to false.
                if (selectedgateway.id.Equals(hub.id))
                {
                    hub.visibility = true;
                }
                else
                {
                    hub.visibility = false;
                }

                // Hubs whose status is exactly "reachable" or "ready" get the select icon. Any
                // other status, including different casing, gets the edit icon.
                if (hub.status.Equals("reachable") || hub.status.Equals("ready"))
                {
                    hub.statusimage = Helper.Helper.GetSvgImageSource("settings_select_hub.svg");
                }
                else
                {
                    hub.statusimage = Helper.Helper.GetSvgImageSource("settings_edit_hub.svg");
                }

                var group = groups.FirstOrDefault(i => i.HubCategory == categoryName);
                if (group == null)
                {
                    group = new HubViewModel { HubCategory = categoryName };
                    groups.Add(group);
                }
                group.Add(hub);
            }
            DependencyService.Get<IROCState>().GroupOfHub = groups;
        }

        public void SetUserGroup(GetUserListResponse getUserListResponse)
        {
            var result = getUserListResponse.data;
        }

        /// <summary>
        /// Returns the data of the first Dalrofen table entry whose rocid matches, or null. The
        /// table must be loaded in App state first, or the lookup throws.
        /// </summary>
        public GetTableData GetDalrofenMetaTableEntry(string dalrofenId)
        {
            var datum = ((App)Xamarin.Forms.Application.Current).State.DalrofenMetaTable.data.FirstOrDefault(x => x.data.rocid == dalrofenId);
            if (datum != null)
            {
                return datum.data;
            }
            return null;
        }

        public GetTableResponse GetTableResponse()
        {
            return ((App)Xamarin.Forms.Application.Current).State.DalrofenMetaTable;
        }

        /// <summary>
        /// Matches on the datum's own id, not on a field inside its data. The result is the same as
        /// GetGRuleDataFromTemplateID.
        /// </summary>
        public GRuleData GetGRuleData(string templateId)
        {
            var datum = ((App)Xamarin.Forms.Application.Current).State.GRuleMetaTable.data.FirstOrDefault(i => i.id == templateId);
            if (datum != null)
            {   
                return datum.data;
            }
            return null;
        }

        public GRuleData GetGRuleDataFromTemplateID(string templateID)
        {
            var datum = ((App)Xamarin.Forms.Application.Current).State.GRuleMetaTable.data.FirstOrDefault(i => i.id == templateID);
            return datum?.data;
        }

        public GRulesMetaTableResponse GetGRulesData()
        {
            return ((App)Xamarin.Forms.Application.Current).State.GRuleMetaTable;
        }

        /// <summary>
        /// Returns a new response with the stored table's header fields and only the templates in
        /// the given category. The stored table's list is not changed, but the filtered list holds
        /// the same datum objects.
        /// </summary>
        public GRulesMetaTableResponse GetGRulesData(string categoryId)
        {
            GRulesMetaTableResponse response = ((App)Xamarin.Forms.Application.Current).State.GRuleMetaTable;
            response = new GRulesMetaTableResponse();
            response.info = ((App)Xamarin.Forms.Application.Current).State.GRuleMetaTable.info;
            response.responseId = ((App)Xamarin.Forms.Application.Current).State.GRuleMetaTable.responseId;
            response.status = ((App)Xamarin.Forms.Application.Current).State.GRuleMetaTable.status;
            response.tableName = ((App)Xamarin.Forms.Application.Current).State.GRuleMetaTable.tableName;
            response.data = new List<GRuleDatum>();
            addFilteredRuleTemplates(((App)Xamarin.Forms.Application.Current).State.GRuleMetaTable.data, response.data, categoryId);
            return response;
        }

        /// <summary>
        /// Appends in original order the datums whose category equals categoryId with an exact,
        /// case-sensitive comparison.
        /// </summary>
        private void addFilteredRuleTemplates(List<GRuleDatum> originalList, List<GRuleDatum> filteredList, string categoryId)
        {
            foreach(var datum in originalList)
            {
                if(string.Equals(datum.data.category,categoryId))
                {
                    filteredList.Add(datum);
                }
            }
        }

        public GetTableResponse GetDalrofenMetaTable()
        {
            return ((App)Xamarin.Forms.Application.Current).State.DalrofenMetaTable;
        }

        /// <summary>
        /// False when the table is missing or empty, when no entry has the rocid, or when its
        /// plugin is not exactly "hue", case-sensitive.
        /// </summary>
        public bool IsPluginHue(string dalrofenId)
        {
            var pluginIsHue = false;
            var response = ((App)Xamarin.Forms.Application.Current).State.DalrofenMetaTable;
            if (response != null && response.data != null && response.data.Count > 0)
            {
                var datum = response.data.FirstOrDefault(x => x.data.rocid == dalrofenId);
                if (datum != null)
                {
                    if (!string.IsNullOrEmpty(datum.data.plugin) && string.Equals(datum.data.plugin, "hue"))
                    {
                        pluginIsHue = true;
                    }
                }
            }
            return pluginIsHue;
        }
        #endregion
    }
}
