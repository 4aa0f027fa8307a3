using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Data.History;
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.State;
using ZenriDex.Views;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    // The history tab (HistoryPage, or HistoryPageWithoutAlert when alerts have their own tab): the selected
    // segment picks the report tag, the reports are fetched page by page (WS getAttributeReports) and listed
    // as HistoryPageModel rows, kept in the state's HistoryPageFilterList.
    public class HistoryPageViewModel : TabbedPageBaseViewModel
    {
        private readonly INavigation navigation;
        private readonly IHistoryService historyService = DependencyService.Get<IHistoryService>();
        private readonly IMetaTablesService metaTablesService = DependencyService.Get<IMetaTablesService>();

        public HistoryPageViewModel(INavigation navigation)
        {
            this.navigation = navigation;
            Add = new Command(() => navigation.PushAsync(new AddScreenPage()));
        }

        public ICommand Add { get; }

        public object SelectedItem { get; set; }

        private ObservableCollection<HistoryPageModel> historyPageFilterList;
        public ObservableCollection<HistoryPageModel> HistoryPageFilterList
        {
            get { return historyPageFilterList; }
            set { SetProperty(ref historyPageFilterList, value); }
        }

        private int selectedIndex;
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (SetProperty(ref selectedIndex, value))
                {
                    LoadAsync();
                }
            }
        }

        // The segments are all, event, rule, (alert,) report; without the alert segment the last one is report.
        private string FilterTag
        {
            get
            {
                var tags = DependencyService.Get<ISimpleStorage>().Get(Constants.IsSeperateAlert, false)
                    ? new[] { "all", "event", "rule", "report" }
                    : new[] { "all", "event", "rule", "alert", "report" };
                return tags[Math.Min(SelectedIndex, tags.Length - 1)];
            }
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            LoadAsync();
        }

        private async void LoadAsync()
        {
            IsActivityIndicatorRunning = true;
            try
            {
                var response = await historyService.GetAttributeReportAsync(FilterTag);
                DependencyService.Get<IROCState>().HistoryPageFilterList = new ObservableCollection<HistoryPageModel>();
                ShowReports(response);
            }
            catch (Exception e)
            {
                Helper.Helper.Log($"HistoryPageViewModel: {e.Message}");
            }
            IsActivityIndicatorRunning = false;
        }

        public async Task OnLoadMoreAsync()
        {
            if (HistoryPageFilterList == null)
            {
                return;
            }
            IsActivityIndicatorRunning = true;
            try
            {
                ShowReports(await historyService.GetAttributeReportMoreAsync(HistoryPageFilterList.Count, 50, FilterTag));
            }
            catch (Exception e)
            {
                Helper.Helper.Log($"HistoryPageViewModel: {e.Message}");
            }
            IsActivityIndicatorRunning = false;
        }

        private void ShowReports(AttributeReportsResponse response)
        {
            if (response?.data?.response?.docs != null)
            {
                metaTablesService.SetHistoryList(response, FilterTag);
            }
            HistoryPageFilterList = DependencyService.Get<IROCState>().HistoryPageFilterList;
            MessageVisibility = HistoryPageFilterList == null || HistoryPageFilterList.Count == 0;
            Title = Helper.Helper.GetLocalizedString("history_title");
            Message = Helper.Helper.GetLocalizedString("history_msg");
        }
    }
}
