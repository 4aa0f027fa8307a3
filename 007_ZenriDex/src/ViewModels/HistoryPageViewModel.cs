/*
 * View model of the history tab. The segmented control picks the filter (all, event, rule, alert,
 * report); the list is the gateway's attribute reports of that filter, read through
 * IHistoryService and turned into rows by IMetaTablesService.SetHistoryList, and scrolling to the
 * end loads the next page. While the tab is shown, each new history document broadcast reloads the list.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.History;
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using ZenriDex.State;
using ZenriDex.Views;

namespace ZenriDex.ViewModels
{
    /// <summary>
    /// The displayed list and the shared IROCState list are kept in step: SetHistoryList is called
    /// only after state.HistoryPageFilterList points at the collection that should receive the
    /// rows.
    /// </summary>
    public class HistoryPageViewModel : TabbedPageBaseViewModel
    {
        /// <summary>
        /// The number of rows requested for each extra page; the first load takes whatever
        /// GetAttributeReportAsync returns.
        /// </summary>
        private const int PageSize = 50;
        /// <summary>
        /// Indexed by the segmented control position: 0 all, 1 event, 2 rule, 3 alert, 4 report.
        /// </summary>
        private static readonly string[] FilterTags = { "all", "event", "rule", "alert", "report" };

        private readonly IGatewayService gatewayService;
        private readonly IHistoryService historyService;
        private readonly IMetaTablesService metaTablesService;
        private readonly IROCState state;

        public HistoryPageViewModel(INavigation navigation)
        {
            gatewayService = DependencyService.Get<IGatewayService>();
            historyService = DependencyService.Get<IHistoryService>();
            metaTablesService = DependencyService.Get<IMetaTablesService>();
            state = DependencyService.Get<IROCState>();
            Add = new Command(() => navigation.PushAsync(new AddScreenPage()));
            MessageVisibility = true;
            // The bool result of SetMessage is ignored here and acted on only in LoadAsync, where
            // true stops the load.
            SetMessage(gatewayService.GetSelectedGateway());
        }

        public ICommand Add { get; }

        public object SelectedItem { get; set; }

        private int selectedIndex;
        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                // Reloads only when SetProperty reports a change, so picking the same segment
                // again does nothing. The task is discarded, so failures are handled only by
                // LoadAsync's own catch.
                if (SetProperty(ref selectedIndex, value))
                {
                    _ = LoadAsync();
                }
            }
        }

        private ObservableCollection<HistoryPageModel> historyPageFilterList;
        public ObservableCollection<HistoryPageModel> HistoryPageFilterList
        {
            get => historyPageFilterList;
            set => SetProperty(ref historyPageFilterList, value);
        }

        /// <summary>
        /// The index is clamped into the table, e.g. -1 maps to "all" and 7 to "report", so an
        /// out-of-range segment cannot index outside FilterTags.
        /// </summary>
        private string FilterTag => FilterTags[Math.Max(0, Math.Min(SelectedIndex, FilterTags.Length - 1))];

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            MessagingCenter.Subscribe<object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_CHANGED, async (s, gateway) => await LoadAsync());
            // The reload is posted to the main thread because it replaces the bound collection.
            MessagingCenter.Subscribe<object, Doc>(this, Constants.Messages.HISTORY_ATTRIBUTE_BROADCAST, (s, doc) => Device.BeginInvokeOnMainThread(async () => await LoadAsync()));
            await LoadAsync();
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_CHANGED);
            MessagingCenter.Unsubscribe<object, Doc>(this, Constants.Messages.HISTORY_ATTRIBUTE_BROADCAST);
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }

        private async Task LoadAsync()
        {
            // A true result from SetMessage ends the load before any request, leaving the current
            // list as it is.
            if (SetMessage(gatewayService.GetSelectedGateway()))
            {
                return;
            }
            IsActivityIndicatorRunning = true;
            try
            {
                string tag = FilterTag;
                var response = await historyService.GetAttributeReportAsync(tag);
                // A new state collection is set first, so SetHistoryList starts from empty. When
                // the response has no docs, the page ends up with an empty list and the no-data
                // message.
                state.HistoryPageFilterList = new ObservableCollection<HistoryPageModel>();
                if (response?.data?.response?.docs != null)
                {
                    metaTablesService.SetHistoryList(response, tag);
                }
                // Binds the page to the same collection that SetHistoryList filled in the shared
                // state.
                HistoryPageFilterList = state.HistoryPageFilterList;
            }
            catch (Exception e)
            {
                Helper.Helper.Error($"Loading history failed: {e.Message}", PlatformInterfaces.LogsToWrite.ViewmodeLogs);
            }
            // Runs after success or a caught error alike, so the spinner is cleared and the
            // empty-state check always follows.
            IsActivityIndicatorRunning = false;
            ShowAppropriateMessage();
        }

        /// <summary>
        /// Appends the next page of the current filter.
        /// </summary>
        public async Task OnLoadMoreAsync()
        {
            // Skips when nothing is loaded yet or a load is running; the running flag also keeps a
            // second load-more call from starting while one is in progress.
            if (HistoryPageFilterList == null || HistoryPageFilterList.Count == 0 || IsActivityIndicatorRunning)
            {
                return;
            }
            IsActivityIndicatorRunning = true;
            try
            {
                string tag = FilterTag;
                // Passes the number of rows already shown, together with PageSize and the current
                // filter.
                var response = await historyService.GetAttributeReportMoreAsync(HistoryPageFilterList.Count, PageSize, tag);
                if (response?.data?.response?.docs != null)
                {
                    // The shared state is pointed at the bound collection, so the rows
                    // SetHistoryList produces land in the list already on screen instead of a new
                    // one.
                    state.HistoryPageFilterList = HistoryPageFilterList;
                    metaTablesService.SetHistoryList(response, tag);
                }
            }
            catch (Exception e)
            {
                Helper.Helper.Error($"Loading more history failed: {e.Message}", PlatformInterfaces.LogsToWrite.ViewmodeLogs);
            }
            IsActivityIndicatorRunning = false;
        }

        /// <summary>
        /// A null or empty list shows the localized no-data title and message; otherwise the
        /// message area is hidden.
        /// </summary>
        private void ShowAppropriateMessage()
        {
            if (HistoryPageFilterList == null || HistoryPageFilterList.Count == 0)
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
    }
}
