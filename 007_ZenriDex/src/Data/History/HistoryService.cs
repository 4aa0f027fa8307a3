/*
 * Reads the selected gateway's history (getAttributeReports) through App.WebsocketManager, filtered
 * by tag: "all" (event, rule and alert), "alert", "rule", "report" (events of the channel's report
 * clusters) or "event" (the other events). The last list read per tag is kept for the pages;
 * attribute broadcasts and retired alerts update it and are passed on with MessagingCenter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZenriDex.Helper;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;

[assembly: Dependency(typeof(ZenriDex.Data.History.HistoryService))]
namespace ZenriDex.Data.History
{
    /// <summary>
    /// The kept lists sit in a static dictionary, so every instance of this service shares them,
    /// and every access to the dictionary itself goes under lock(lists).
    /// </summary>
    public class HistoryService : IHistoryService
    {
        /// <summary>
        /// Kept as a string and turned into a number with int.Parse where the default page size is
        /// needed.
        /// </summary>
        const string DefaultRows = "50";
        /// <summary>
        /// Lower time bound used when the caller gives none; BuildRequest applies it for a null
        /// gagentTSmin, and the default and paging reads pass it directly.
        /// </summary>
        const string DefaultPeriod = "NOW-1DAY";

        /// <summary>
        /// The last answer read for each filter tag.
        /// </summary>
        static readonly Dictionary<string, AttributeReportsResponse> lists = new Dictionary<string, AttributeReportsResponse>();

        State.DALROFENState State => ((App)Application.Current).State;

        string SelectedGatewayId => State?.SelectedGateway?.gatewayId;

        /// <summary>
        /// Falls back to an empty list so the report and event filters can read Count without a
        /// null check.
        /// </summary>
        List<string> ReportClusterIds => State?.GetLoginResponse?.data?.channelInfo?.reportClusterIds ?? new List<string>();

        /// <summary>
        /// The getAttributeReports request for a filter tag; the optional lists narrow it to report ids or one device cluster.
        /// </summary>
        public AttributeReportsRequest BuildRequest(int start, int rows, string filterTag, string gagentTSmin, string id = null,
            string deviceId = null, string clusterId = null, string endpoint = null)
        {
            // Tag mapping, for example: "all" asks for event, rule and alert; "report" asks for
            // event limited to the report clusters; "event" with no clusterId and at least one
            // report cluster also sends those clusters as cluster_id_report. An id string "a,b"
            // becomes the list a, b.
            var filter = new Filter
            {
                gatewayId = new List<string> { SelectedGatewayId },
                gagentTSMin = gagentTSmin ?? DefaultPeriod,
                gagentTSMax = "*",
                tags = filterTag == "all" ? new List<string> { "event", "rule", "alert" } : new List<string> { filterTag == "report" ? "event" : filterTag },
                cluster_id = filterTag == "report" ? ReportClusterIds : clusterId == null ? null : new List<string> { clusterId },
                cluster_id_report = filterTag == "event" && clusterId == null && ReportClusterIds.Count > 0 ? ReportClusterIds : null,
                id = id == null ? null : new List<string>(id.Split(',')),
                deviceId = deviceId == null ? null : new List<string> { deviceId },
                endpoint = endpoint == null ? null : new List<string> { endpoint }
            };
            // Newest first by _gagent_ts; start and rows go out as strings, so the second page of
            // 50 is start "50", rows "50".
            return new AttributeReportsRequest
            {
                action = Constants.AttributeReportsAction,
                gatewayId = SelectedGatewayId,
                sort = "_gagent_ts desc",
                start = start.ToString(),
                rows = rows.ToString(),
                filter = filter
            };
        }

        Task<AttributeReportsResponse> SendAsync(AttributeReportsRequest request)
            => App.WebsocketManager.SendAsync<AttributeReportsRequest, AttributeReportsResponse>(request);

        /// <summary>
        /// Returns the shared kept object, or null when that tag was never stored, so changes to
        /// its docs are seen by every later reader.
        /// </summary>
        public AttributeReportsResponse GetAttributeReport(string filterTag)
        {
            lock (lists)
                return lists.TryGetValue(filterTag, out var list) ? list : null;
        }

        public Task<AttributeReportsResponse> GetAttributeReportAsync(string filterTag) => GetAttributeReportAsync(0, int.Parse(DefaultRows), filterTag, DefaultPeriod);

        public async Task<AttributeReportsResponse> GetAttributeReportAsync(int start, int rows, string filterTag, string gagentTSmin, string id = null,
            string deviceId = null, string clusterId = null, string endpoint = null)
        {
            var response = await SendAsync(BuildRequest(start, rows, filterTag, gagentTSmin, id, deviceId, clusterId, endpoint));
            // Only a first page with no id and no deviceId replaces the kept list; paging, id
            // lookups and per-device reads leave it unchanged.
            if (response != null && id == null && deviceId == null && start == 0)
            {
                lock (lists)
                    lists[filterTag] = response;
                // The latest stored answer is also mirrored into the app state, and the "all" and
                // "alert" answers into their history tab slots.
                State.GetAttributeResponse = response;
                if (filterTag == "all")
                    State.HistoryListAllTab = response;
                if (filterTag == "alert")
                    State.HistoryListAlertTab = response;
            }
            return response;
        }

        /// <summary>
        /// Reads the next page and appends its documents to the list kept for the tag.
        /// </summary>
        public async Task<AttributeReportsResponse> GetAttributeReportMoreAsync(int start, int rows, string filterTag)
        {
            // Uses the default period here, whatever period the first page was read with.
            var response = await SendAsync(BuildRequest(start, rows, filterTag, DefaultPeriod));
            var list = GetAttributeReport(filterTag);
            // When nothing is kept for the tag yet, the page is returned but not stored; documents
            // whose id is already kept are skipped, so overlapping pages add no duplicates.
            if (list?.data?.response?.docs != null && response?.data?.response?.docs != null)
                list.data.response.docs.AddRange(response.data.response.docs.Where(d => list.data.response.docs.All(l => l.id != d.id)));
            return response;
        }

        /// <summary>
        /// Looks documents up by id over every tag with no time bound; rows equals the id count, so
        /// three ids ask for three rows.
        /// </summary>
        public Task<AttributeReportsResponse> SourceReportsRequestAsync(List<string> sourceReports)
            => SendAsync(BuildRequest(0, sourceReports.Count, "all", "*", string.Join(",", sourceReports)));

        public Task<AttributeReportsResponse> GetGraphValuesForDevice(string deviceId, string clusterId, string endpoint)
            => SendAsync(BuildRequest(0, 1000, "event", "NOW-1DAY", null, deviceId, clusterId, endpoint));

        public Doc GetAttributeFromList(AttributeReportsResponse historyList, string ruleId)
            => historyList?.data?.response?.docs?.FirstOrDefault(d => d.id == ruleId);

        /// <summary>
        /// Looks in the kept "all" list, then the kept "alert" list, and asks the gateway by id
        /// only when neither holds the document.
        /// </summary>
        public async Task<Doc> GetDocFromHistoryOrAlertList(string alertId)
        {
            var doc = GetAttributeFromList(GetAttributeReport("all"), alertId) ?? GetAttributeFromList(GetAttributeReport("alert"), alertId);
            if (doc != null)
                return doc;
            var response = await SourceReportsRequestAsync(new List<string> { alertId });
            return GetAttributeFromList(response, alertId);
        }

        public Task<GetVideoUrlResponse> GetVideoUrl()
            => App.WebsocketManager.SendAsync<GetVideoUrlRequest, GetVideoUrlResponse>(new GetVideoUrlRequest { action = Constants.GetVideoUrlAction, gatewayId = SelectedGatewayId });

        /// <summary>
        /// Puts a broadcast history document at the top of every kept list whose tags it matches.
        /// </summary>
        public void AttributeBroadCast(Doc broadCast)
        {
            lock (lists)
            {
                foreach (var entry in lists)
                {
                    // "all" takes every broadcast, and "report" is matched by the event tag alone,
                    // so an event broadcast lands in both the "event" and "report" lists
                    // regardless of its cluster; an id already present is not inserted again.
                    bool matches = entry.Key == "all" || (broadCast.tags?.Contains(entry.Key == "report" ? "event" : entry.Key) ?? false);
                    if (matches && entry.Value?.data?.response?.docs != null && entry.Value.data.response.docs.All(d => d.id != broadCast.id))
                        entry.Value.data.response.docs.Insert(0, broadCast);
                }
            }
            // Messages are sent after the lock is released; alert-tagged broadcasts also send the
            // kept alert list, which is null if alerts were never stored.
            MessagingCenter.Send<object, Doc>(this, Constants.Messages.HISTORY_ATTRIBUTE_BROADCAST, broadCast);
            if (broadCast.tags?.Contains("alert") ?? false)
                MessagingCenter.Send<object, AttributeReportsResponse>(this, Constants.Messages.ALERT_ATTRIBUTE_CHANGED, GetAttributeReport("alert"));
        }

        /// <summary>
        /// Drops the retired alerts from the kept lists.
        /// </summary>
        public void RetireReportBroadcast(RetireAlertResponse broadcast)
        {
            // broadcast.data holds the retired ids; each kept list loses the documents with those
            // ids, and nothing is removed when data is null.
            lock (lists)
            {
                foreach (var list in lists.Values)
                    list?.data?.response?.docs?.RemoveAll(d => broadcast.data?.Contains(d.id) ?? false);
            }
            // The kept alert list is sent even when no document was removed.
            MessagingCenter.Send<object, AttributeReportsResponse>(this, Constants.Messages.ALERT_ATTRIBUTE_CHANGED, GetAttributeReport("alert"));
        }
    }
}
