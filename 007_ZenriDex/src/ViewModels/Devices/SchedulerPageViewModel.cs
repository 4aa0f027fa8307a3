/*
 * Loads the device's rules and keeps the scheduler rules that have an action on this device and
 * endpoint, sorted by name. They are shown above a placeholder row, and the list reloads on every
 * rule-change broadcast while the page is active. Each row holds a reference to the view model and
 * calls back into it to toggle or delete. A selected row is turned into a push of the cluster's
 * details page and is never kept as a selection.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Data.Rules;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.Views.Devices;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices
{
    // The schedules of one device endpoint, with an "add schedule" row last. Switches enable or
    // disable a schedule, the context action deletes it; a row opens the scheduler details page of
    // the cluster: on/off, thermostat, lawn mower or pet feeder (FF96).
    public class SchedulerPageViewModel : ViewModelBase
    {
        private const string PetFeederClusterId = "FF96";
        private const string LawnMowerClusterId = "FF82"; // the lawn mower's cluster (its graph is the "dt_lawn_mower" screen)
        private readonly string deviceId;
        private readonly string clusterId;
        private readonly string endpoint;
        private readonly INavigation navigation;
        private readonly IRuleService ruleService = DependencyService.Get<IRuleService>();
        private ObservableCollection<ScheduleItem> schedulesList;

        public SchedulerPageViewModel(string deviceId, INavigation navigation, string clusterId, string endpoint)
        {
            this.deviceId = deviceId;
            this.navigation = navigation;
            this.clusterId = clusterId;
            this.endpoint = endpoint;
        }

        public ObservableCollection<ScheduleItem> SchedulesList
        {
            get => schedulesList;
            set => SetProperty(ref schedulesList, value);
        }

        public ScheduleItem SelectedItem
        {
            // The getter always returns null, so the list never shows a selection and tapping the
            // same row again sets it anew.
            get => null;
            set
            {
                if (value == null)
                    return;
                // The page's cluster, not the row, chooses the details page. Any other cluster
                // navigates nowhere, and the placeholder row passes a null Id.
                switch (clusterId)
                {
                    case PetFeederClusterId:
                        navigation.PushAsync(new TuyaPetFeederSchedulerDetailsPage(value.Id, deviceId, clusterId, endpoint));
                        break;
                    case ClusterIds.OnOff:
                        navigation.PushAsync(new OnOffSchedulerDetailsPage(value.Id, deviceId, clusterId, endpoint));
                        break;
                    case ClusterIds.Z_Wave_Thermostat:
                        navigation.PushAsync(new ThermostatSchedulerDetailsPage(value.Id, deviceId, clusterId, endpoint));
                        break;
                    case LawnMowerClusterId:
                        navigation.PushAsync(new LawnMowerSchedulerDetailsPage(value.Id, deviceId, clusterId, endpoint));
                        break;
                }
            }
        }

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // The broadcast's payload is ignored; each rule change reloads the whole list from the
            // rule service.
            MessagingCenter.Subscribe<object, GetRulesResponse>(this, Constants.Messages.RULES_CHANGED, async (s, r) => await LoadSchedulesAsync());
            await LoadSchedulesAsync();
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<object, GetRulesResponse>(this, Constants.Messages.RULES_CHANGED);
        }

        private async Task LoadSchedulesAsync()
        {
            var schedules = await ruleService.GetRulesForDevice(deviceId);
            // A rule with no actions, or with none for this device and endpoint, is dropped; for
            // example, a schedule acting on endpoint 2 doesn't show on the page for endpoint 1.
            // The field enabled is set instead of the Enabled property, so building the rows sends
            // no status updates.
            var list = new ObservableCollection<ScheduleItem>(schedules
                .Where(r => r.type == Constants.SCHEDULER_TAG && (r.actions?.Any(a => a.deviceId == deviceId && a.endpoint == endpoint) ?? false))
                .OrderBy(r => r.name)
                .Select(r => new ScheduleItem(this) { Id = r.id, Name = r.name, enabled = r.enabled, SwitchVisible = true, Image = Helper.Helper.GetSvgImageSource("scheduler.svg") }));
            // The placeholder row has no Id and no switch, shows its image, and always comes last.
            list.Add(new ScheduleItem(this) { Name = Helper.Helper.GetLocalizedString("rule_new_schedular_placeholder"), ImageVisible = true });
            SchedulesList = list;
        }

        private async void ToggleSchedule(ScheduleItem item)
        {
            // Enabled already holds the new value when this runs; a reply other than status "ok"
            // only brings a toast.
            var response = await ruleService.UpdateRuleStatus(item.Id, item.Enabled);
            if (!string.Equals(response?.status, "ok"))
            {
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("rule_page_rule_not_saved"));
            }
        }

        private async void DeleteSchedule(ScheduleItem item)
        {
            // The placeholder row has a null Id, so its delete action does nothing. For any other
            // row the user must confirm first.
            if (item.Id == null || !await Helper.Helper.ShowConfirmDialog("edit_rule_remove_title", "edit_rule_remove_message", "remove", "cancel", true))
                return;
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
            var response = await ruleService.DeleteRuleAsync(item.Id);
            HideIndicator();
            // The indicator is hidden before either outcome, and the row is removed locally only
            // after the service reports "ok".
            if (string.Equals(response?.status, "ok"))
                SchedulesList.Remove(item);
            else
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("rule_page_rule_remove_error"));
        }

        public class ScheduleItem
        {
            private readonly SchedulerPageViewModel owner;
            internal bool enabled;

            public ScheduleItem(SchedulerPageViewModel owner)
            {
                this.owner = owner;
                OnScheduleDeleteCommand = new Command(() => owner.DeleteSchedule(this));
            }

            public string Id { get; set; }
            public string Name { get; set; }
            public ImageSource Image { get; set; }
            public bool SwitchVisible { get; set; }
            public bool ImageVisible { get; set; }
            public ICommand OnScheduleDeleteCommand { get; }

            // Set by the row's switch: a change is sent to the gateway.
            public bool Enabled
            {
                get => enabled;
                set
                {
                    // Setting the same value again, as a binding may do, sends nothing.
                    if (enabled == value)
                        return;
                    enabled = value;
                    owner.ToggleSchedule(this);
                }
            }
        }
    }
}
