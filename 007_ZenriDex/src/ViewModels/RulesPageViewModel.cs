/*
 * Rules come from IRuleService: the gateway's rules when no device id is given, otherwise that
 * device's rules. They are cached in rules, and RulesPageFilterList is rebuilt from that cache
 * after each load and on each segment change. Loading runs when the page becomes active and again
 * on every RULES_CHANGED message until the page goes inactive. Toggling and removing go through
 * the service. Removal touches the cache and the visible list only after an "ok" status. A toggle
 * flips the row first and flips it back if the save fails.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Data;
using ZenriDex.Data.Rules;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.Views;
using ZenriDex.Views.Devices;
using ZenriDex.Views.Rule;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    // The rules of the gateway (RulesPage, filtered by the segment: all, template, scheduler), or of
    // one device (DeviceRulesPage, with an "add rule" row last). Rows can be enabled, disabled, opened
    // and deleted.
    public class RulesPageViewModel : ViewModelBase
    {
        private readonly INavigation navigation;
        private readonly string deviceId;
        private readonly IRuleService ruleService = DependencyService.Get<IRuleService>();
        private List<GetRulesDatum> rules = new List<GetRulesDatum>();
        private ObservableCollection<object> rulesPageFilterList = new ObservableCollection<object>();
        private int selectedIndex;
        private bool isActivityIndicatorRunning;
        private bool messageVisibility;

        public RulesPageViewModel(INavigation navigation)
        {
            this.navigation = navigation;
            Add = new Command(() => Helper.Helper.NavigatePage(new AddScreenPage()));
            SelectItemCommand = new Command<object>(OpenItem);
            RemoveRuleCommand = new Command<RuleModel>(r => RemoveRuleAsync(r));
            Title = Helper.Helper.GetLocalizedString("empty_rules_title");
            Message = Helper.Helper.GetLocalizedString("empty_rules_msg");
        }

        /// <summary>
        /// Chaining gives the device list the same commands and empty-state texts. The deviceId set
        /// afterwards switches loading to GetRulesForDevice and adds the add-rule row.
        /// </summary>
        public RulesPageViewModel(string deviceId) : this((INavigation)null)
        {
            this.deviceId = deviceId;
        }

        public ICommand Add { get; }
        public ICommand SelectItemCommand { get; }
        public ICommand RemoveRuleCommand { get; }
        public string Title { get; }
        public string Message { get; }

        public ObservableCollection<object> RulesPageFilterList
        {
            get => rulesPageFilterList;
            set => SetProperty(ref rulesPageFilterList, value);
        }

        public int SelectedIndex
        {
            get => selectedIndex;
            // Re-filters only on a real change: SetProperty returns false when the same segment
            // index is set again.
            set { if (SetProperty(ref selectedIndex, value)) ShowRules(); }
        }

        public object SelectedItem
        {
            // The getter always returns null, so the selection reads back as empty; the setter
            // only hands the picked item to OpenItem.
            get => null;
            set => OpenItem(value);
        }

        public bool IsActivityIndicatorRunning
        {
            get => isActivityIndicatorRunning;
            set => SetProperty(ref isActivityIndicatorRunning, value);
        }

        public bool MessageVisibility
        {
            get => messageVisibility;
            set => SetProperty(ref messageVisibility, value);
        }

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // Subscribing on activation and unsubscribing on deactivation means only an active
            // page reloads. The message payload is ignored and the rules are fetched again.
            MessagingCenter.Subscribe<object, GetRulesResponse>(this, Constants.Messages.RULES_CHANGED, async (s, r) => await LoadRulesAsync());
            await LoadRulesAsync();
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<object, GetRulesResponse>(this, Constants.Messages.RULES_CHANGED);
        }

        private async Task LoadRulesAsync()
        {
            // The spinner shows only when nothing is on screen yet; a reload over an existing list
            // runs without it.
            IsActivityIndicatorRunning = RulesPageFilterList.Count == 0;
            try
            {
                // For the gateway, the response's data is used, or null if the response is null.
                // ShowRules treats a null list as empty.
                rules = deviceId == null ? (await ruleService.GetRulesAsync())?.data : await ruleService.GetRulesForDevice(deviceId);
            }
            finally
            {
                // The spinner is hidden even when the service throws; in that case ShowRules is
                // not reached and the previous list stays.
                IsActivityIndicatorRunning = false;
            }
            ShowRules();
        }

        private void ShowRules()
        {
            // Segment 0, or any index other than 1 and 2, shows every rule; 1 shows only
            // TEMPLATES_TAG rules; 2 shows only SCHEDULER_TAG rules.
            var filter = SelectedIndex == 1 ? Constants.TEMPLATES_TAG : SelectedIndex == 2 ? Constants.SCHEDULER_TAG : null;
            // Rows are sorted by name and rebuilt as new RuleModel instances each time, so switch
            // states come from the cached data.
            var list = new ObservableCollection<object>((rules ?? new List<GetRulesDatum>()).Where(r => filter == null || r.type == filter)
                .OrderBy(r => r.name).Select(r => new RuleModel(r)));
            if (deviceId != null)
            {
                // The placeholder always goes last, even when the device has no rules.
                list.Add(new AddNewRule());
            }
            RulesPageFilterList = list;
            // The empty message appears only in the gateway list and checks all cached rules, not
            // the filtered ones. For example, with two template rules and segment 2 selected, the
            // list is empty but no message shows.
            MessageVisibility = deviceId == null && !(rules?.Count > 0);
        }

        private void OpenItem(object item)
        {
            if (item is AddNewRule)
            {
                Helper.Helper.NavigatePage(new AddRuleSelectRuleCategory());
            }
            else if (item is RuleModel rule)
            {
                // Template rules open the template editor with their template id. Scheduler rules
                // open nothing. Every other rule, including one with no type, opens the advanced
                // wizard.
                if (rule.type == Constants.TEMPLATES_TAG)
                    Helper.Helper.NavigatePage(new EditRulePage(rule.id, rule.templateId));
                else if (rule.type != Constants.SCHEDULER_TAG)
                    Helper.Helper.NavigatePage(new AdvanceRuleWizardPage(rule.id));
            }
        }

        // Called by the pages' switches, bound one-way: a flip finds the model still holding the old state and is sent; a change
        // that only mirrors the model (the list's binding, a failed save's flip-back) sends nothing.
        public async void ToggleRule(RuleModel rule, bool enabled)
        {
            if (rule == null || rule.enabled == enabled)
                return;
            // Set before the request so the row shows the new state while the save is running.
            rule.enabled = enabled;
            SaveRulesResponse response = null;
            try
            {
                response = await ruleService.UpdateRuleStatus(rule.id, enabled);
            }
            catch (ApiException)
            {
                // the backend's error or no answer: not saved
            }
            // A caught ApiException leaves response null, which takes this path just like a non-ok
            // status.
            if (!string.Equals(response?.status, "ok"))
            {
                rule.enabled = !enabled;
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("rule_page_rule_not_saved"));
            }
        }

        public void RemoveRule(MenuItem menuItem)
        {
            // A parameter that is not a RuleModel becomes null, and RemoveRuleAsync returns
            // without doing anything.
            RemoveRuleAsync(menuItem.CommandParameter as RuleModel);
        }

        private async void RemoveRuleAsync(RuleModel rule)
        {
            // Nothing is sent unless the user confirms the dialog.
            if (rule == null || !await Helper.Helper.ShowConfirmDialog("edit_rule_remove_title", "edit_rule_remove_message", "remove", "cancel", true))
                return;
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
            var response = await ruleService.DeleteRuleAsync(rule.id);
            HideIndicator();
            if (string.Equals(response?.status, "ok"))
            {
                // The rule is removed from the cache as well, so a later segment change does not
                // bring the row back.
                rules?.RemoveAll(r => r.id == rule.id);
                RulesPageFilterList.Remove(rule);
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("rulepage_rule_removed"));
            }
            else
            {
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("rule_page_rule_remove_error"));
            }
        }

        // Scrolling the list closes any open swipe row.
        public void SetSwipeState(SliderEvent e)
        {
            // Only RuleModel rows are reset; the add-rule placeholder has no swipe state.
            foreach (var rule in RulesPageFilterList.OfType<RuleModel>())
                rule.IsSwipeViewOpen = false;
        }
    }
}
