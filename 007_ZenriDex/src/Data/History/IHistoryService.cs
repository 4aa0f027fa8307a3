/*
 * Declares access to attribute-report history: fetching reports by filter tag, by paging window or
 * by device, cluster and endpoint, looking up single Doc entries, and applying broadcasts that add
 * or retire entries.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenriDex.Models.Responses;

namespace ZenriDex.Data.History
{
    public interface IHistoryService
    {
        Doc GetAttributeFromList(AttributeReportsResponse historyList, string ruleId);

        Task<Doc> GetDocFromHistoryOrAlertList(string alertId);

        AttributeReportsResponse GetAttributeReport(string filterTag);
        Task<AttributeReportsResponse> GetAttributeReportAsync(string filterTag);

        /// <summary>
        /// start and rows set the paging window; the trailing id, deviceId, clusterId and endpoint
        /// filters default to null, so callers pass only those they need.
        /// </summary>
        Task<AttributeReportsResponse> GetAttributeReportAsync(int start, int rows, string filterTag, string gagentTSmin, string id = null,
            string deviceId = null, string clusterId = null, string endpoint = null);

        Task<AttributeReportsResponse> GetAttributeReportMoreAsync(int start, int rows, string filterTag);

        void AttributeBroadCast(Doc broadCast);

        Task<GetVideoUrlResponse> GetVideoUrl();
        Task<AttributeReportsResponse> SourceReportsRequestAsync(List<string> sourceReports);
        Task<AttributeReportsResponse> GetGraphValuesForDevice(string deviceId, string clusterId, string endpoint);
        void RetireReportBroadcast(RetireAlertResponse broadcast);
    }
}
