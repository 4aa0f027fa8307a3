/*
 * View model of a device's history page: the device's attribute reports (events, rules and
 * alerts) from IHistoryService, turned into rows by IMetaTablesService.SetHistoryList; scrolling
 * to the end loads the next page.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZenriDex.Data.History;
using ZenriDex.Data.MetaTables;
using ZenriDex.Models;
using ZenriDex.State;

namespace ZenriDex.ViewModels.Devices
{
    public class DeviceHistoryPageViewModel : TabbedPageBaseViewModel
    {
        /// <summary>
        /// Reports fetched per request; each later page starts at the current row count.
        /// </summary>
        private const int PageSize = 50;
        /// <summary>
        /// Passed to both the history query and SetHistoryList.
        /// </summary>
        private const string FilterTag = "all";

        private readonly string deviceId;
        private readonly IHistoryService historyService;
        private readonly IMetaTablesService metaTablesService;
        /// <summary>
        /// LoadAsync hands the row collection to SetHistoryList through HistoryPageFilterList on
        /// this state and reads it back afterwards.
        /// </summary>
        private readonly IROCState state;

        public DeviceHistoryPageViewModel(string deviceId)
        {
            this.deviceId = deviceId;
            historyService = DependencyService.Get<IHistoryService>();
            metaTablesService = DependencyService.Get<IMetaTablesService>();
            state = DependencyService.Get<IROCState>();
        }

        private ObservableCollection<HistoryPageModel> deviceHistoryPageFilterList;
        public ObservableCollection<HistoryPageModel> DeviceHistoryPageFilterList
        {
            get => deviceHistoryPageFilterList;
            set => SetProperty(ref deviceHistoryPageFilterList, value);
        }

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // Every activation reloads from offset 0, replacing rows loaded earlier.
            await LoadAsync(0);
            // An empty result or a failed load shows the no-data title and message.
            if (DeviceHistoryPageFilterList == null || DeviceHistoryPageFilterList.Count == 0)
            {
                MessageVisibility = true;
                Title = Helper.Helper.GetLocalizedString("no_historical_data");
                Message = Helper.Helper.GetLocalizedString("no_historical_data_message");
            }
            else
            {
                MessageVisibility = false;
            }
        }

        public async Task OnLoadMoreEventForDeviceAsync()
        {
            // Skipped while the list is empty or a load is running, so scroll events during a
            // fetch don't request the same offset twice.
            if (DeviceHistoryPageFilterList != null && DeviceHistoryPageFilterList.Count > 0 && !IsActivityIndicatorRunning)
            {
                // Example: with 50 rows shown, the next request starts at 50.
                await LoadAsync(DeviceHistoryPageFilterList.Count);
            }
        }

        /// <summary>
        /// Reads a page of the device's reports from start; the first page replaces the rows.
        /// </summary>
        private async Task LoadAsync(int start)
        {
            IsActivityIndicatorRunning = true;
            try
            {
                var response = await historyService.GetAttributeReportAsync(start, PageSize, FilterTag, null, null, deviceId);
                // Offset 0 starts a fresh collection; a later page reuses the current one, so
                // SetHistoryList adds to the rows already shown.
                state.HistoryPageFilterList = start == 0 ? new ObservableCollection<HistoryPageModel>() : DeviceHistoryPageFilterList;
                // With no docs, the collection is still published unchanged, which for offset 0
                // means an empty list.
                if (response?.data?.response?.docs != null)
                {
                    metaTablesService.SetHistoryList(response, FilterTag);
                }
                DeviceHistoryPageFilterList = state.HistoryPageFilterList;
            }
            catch (Exception e)
            {
                // The error is only logged; the indicator is still cleared below and the rows stay
                // as they were.
                Helper.Helper.Error($"Loading the device history failed: {e.Message}", PlatformInterfaces.LogsToWrite.ViewmodeLogs);
            }
            IsActivityIndicatorRunning = false;
        }
    }
}
