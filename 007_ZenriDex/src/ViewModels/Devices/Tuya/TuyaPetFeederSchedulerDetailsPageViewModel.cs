/*
 * Drives a page that creates, edits, duplicates and deletes a feeding schedule for one pet-feeder
 * device, and sends the schedule to the selected gateway as a scheduler rule. A constructor loads
 * the stored rule through the rule service, and PopulateViewWithSchedule unpacks its checks and
 * actions into bindable properties. The day and mode setters keep the days and smartModes lists in
 * step with the check boxes. On save those lists and properties are rebuilt into hour, minute,
 * weekday and smart-mode checks plus a feed action, then posted on a background task. Time zone
 * fields are resolved once by GetTimeZoneUI, while the hint and the RULES_CHANGED listener follow
 * page activation.
 */
using NodaTime;
using NodaTime.TimeZones;
using ZenriDex.Analytics;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.MetaTables;
using ZenriDex.Data.Rules;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views;
using ZenriDex.Views.Devices.Tuya;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    public class TuyaPetFeederSchedulerDetailsPageViewModel : ViewModelBase, ITimeZonePageViewModel
    {
        /// <summary>
        /// schedule is the rule the view reads from and saves against; originalschedule is the rule
        /// returned by GetRule, to which CopyRuleObject is applied. schedule is replaced wholesale
        /// by the duplicate constructor and by OnRulesChanged, so no other member should hold on to
        /// an earlier instance.
        /// </summary>
        private GetRulesDatum schedule;
        private GetRulesDatum originalschedule;

        /// <summary>
        /// True until a stored or duplicated rule is loaded. While true, saving sends enabled =
        /// true and id = null; once false, it sends schedule.enabled and scheduleId, which is null
        /// for a duplicate.
        /// </summary>
        private bool createSchedule;

        /// <summary>
        /// Scratch values filled by PopulateViewWithSchedule from the rule's checks. days and
        /// smartModes double as the live selection lists: the day and mode setters add and remove
        /// entries, and the save and duplicate paths serialize them directly, so a null or empty
        /// list means nothing is selected.
        /// </summary>
        private int hour;
        private int minutes;
        private List<int> days;
        private List<String> smartModes;

        protected ILogger logger;
        protected ILocalize localize;
        protected IRuleService ruleService;
        protected IDeviceService deviceService;
        protected IGatewayService gatewayService;
        protected IMetaTablesService metaTablesService;
        protected IAnalytics analytics;

        protected string clusterId;
        protected string endpoint;
        protected string deviceId;
        protected string scheduleId;

        /// <summary>
        /// gatewayTimeZone is the IANA id reported by the selected gateway and may be null;
        /// currentTimeZone is the phone's system zone from the NodaTime TZDB provider. Both are
        /// read once in GetTimeZoneUI and later serve as fallbacks when the checks are built.
        /// </summary>
        private string gatewayTimeZone;
        private DateTimeZone currentTimeZone;
        private GatewayModel selectedGateway;

        private string timeZone;
        private bool isHintVisible;
        private string hintText;
        /// <summary>
        /// Starts true so the change button is usable until GetTimeZoneUI sets it according to the
        /// gateway sku.
        /// </summary>
        private bool isChangeTimeZoneEnabled = true;

        private string deviceName;
        private bool isDeviceNameVisible;
        private string scheduleName;
        private string timerButtonText;
        private string feedAmount;

        private int feedPortionValue;
        private bool removeButtonVisible;
        private bool deviceNotFound;
        private bool isSaveVisible;

        private TimeSpan time;
        private bool mondayChecked;
        private bool tuesdayChecked;
        private bool wednesdayChecked;
        private bool thursdayChecked;
        private bool fridayChecked;
        private bool saturdayChecked;
        private bool sundayChecked;

        /// <summary>
        /// Gates the rule in the mode setters that keeps at least one mode checked. While it is
        /// false a mode can be cleared even if it is the last one, which lets ResetView and
        /// PopulateViewWithSchedule set the boxes freely before user taps count.
        /// </summary>
        private bool isModeUiSet;
        private bool modeHomeChecked;
        private bool modeNightChecked;
        private bool modeOffChecked;
        private bool modeAwayChecked;

        /// <summary>
        /// InitializeComponent must run first, because the rest of this constructor calls
        /// ruleService and deviceService. A stored rule whose first action names an existing device
        /// is loaded into the view and Save is shown. If that deviceId is empty, or the device
        /// lookup returns null, DeviceNotFound hides Save and only the remove button is offered.
        /// With no stored rule the view falls back to defaults. Time zone values are resolved last,
        /// so GetTimeZoneUI can see the timezone the loaded schedule carries.
        /// </summary>
        public TuyaPetFeederSchedulerDetailsPageViewModel(string scheduleId, string deviceId, string clusterId, string endpoint, bool fromDeviceDetails)
        {
            InitializeComponent();

            OnTimerButtonClickCommand = new Command(OnTimerButtonClicked);
            OnSaveScheduleCommand = new Command(OnSaveScheduleClicked);
            ChangeTimeZoneCommand = new Command(OnChangeTimeZoneClicked);

            IncreaseFeedPortionCommand = new Command(OnIncreaseFeedPortionClicked);
            DecreaseFeedPortionCommand = new Command(DecreaseFeedPortionClicked);
            FeedPortionTappedCommand = new Command(OnFeedPortionClicked);
            RemoveScheduledCommand = new Command(OnRemoveRuleClicked);
            DuplicateCommand = new Command(OnDuplicateScheduleClicked);

            // Assume a new rule; PopulateViewWithSchedule switches this to false when a stored
            // rule is loaded below.
            createSchedule = true;
            this.scheduleId = scheduleId;
            this.clusterId = clusterId;
            this.endpoint = endpoint;
            this.deviceId = deviceId;

            // scheduleId is passed as given; for a new or duplicated schedule it is null or empty.
            originalschedule = ruleService.GetRule(scheduleId);

            schedule = Helper.Helper.CopyRuleObject(originalschedule);

            if (schedule != null)
            {
                // The rule's first action decides device and endpoint, overriding the values
                // passed to the constructor.
                this.deviceId = schedule.actions[0].deviceId;
                this.endpoint = schedule.actions[0].endpoint;

                if (!string.IsNullOrEmpty(this.deviceId))
                {
                    var device = deviceService.GetDevice(this.deviceId);
                    if (device != null)
                    {
                        DeviceName = device.name;
                        // The device name line is shown only when the page was not opened with
                        // fromDeviceDetails set.
                        IsDeviceNameVisible = !fromDeviceDetails;

                        UpdateOrSelectDefaultModes();
                        IsSaveVisible = true;
                    }
                    else
                    {
                        DeviceNotFound = true;
                        RemoveButtonVisible = true;
                    }
                }
                else
                {
                    DeviceNotFound = true;
                    RemoveButtonVisible = true;
                }
            }
            else
            {
                UpdateOrSelectDefaultModes();
                IsSaveVisible = true;
            }

            GetTimeZoneUI();
        }

        /// <summary>
        /// Opens a copy of an existing schedule. The chained constructor runs first with the given
        /// scheduleId, which OnDuplicateScheduleClicked passes as null, and then the supplied rule
        /// replaces schedule and is loaded into the view. Because scheduleId stays null while
        /// createSchedule is false, a later save sends id = null together with the copied enabled
        /// flag. The name gets the localized copy prefix and is capped at 64 characters: a
        /// 70-character result keeps its first 61 characters plus "...", while a 63-character one
        /// is kept whole.
        /// </summary>
        public TuyaPetFeederSchedulerDetailsPageViewModel(GetRulesDatum getRulesDatum, string scheduleId, string deviceId, string clusterId, string endpoint, bool fromDeviceDetails) : this(scheduleId, deviceId, clusterId, endpoint, fromDeviceDetails)
        {
            this.schedule = getRulesDatum;
            createSchedule = false;

            UpdateOrSelectDefaultModes();

            string rulename = Helper.Helper.GetLocalizedString(LocKeys.duplicate_rule_prefix_copy_of) + " " + this.schedule.name;
            ScheduleName =  this.schedule.name = rulename.Length >= 64 ? rulename.Substring(0, 61) + "...": rulename;

            RemoveButtonVisible = false;
        }

        /// <summary>
        /// Runs each time the page becomes active. An empty name is filled with the localized
        /// placeholder text, which is a real value, so the empty-name check in
        /// OnSaveScheduleClicked only fires if the user clears the name afterwards. The time zone
        /// hint is recomputed here, so a TimeZone written through ReturnedTimeZone in the meantime
        /// is reflected.
        /// </summary>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);

            if (string.IsNullOrEmpty(ScheduleName))
            {
                ScheduleName = Helper.Helper.GetLocalizedString(LocKeys.rule_new_schedular_placeholder);
            }

            UpdatedTimeZoneUI();

            // Subscribing here and unsubscribing in OnViewModelInactiveAsync limits OnRulesChanged
            // to the time this page is active.
            MessagingCenter.Subscribe<object, GetRulesResponse>(this, Messages.RULES_CHANGED, OnRulesChanged);
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<object, GetRulesResponse>(this, Messages.RULES_CHANGED);
        }

        /// <summary>
        /// Reloads the view when the rule list pushed with RULES_CHANGED contains this scheduleId.
        /// Unsaved edits on screen are replaced by the incoming rule, while a message with no
        /// matching id leaves the view untouched.
        /// </summary>
        private void OnRulesChanged(object sender, GetRulesResponse getRulesResponse)
        {
            GetRulesDatum ruleModel = getRulesResponse.data.FirstOrDefault(x => x.id == scheduleId);
            if (ruleModel != null)
            {
                schedule = ruleModel;
                ResetView();
                PopulateViewWithSchedule();
            }
        }

        /// <summary>
        /// Used when a scheduleId was given but no rule was found. It checks all four modes, so
        /// each mode string is added to smartModes, and then turns on the keep-one-mode rule.
        /// </summary>
        private void PreselectSmartMode()
        {
            ModeHomeChecked = true;
            ModeNightChecked = true;
            ModeAwayChecked = true;
            ModeOffChecked = true;

            IsModeUiSet = true;
        }
        /// <summary>
        /// Returns the fields to blank values before PopulateViewWithSchedule runs. Unchecking the
        /// days removes each one from days through the day setters. The modes are cleared before
        /// IsModeUiSet is set to false, so the mode setters still apply the keep-one-mode rule to
        /// the last of the four boxes.
        /// </summary>
        private void ResetView()
        {
            ScheduleName = string.Empty;
            FeedPortionValue = 0;
            Time = TimeSpan.FromMilliseconds(0);

            SundayChecked = false;
            MondayChecked = false;
            TuesdayChecked = false;
            WednesdayChecked = false;
            ThursdayChecked = false;
            FridayChecked = false;
            SaturdayChecked = false;

            ModeHomeChecked = false;
            ModeNightChecked = false;
            ModeAwayChecked = false;
            ModeOffChecked = false;

            IsModeUiSet = false;
        }

        /// <summary>
        /// Unpacks schedule into the bindable properties. Each action's values JSON is parsed as a
        /// list of Value objects, and every non-null value is read with GetIntFromHex into
        /// FeedPortionValue, so with several values the last one wins. Checks are matched by
        /// attribute id; ids that are not listed are ignored. Hour and minute go through a DateTime
        /// constructor, which throws if the hour is outside 0 to 23 or the minute outside 0 to 59.
        /// Weekdays and smart modes are read as JSON lists.
        /// </summary>
        private void PopulateViewWithSchedule()
        {
            createSchedule = false;
            ScheduleName = schedule.name;
            RemoveButtonVisible = true;

            foreach (Models.Responses.Action action in schedule.actions)
            {
                List<Models.Requests.Value> values = JsonConvert.DeserializeObject<List<Models.Requests.Value>>(action.values?.ToString());

                if (values?.Count > 0)
                {
                    foreach (Models.Requests.Value value in values)
                    {
                        if (value.value != null)
                        {
                            FeedPortionValue = Helper.Helper.GetIntFromHex(value.value.ToString());
                        }
                    }
                }
            }

            foreach (Check check in schedule.checks)
            {
                switch (check.attributeId)
                {
                    case AttributeHelper.ATTRIBUTE_ID_HOUR:
                        // The DateTime serves only as a range check; its Hour equals the converted
                        // paramValue, so a paramValue of 7 yields hour 7. If the rule has no hour
                        // check, hour keeps its previous value, which starts at 0.
                        hour = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(check.paramValue), 0, 0, DateTimeKind.Local).Hour;
                        break;
                    case AttributeHelper.ATTRIBUTE_ID_MINUTE:
                        minutes = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, Convert.ToInt32(check.paramValue), 0, DateTimeKind.Local).Minute;
                        break;
                    case AttributeHelper.ATTRIBUTE_ID_WEEKDAYS:
                        // days is replaced by the deserialized list. The day setters below then
                        // add to this same list, and their Contains test keeps each day only once.
                        days = JsonConvert.DeserializeObject<List<int>>(check.paramValue.ToString());
                        break;
                    case AttributeHelper.ATTRIBUTE_ID_SMART_MODE:
                        // Modes are read from templateParamValue, the field the save path writes
                        // the mode list into, not from paramValue.
                        smartModes = JsonConvert.DeserializeObject<List<string>>(check.templateParamValue.ToString());
                        break;
                }
            }

            // Example: hour 7 and minutes 30 give 07:30, and the Time setter also refreshes
            // TimerButtonText.
            Time = new TimeSpan(hour, minutes, 0);

            // Each known day number checks its box. A number outside the DaysOfWeek cases stays in
            // days but shows no box.
            if (days != null)
            {
                foreach (int day in days)
                {
                    switch (day)
                    {
                        case (int)DaysOfWeek.Monday:
                            MondayChecked = true;
                            break;
                        case (int)DaysOfWeek.Tuesday:
                            TuesdayChecked = true;
                            break;
                        case (int)DaysOfWeek.Wednesday:
                            WednesdayChecked = true;
                            break;
                        case (int)DaysOfWeek.Thursday:
                            ThursdayChecked = true;
                            break;
                        case (int)DaysOfWeek.Friday:
                            FridayChecked = true;
                            break;
                        case (int)DaysOfWeek.Saturday:
                            SaturdayChecked = true;
                            break;
                        case (int)DaysOfWeek.Sunday:
                            SundayChecked = true;
                            break;
                    }
                }
            }
            // Mode strings check their boxes while IsModeUiSet is still false from ResetView. A
            // rule with no mode list has its boxes cleared in the else branch, which the setters
            // allow while that flag is off.
            if (smartModes != null && smartModes.Count > 0)
            {
                foreach (string smartMode in smartModes)
                {
                    switch (smartMode)
                    {
                        case TuyaPetFeederConstants.MODE_HOME:
                            ModeHomeChecked = true;
                            break;
                        case TuyaPetFeederConstants.MODE_NIGHT:
                            ModeNightChecked = true;
                            break;
                        case TuyaPetFeederConstants.MODE_AWAY:
                            ModeAwayChecked = true;
                            break;
                        case TuyaPetFeederConstants.MODE_OFF:
                            ModeOffChecked = true;
                            break;
                    }
                }
            }
            else
            {
                if (schedule == null)
                {
                    ModeHomeChecked = true;
                    ModeNightChecked = true;
                    ModeAwayChecked = true;
                    ModeOffChecked = true;
                }
                else
                {
                    ModeHomeChecked = false;
                    ModeNightChecked = false;
                    ModeAwayChecked = false;
                    ModeOffChecked = false;
                }
            }
            // Only from here on does the keep-one-mode rule apply to taps on the mode boxes.
            IsModeUiSet = true;
        }

        /// <summary>
        /// Chooses the zone shown and whether it can be changed, based on the gateway sku and on
        /// whether the rule carries its own timezone. For a "tuya" gateway the zone is editable and
        /// is taken from the rule, else from the gateway, else from the phone's system zone. For
        /// any other sku the zone is locked and shows the gateway's zone. If the rule carries no
        /// timezone and the gateway reports none, a localized not-specified text is shown instead.
        /// </summary>
        private void GetTimeZoneUI()
        {
            selectedGateway = DependencyService.Get<IGatewayService>().GetSelectedGateway();
            gatewayTimeZone = selectedGateway?.tz_iana;
            currentTimeZone = DateTimeZoneProviders.Tzdb.GetSystemDefault();

            if (schedule != null && !string.IsNullOrEmpty(schedule.timezone))
            {
                if (selectedGateway?.sku == "tuya")
                {
                    TimeZone = schedule.timezone;
                    IsChangeTimeZoneEnabled = true;
                }
                else
                {
                    TimeZone = gatewayTimeZone;
                    IsChangeTimeZoneEnabled = false;
                }
            }
            else
            {
                if (selectedGateway?.sku == "tuya")
                {
                    if (!string.IsNullOrEmpty(gatewayTimeZone))
                    {
                        TimeZone = gatewayTimeZone;
                    }
                    else
                    {
                        TimeZone = currentTimeZone.Id;
                    }

                    IsChangeTimeZoneEnabled = true;
                }
                else
                {
                    if (!string.IsNullOrEmpty(gatewayTimeZone))
                    {
                        TimeZone = gatewayTimeZone;
                    }
                    else
                    {
                        TimeZone = Helper.Helper.GetLocalizedString(LocKeys.gateway_time_zone_not_specified);
                    }

                    IsChangeTimeZoneEnabled = false;
                }
            }
        }

        /// <summary>
        /// Hints are shown only for "tuya" gateways. A TimeZone that differs from the gateway's
        /// zone shows the gateway-mismatch hint. Otherwise the phone-zone hint appears if TimeZone
        /// is non-empty and differs from the system zone. Example: gateway and TimeZone both
        /// Europe/Berlin on a phone set to America/New_York give the second hint; with TimeZone set
        /// to Europe/Paris the first hint applies, whatever the phone's zone.
        /// </summary>
        private void UpdatedTimeZoneUI()
        {
            if (selectedGateway?.sku != "tuya")
            {
                IsHintVisible = false;
                return;
            }

            if (!string.IsNullOrEmpty(TimeZone) && !string.Equals(TimeZone, gatewayTimeZone))
            {
                HintText = string.Format(Helper.Helper.GetLocalizedString(LocKeys.saved_time_zone_not_match_gateway_time_zone), gatewayTimeZone);
                IsHintVisible = true;
            }
            else
            {
                IsHintVisible = !string.IsNullOrEmpty(TimeZone) && !string.Equals(currentTimeZone.Id, TimeZone);
                HintText = string.Format(Helper.Helper.GetLocalizedString(LocKeys.advanced_rule_saved_time_zone_not_match_current_time_zone), currentTimeZone.Id);
            }
        }

        /// <summary>
        /// With a loaded rule, the view is reset and repopulated, and then the first action
        /// supplies cluster, endpoint and device for the save path. With no rule and no scheduleId,
        /// a new schedule is preset to the current hour and minute with zero portions and no remove
        /// button. No mode is preselected, so the user must pick one before a save is sent. With a
        /// scheduleId but no rule, only all modes are preselected.
        /// </summary>
        private void UpdateOrSelectDefaultModes()
        {
            if (schedule != null)
            {
                ResetView();
                PopulateViewWithSchedule();

                this.clusterId = schedule.actions[0].clusterId;
                this.endpoint = schedule.actions[0].endpoint;
                this.deviceId = schedule.actions[0].deviceId;
            }
            else
            {
                if (scheduleId == null || scheduleId.Equals(""))
                {
                    ScheduleName = string.Empty;
                    Time = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, 0);
                    FeedPortionValue = 0;

                    RemoveButtonVisible = false;
                }
                else
                {
                    PreselectSmartMode();
                }
            }
        }

        /// <summary>
        /// Resolves each service through the Xamarin.Forms DependencyService; every later
        /// constructor step that uses these fields depends on this having run.
        /// </summary>
        private void InitializeComponent()
        {
            localize = DependencyService.Get<ILocalize>();
            ruleService = DependencyService.Get<IRuleService>();
            logger = DependencyService.Get<ILogManager>().GetLog();
            deviceService = DependencyService.Get<IDeviceService>();
            gatewayService = DependencyService.Get<IGatewayService>();
            metaTablesService = DependencyService.Get<IMetaTablesService>();
            analytics = DependencyService.Get<IAnalytics>();
        }

        /// <summary>
        /// Shows a time picker bottom sheet in 12- or 24-hour form to match the system setting,
        /// seeded with the current Time. A null result leaves Time unchanged; any other result is
        /// applied as the new TimeSpan.
        /// </summary>
        private async void OnTimerButtonClicked(object obj)
        {
            var type = Helper.Helper.IsSystemIn12HourFormat() ? TimeInputType.Time12Hours : TimeInputType.Time24Hours;
            var result = await BottomSheetControl.DisplayBottomSheet(new TimePickerPresenter(Helper.Helper.GetLocalizedString(LocKeys.select_time_title), Time,
                type), new System.Threading.CancellationToken());
            if (result != null)
            {
                Time = (TimeSpan)result;
            }
        }

        /// <summary>
        /// Offers the portion values from SetFeedPortionPicker, with the current value preselected
        /// as text. Only a result that parses as an int is applied; a null, empty or non-numeric
        /// string leaves FeedPortionValue as it is.
        /// </summary>
        private async void OnFeedPortionClicked(object obj)
        {
            var items = Helper.Helper.SetFeedPortionPicker();
            var result = await BottomSheetControl.DisplayBottomSheet(new ValueSliderPresenter(Helper.Helper.GetLocalizedString(LocKeys.pet_feeder_scheduler_select_feed_portion), items, FeedPortionValue.ToString(), string.Empty, false, null, false)) as string;
            int valueParse;

            if (result != null && !string.IsNullOrEmpty(result) && int.TryParse(result, out valueParse))
            {
                this.FeedPortionValue = valueParse;
            }
        }

        /// <summary>
        /// Steps down only from values 1 to 10, so the stepper stops at 0. A value above 10 is left
        /// unchanged by both this button and the increase button.
        /// </summary>
        private void DecreaseFeedPortionClicked(object obj)
        {
            if (this.FeedPortionValue <= 10 && this.FeedPortionValue > 0)
            {
                this.FeedPortionValue--;
            }
        }

        /// <summary>
        /// Steps up only from values 0 to 9, so the stepper stops at 10. Each change recalculates
        /// FeedAmount through the FeedPortionValue setter.
        /// </summary>
        private void OnIncreaseFeedPortionClicked(object obj)
        {
            if (this.FeedPortionValue >= 0 && this.FeedPortionValue < 10)
            {
                this.FeedPortionValue++;
            }
        }

        /// <summary>
        /// Opens the time zone page modally, seeded with the current zone. This view model exposes
        /// ReturnedTimeZone under ITimeZonePageViewModel, and that property maps onto TimeZone.
        /// </summary>
        private void OnChangeTimeZoneClicked(object obj)
        {
            Helper.Helper.LaunchModalPage(new NavigationPage(new ChangeTimeZonePage(TimeZone)), false, false);
        }

        /// <summary>
        /// Validates, then builds and sends a saveRules request. The checks run in the order name,
        /// days, portion, and the first failure tracks an error, shows a toast and returns. The
        /// request holds one rule with hour, minute, weekday and smart-mode checks and one feed
        /// action. If smartModes is empty nothing is sent. The upload runs inside Task.Run; any
        /// response pops the page whatever its status, while an exception shows an error and keeps
        /// the page open.
        /// </summary>
        private void OnSaveScheduleClicked(object obj)
        {
            if (string.IsNullOrEmpty(ScheduleName))
            {
                DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString(LocKeys.scheduler_details_specify_name));
                ShowToast(Helper.Helper.GetLocalizedString(LocKeys.scheduler_details_specify_name), ToastNotificationType.Error, Helper.Helper.GetLocalizedString(LocKeys.toast_button_ok));
                return;
            }
            if (this.days == null || days.Count == 0)
            {
                DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString(LocKeys.scheduler_details_specify_day));
                ShowToast(Helper.Helper.GetLocalizedString(LocKeys.scheduler_details_specify_day), ToastNotificationType.Error, Helper.Helper.GetLocalizedString(LocKeys.toast_button_ok));
                return;

            }
            if (this.FeedPortionValue <= 0)
            {
                DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString(LocKeys.pet_feeder_scheduler_specify_feed_portion));
                ShowToast(Helper.Helper.GetLocalizedString(LocKeys.pet_feeder_scheduler_specify_feed_portion), ToastNotificationType.Error, Helper.Helper.GetLocalizedString(LocKeys.toast_button_ok));
                return;
            }

            try
            {
                List<Check> checks = new List<Check>();
                List<Models.Responses.Action> actions = new List<Models.Responses.Action>();
                List<EditRuleDatum> rules = new List<EditRuleDatum>();

                string GatewayID = DependencyService.Get<IGatewayService>().GetSelectedGateway()?.gatewayId;

                // action, module and function name the gateway call; gatewayId is the selected
                // gateway's id, or null if no gateway is selected.
                EditRuleRequest addScheduleRequest = new EditRuleRequest
                {
                    action = "gatewayAction",
                    module = "gateway",
                    function = "saveRules",
                    gatewayId = GatewayID,
                    @params = new List<EditRuleParam>()
                };

                //Time stuff
                checks.Add(new Check()
                {
                    attributeId = "0004",
                    clusterId = "0000",
                    deviceId = "TIME",
                    endpoint = "01",
                    gatewayId = "TIME",
                    paramValue = new DateTime(Time.Ticks, DateTimeKind.Utc).Hour,
                    value = new List<object>() { "is", new DateTime(Time.Ticks).Hour },
                    timezone = selectedGateway.sku == "tuya" ? TimeZone : !string.IsNullOrEmpty(gatewayTimeZone) ? gatewayTimeZone : this.currentTimeZone.Id,
                    timezoneReference = string.Equals(this.TimeZone, gatewayTimeZone) || !string.Equals(selectedGateway.sku, "tuya") ? TimeZoneReference.home.ToString() : TimeZoneReference.manual.ToString()
                });

                // Hour and minute are sent as two checks, with paramValue holding the bare number
                // and value the condition pair. Both come from a DateTime built from Time.Ticks,
                // so a Time of 07:30 gives 7 for the hour check and 30 for this one. Each check
                // repeats the rule's timezone: TimeZone for a "tuya" gateway, else the gateway
                // zone, else the phone zone. timezoneReference is home when TimeZone equals the
                // gateway zone or the gateway is not "tuya", and manual otherwise. With no
                // selected gateway, the sku read throws and the outer catch reports a save error.
                checks.Add(new Check()
                {
                    attributeId = "0005",
                    clusterId = "0000",
                    deviceId = "TIME",
                    endpoint = "01",
                    gatewayId = "TIME",
                    paramValue = new DateTime(Time.Ticks, DateTimeKind.Utc).Minute,
                    value = new List<object>() { "is", new DateTime(Time.Ticks).Minute },
                    timezone = selectedGateway.sku == "tuya" ? TimeZone : !string.IsNullOrEmpty(gatewayTimeZone) ? gatewayTimeZone : this.currentTimeZone.Id,
                    timezoneReference = string.Equals(this.TimeZone, gatewayTimeZone) || !string.Equals(selectedGateway.sku, "tuya") ? TimeZoneReference.home.ToString() : TimeZoneReference.manual.ToString()
                });

                // enabled and id follow createSchedule: a new rule is sent enabled and without an
                // id, while a loaded or duplicated one keeps schedule.enabled and sends
                // scheduleId.
                EditRuleDatum rule = new EditRuleDatum
                {
                    enabled = createSchedule ? true : this.schedule.enabled,
                    id = createSchedule ? null : scheduleId,
                    type = "scheduler",
                    name = this.ScheduleName,
                    timezone = selectedGateway.sku == "tuya" ? TimeZone : !string.IsNullOrEmpty(gatewayTimeZone) ? gatewayTimeZone : this.currentTimeZone.Id,
                    timezoneReference = string.Equals(this.TimeZone, gatewayTimeZone) || !string.Equals(selectedGateway.sku, "tuya") ? TimeZoneReference.home.ToString() : TimeZoneReference.manual.ToString()
                };

                rules.Add(rule);

                // Weekdays become alternating conditions and "or" joiners, and the trailing "or"
                // is then dropped. Example: days [1, 3] becomes [["is", 1], "or", ["is", 3]],
                // while paramValue carries the raw list [1, 3] that PopulateViewWithSchedule reads
                // back. The validation above ensures days has at least one entry, so there is
                // always a trailing item to remove.
                List<object> ValueList = new List<object>() { };
                foreach (var intDay in days)
                {
                    ValueList.Add(new List<object>() { "is", intDay });
                    ValueList.Add("or");
                }
                if (days != null)
                    ValueList.RemoveAt(ValueList.Count - 1);
                Check WeekDayCheck = new Check()
                {
                    attributeId = "0007",
                    clusterId = "0000",
                    deviceId = "TIME",
                    endpoint = "01",
                    gatewayId = "TIME",
                    paramValue = days,
                    value = ValueList,
                    timezone = selectedGateway.sku == "tuya" ? TimeZone : !string.IsNullOrEmpty(gatewayTimeZone) ? gatewayTimeZone : this.currentTimeZone.Id,
                    timezoneReference = string.Equals(this.TimeZone, gatewayTimeZone) || !string.Equals(selectedGateway.sku, "tuya") ? TimeZoneReference.home.ToString() : TimeZoneReference.manual.ToString()
                };

                checks.Add(WeekDayCheck);

                // Always true after the validation above. The action targets this device's cluster
                // and endpoint and carries the portion count encoded by GetHexFromInt with a width
                // of 4, the form PopulateViewWithSchedule decodes with GetIntFromHex. Its
                // gatewayId comes from a fresh device lookup.
                if (FeedPortionValue > 0)
                {
                    actions.Add(new Models.Responses.Action()
                    {
                        action = GatewayConstants.sendGeneralCmd,
                        clusterId = this.clusterId,
                        endpoint = this.endpoint,
                        cmdId = "02",
                        deviceId = this.deviceId,
                        gatewayId = deviceService.GetDevice(this.deviceId).gatewayId,
                        values = new List<Models.Requests.Value>()
                {
                    new Models.Requests.Value()
                    {
                        id = "0000",
                        value = Helper.Helper.GetHexFromInt(FeedPortionValue, 4),
                    }
                }
                    });

                }
                // The mode list is joined the same way as the days. This check targets the gateway
                // itself: deviceId is the gateway id with its colons removed, so AA:BB:CC becomes
                // AABBCC. The list also goes into templateParamValue under the templateParamId
                // smartmode.
                if (smartModes != null && smartModes.Count > 0)
                {
                    List<object> ValueListSmart = new List<object>() { };
                    foreach (var intDay in smartModes)
                    {
                        ValueListSmart.Add(new List<object>() { "is", intDay });
                        ValueListSmart.Add("or");
                    }
                    if (smartModes != null)
                        ValueListSmart.RemoveAt(ValueListSmart.Count - 1);

                    Check SmartModeCheck = new Check()
                    {
                        gatewayId = GatewayID,
                        attributeId = "FFF1",
                        clusterId = "0000",
                        deviceId = GatewayID.Replace(":", string.Empty),
                        endpoint = "00",
                        templateParamId = "smartmode",
                        templateParamValue = smartModes,
                        value = ValueListSmart,
                    };

                    checks.Add(SmartModeCheck);

                }

                // A rule is sent only when at least one mode is selected. Otherwise a toast is
                // shown and the page stays open with no indicator displayed.
                if (smartModes == null || smartModes.Count == 0)
                {

                    // The tracked error uses the localized text, while Helper.ShowToast is handed
                    // the LocKeys key itself.
                    DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString(LocKeys.toast_missing_smart_mode_check));
                    Helper.Helper.ShowToast(LocKeys.toast_missing_smart_mode_check);
                }
                else
                {
                    // rules holds only the single rule built above, so index 0 is that rule.
                    rules[0].checks = checks;
                    rules[0].actions = actions;

                    addScheduleRequest.@params.Add(new EditRuleParam()
                    {
                        rules = rules
                    });

                    DisplayIndicator(Helper.Helper.GetLocalizedString(LocKeys.indicator_message_saving));
                    // The upload runs off the UI thread. Popping the page is marshalled back with
                    // BeginInvokeOnMainThread, while the toast and indicator calls are made
                    // directly from the task.
                    Task.Run(async () =>
                    {

                        try
                        {
                            var response = await ruleService.UpdateScheduleAsync(addScheduleRequest);
                            HideIndicator();

                            // Success means a status equal to GatewayConstants.ok. Any other
                            // status shows an error toast, and in both cases the page is popped
                            // afterwards.
                            if (string.Equals(response.status, GatewayConstants.ok))
                            {
                                ShowToast(Helper.Helper.GetLocalizedString(LocKeys.edit_rule_page_save_rule), ToastNotificationType.Success, Helper.Helper.GetLocalizedString(LocKeys.toast_button_ok));
                                analytics.TrackSelectRuleSchedulerModes(smartModes);
                            }
                            else
                            {
                                DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString(LocKeys.edit_rule_page_save_rule_error));
                                ShowToast(Helper.Helper.GetLocalizedString(LocKeys.edit_rule_page_save_rule_error), ToastNotificationType.Error, Helper.Helper.GetLocalizedString(LocKeys.toast_button_ok));
                            }

                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                Helper.Helper.PopCurrentPage();
                            });
                        }
                        catch (Exception ex)
                        {
                            DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString(LocKeys.edit_rule_page_save_rule_error));
                            ShowToast(Helper.Helper.GetLocalizedString(LocKeys.edit_rule_page_save_rule_error), ToastNotificationType.Error, Helper.Helper.GetLocalizedString(LocKeys.toast_button_ok));
                            logger.Error("Exception Rule edit: " + ex.Message, PlatformInterfaces.LogsToWrite.ViewmodeLogs);
                            HideIndicator();
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString(LocKeys.edit_rule_page_save_rule_error));
                ShowToast(Helper.Helper.GetLocalizedString(LocKeys.edit_rule_page_save_rule_error), ToastNotificationType.Error, Helper.Helper.GetLocalizedString(LocKeys.toast_button_ok));
                logger.Error("Exception Rule edit: " + ex.Message, PlatformInterfaces.LogsToWrite.ViewmodeLogs);
                HideIndicator();
            }
        }

        /// <summary>
        /// Deletes the rule by scheduleId after a confirm dialog; cancelling does nothing. As with
        /// saving, any response pops the page, while an exception keeps it open after an error
        /// toast and a log entry.
        /// </summary>
        private async void OnRemoveRuleClicked(object obj)
        {
            if (await Helper.Helper.ShowConfirmDialog(LocKeys.edit_rule_remove_title, LocKeys.edit_rule_remove_message, LocKeys.remove, LocKeys.cancel))
            {
                try
                {
                    DisplayIndicator(Helper.Helper.GetLocalizedString(LocKeys.indicator_message));

                    var response = await ruleService.DeleteRuleAsync(scheduleId);
                    HideIndicator();

                    if (string.Equals(response.status, GatewayConstants.ok))
                    {
                        ShowToast(Helper.Helper.GetLocalizedString(LocKeys.rulepage_rule_removed), ToastNotificationType.Success, Helper.Helper.GetLocalizedString(LocKeys.toast_button_ok));
                    }
                    else
                    {
                        DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString(LocKeys.rule_page_rule_remove_error));
                        ShowToast(Helper.Helper.GetLocalizedString(LocKeys.rule_page_rule_remove_error), ToastNotificationType.Error, Helper.Helper.GetLocalizedString(LocKeys.toast_button_ok));
                    }

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        Helper.Helper.PopCurrentPage();
                    });

                }
                catch (Exception ex)
                {
                    DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString(LocKeys.rule_page_rule_remove_error));
                    ShowToast(Helper.Helper.GetLocalizedString(LocKeys.rule_page_rule_remove_error), ToastNotificationType.Error, Helper.Helper.GetLocalizedString(LocKeys.toast_button_ok));
                    logger.Error("Exception Rule remove: " + ex.Message, PlatformInterfaces.LogsToWrite.ViewmodeLogs);
                    HideIndicator();
                }
            }
        }

        /// <summary>
        /// Packs the current on-screen state, unsaved edits included, into a rule through
        /// GetUpdatedUIData and opens a fresh details page on it with scheduleId null. That routes
        /// the new page through the duplicate constructor, which adds the copy prefix.
        /// </summary>
        private void OnDuplicateScheduleClicked(object obj)
        {
            Helper.Helper.NavigatePage(new TuyaPetFeederSchedulerDetailsPage(GetUpdatedUIData().ToGetRuleDatum(), null, deviceId, clusterId, endpoint, false));
        }

        /// <summary>
        /// Builds the same rule body as OnSaveScheduleClicked but without validating or sending it,
        /// for use by duplication. It differs in three ways: the days list is joined only when it
        /// is not null, the feed action carries no gatewayId, and no name prefix is added here.
        /// With FeedPortionValue at 0 the rule has no action, and with no mode selected it has no
        /// smart-mode check.
        /// </summary>
        private EditRuleDatum GetUpdatedUIData()
        {
            List<Check> checks = new List<Check>();
            List<Models.Responses.Action> actions = new List<Models.Responses.Action>();

            string GatewayID = DependencyService.Get<IGatewayService>().GetSelectedGateway()?.gatewayId;

            var rule = new EditRuleDatum
            {
                enabled = createSchedule ? true : this.schedule.enabled,
                id = createSchedule ? null : scheduleId,
                type = "scheduler",
                name = this.ScheduleName,
                timezone = selectedGateway.sku == "tuya" ? TimeZone : !string.IsNullOrEmpty(gatewayTimeZone) ? gatewayTimeZone : this.currentTimeZone.Id,
                timezoneReference = string.Equals(this.TimeZone, gatewayTimeZone) || !string.Equals(selectedGateway.sku, "tuya") ? TimeZoneReference.home.ToString() : TimeZoneReference.manual.ToString()
            };

            //Time stuff
            checks.Add(new Check()
            {
                attributeId = "0004",
                clusterId = "0000",
                deviceId = "TIME",
                endpoint = "01",
                gatewayId = "TIME",
                paramValue = new DateTime(Time.Ticks, DateTimeKind.Utc).Hour,
                value = new List<object>() { "is", new DateTime(Time.Ticks).Hour },
                timezone = selectedGateway.sku == "tuya" ? TimeZone : !string.IsNullOrEmpty(gatewayTimeZone) ? gatewayTimeZone : this.currentTimeZone.Id,
                timezoneReference = string.Equals(this.TimeZone, gatewayTimeZone) || !string.Equals(selectedGateway.sku, "tuya") ? TimeZoneReference.home.ToString() : TimeZoneReference.manual.ToString()
            });

            checks.Add(new Check()
            {
                attributeId = "0005",
                clusterId = "0000",
                deviceId = "TIME",
                endpoint = "01",
                gatewayId = "TIME",
                paramValue = new DateTime(Time.Ticks, DateTimeKind.Utc).Minute,
                value = new List<object>() { "is", new DateTime(Time.Ticks).Minute },
                timezone = selectedGateway.sku == "tuya" ? TimeZone : !string.IsNullOrEmpty(gatewayTimeZone) ? gatewayTimeZone : this.currentTimeZone.Id,
                timezoneReference = string.Equals(this.TimeZone, gatewayTimeZone) || !string.Equals(selectedGateway.sku, "tuya") ? TimeZoneReference.home.ToString() : TimeZoneReference.manual.ToString()
            });

            List<object> ValueList = new List<object>() { };
            // A null days list leaves ValueList empty, so the weekday check carries no conditions.
            if (days != null)
            {
                foreach (var intDay in days)
                {
                    ValueList.Add(new List<object>() { "is", intDay });
                    ValueList.Add("or");
                }
                ValueList.RemoveAt(ValueList.Count - 1);
            }

            Check WeekDayCheck = new Check()
            {
                attributeId = "0007",
                clusterId = "0000",
                deviceId = "TIME",
                endpoint = "01",
                gatewayId = "TIME",
                paramValue = days,
                value = ValueList,
                timezone = selectedGateway.sku == "tuya" ? TimeZone : !string.IsNullOrEmpty(gatewayTimeZone) ? gatewayTimeZone : this.currentTimeZone.Id,
                timezoneReference = string.Equals(this.TimeZone, gatewayTimeZone) || !string.Equals(selectedGateway.sku, "tuya") ? TimeZoneReference.home.ToString() : TimeZoneReference.manual.ToString()
            };

            checks.Add(WeekDayCheck);

            if (FeedPortionValue > 0)
            {
                actions.Add(new Models.Responses.Action()
                {
                    action = GatewayConstants.sendGeneralCmd,
                    clusterId = this.clusterId,
                    endpoint = this.endpoint,
                    cmdId = "02",
                    deviceId = this.deviceId,
                    values = new List<Models.Requests.Value>()
                    {
                        new Models.Requests.Value()
                        {
                            id = "0000",
                            value = Helper.Helper.GetHexFromInt(FeedPortionValue, 4),
                        }
                    }
                });

            }
            // A rule built with no selected modes carries no smart-mode check at all.
            if (smartModes != null && smartModes.Count > 0)
            {
                List<object> ValueListSmart = new List<object>() { };
                foreach (var intDay in smartModes)
                {
                    ValueListSmart.Add(new List<object>() { "is", intDay });
                    ValueListSmart.Add("or");
                }
                ValueListSmart.RemoveAt(ValueListSmart.Count - 1);

                Check SmartModeCheck = new Check()
                {
                    gatewayId = GatewayID,
                    attributeId = "FFF1",
                    clusterId = "0000",
                    deviceId = GatewayID.Replace(":", string.Empty),
                    endpoint = "00",
                    templateParamId = "smartmode",
                    templateParamValue = smartModes,
                    value = ValueListSmart,
                };

                checks.Add(SmartModeCheck);

            }
            // The checks go in the order hour, minute, weekday and then the optional mode check;
            // the action list is empty or holds the one feed action.
            rule.checks = checks;
            rule.actions = actions;
            return rule;
        }

        /// <summary>
        /// Multiplies the portion count by the per-portion amount read from attribute 0001 of the
        /// device's FF96 capability on this endpoint, and formats the product with a g suffix: 3
        /// portions at 5 give "15 g". Returns an empty string when the device, the capability, the
        /// attribute or its value is missing.
        /// </summary>
        private string CalculateFoodAmount()
        {
            string foodAmount = string.Empty;
            var device = deviceService.GetDevice(deviceId);
            if (device != null)
            {
                var incap = Helper.Helper.TryGetIncap(device, device.id, endpoint, "FF96");
                if (incap != null && Helper.Helper.DoesAttributeExists(incap, "0001"))
                {
                    int? screwAmount = Helper.Helper.TryGetAttribute<int?>(incap, "0001");
                    if (screwAmount.HasValue && FeedPortionValue >= 0)
                    {
                        foodAmount = string.Format("{0} {1}", FeedPortionValue * screwAmount, "g");
                    }
                }
            }
            return foodAmount;
        }

        /// <summary>
        /// Adds a day at most once and creates the list on first use. RemoveFromDaysList also
        /// creates an empty list, so after either call days is not null.
        /// </summary>
        private void AddToDaysList(int dayNumber)
        {
            if (this.days == null)
            {
                this.days = new List<int>();
            }
            if (!this.days.Contains(dayNumber))
            {
                this.days.Add(dayNumber);
            }
        }

        private void RemoveFromDaysList(int dayNumber)
        {
            if (this.days == null)
            {
                this.days = new List<int>();
            }
            if (this.days.Contains(dayNumber))
            {
                this.days.Remove(dayNumber);
            }
        }

        /// <summary>
        /// Mode strings get the same add-once and remove-if-present handling as days; the mode
        /// setters call these with home, night, away and off.
        /// </summary>
        private void AddToSmartModes(string mode)
        {
            if (this.smartModes == null)
            {
                this.smartModes = new List<string>();
            }
            if (!this.smartModes.Contains(mode))
            {
                this.smartModes.Add(mode);
            }
        }

        private void RemoveFromSmartModes(string mode)
        {
            if (this.smartModes == null)
            {
                this.smartModes = new List<string>();
            }
            if (this.smartModes.Contains(mode))
            {
                this.smartModes.Remove(mode);
            }
        }

        public string TimeZone
        {
            get
            {
                return timeZone;
            }
            set
            {
                SetProperty(ref timeZone, value);
            }
        }

        public bool IsHintVisible
        {
            get
            {
                return isHintVisible;
            }
            set
            {
                SetProperty(ref isHintVisible, value);
            }
        }

        public string HintText
        {
            get
            {
                return hintText;
            }
            set
            {
                SetProperty(ref hintText, value);
            }
        }

        public bool IsChangeTimeZoneEnabled
        {
            get
            {
                return isChangeTimeZoneEnabled;
            }
            set
            {
                SetProperty(ref isChangeTimeZoneEnabled, value);
            }
        }

        public string DeviceName
        {
            get
            {
                return deviceName;
            }
            set
            {
                SetProperty(ref deviceName, value);
            }
        }

        public bool IsDeviceNameVisible
        {
            get
            {
                return isDeviceNameVisible;
            }
            set
            {
                SetProperty(ref isDeviceNameVisible, value);
            }
        }

        public string ScheduleName
        {
            get
            {
                return scheduleName;
            }
            set
            {
                SetProperty(ref scheduleName, value);
            }
        }

        public string TimerButtonText
        {
            get
            {
                return timerButtonText;
            }
            set
            {
                SetProperty(ref timerButtonText, value);
            }
        }

        /// <summary>
        /// A localized label followed by " :", built again on every read.
        /// </summary>
        public string FeedAmountCaption => Helper.Helper.GetLocalizedString(LocKeys.pet_feeder_feed_amount) + " :";

        public string FeedAmount
        {
            get
            {
                return feedAmount;
            }
            set
            {
                SetProperty(ref feedAmount, value);
            }
        }

        /// <summary>
        /// FeedAmount is recomputed only when the value actually changes, so setting the same
        /// number again causes no device lookup.
        /// </summary>
        public int FeedPortionValue
        {
            get
            {
                return feedPortionValue;
            }
            set
            {
                if (feedPortionValue != value)
                {
                    SetProperty(ref feedPortionValue, value);
                    FeedAmount = CalculateFoodAmount();
                }
            }
        }

        public bool RemoveButtonVisible
        {
            get
            {
                return removeButtonVisible;
            }
            set
            {
                SetProperty(ref removeButtonVisible, value);
            }
        }

        /// <summary>
        /// Also drives IsSaveVisible as its inverse: setting this true hides Save and setting it
        /// false shows it.
        /// </summary>
        public bool DeviceNotFound
        {
            get
            {
                return deviceNotFound;
            }
            set
            {
                SetProperty(ref deviceNotFound, value);
                if (value)
                {
                    IsSaveVisible = false;
                }
                else
                {
                    IsSaveVisible = true;
                }
            }
        }

        public bool IsSaveVisible
        {
            get
            {
                return isSaveVisible;
            }
            set
            {
                SetProperty(ref isSaveVisible, value);
            }
        }

        /// <summary>
        /// Each command is created in the first constructor and is getter-only, so the bindings
        /// stay fixed for the life of the view model.
        /// </summary>
        public ICommand ChangeTimeZoneCommand { get; }
        public ICommand OnSaveScheduleCommand { get; }
        public ICommand OnTimerButtonClickCommand { get; }
        public ICommand FeedPortionTappedCommand { get; }
        public ICommand IncreaseFeedPortionCommand { get; }
        public ICommand DecreaseFeedPortionCommand { get; }
        public ICommand RemoveScheduledCommand { get; }
        public ICommand DuplicateCommand { get; }

        /// <summary>
        /// Every set, even to the same value, reformats TimerButtonText by adding Time to today's
        /// date and applying the helper's short time format, so 07:30 appears in the user's clock
        /// style.
        /// </summary>
        public TimeSpan Time
        {
            get
            {
                return time;
            }
            set
            {
                SetProperty(ref time, value);
                TimerButtonText = DateTime.Today.Add(time).ToString(Helper.Helper.ToShortTimeFormat());
            }
        }

        /// <summary>
        /// Each day setter stores the box state and mirrors it into days by adding or removing that
        /// day's DaysOfWeek number, so the list and the seven boxes stay in step.
        /// </summary>
        public bool MondayChecked
        {
            get
            {
                return mondayChecked;
            }
            set
            {
                SetProperty(ref mondayChecked, value);
                if (value)
                {
                    AddToDaysList((int)DaysOfWeek.Monday);
                }
                else
                {
                    RemoveFromDaysList((int)DaysOfWeek.Monday);
                }
            }
        }

        public bool TuesdayChecked
        {
            get
            {
                return tuesdayChecked;
            }
            set
            {
                SetProperty(ref tuesdayChecked, value);
                if (value)
                {
                    AddToDaysList((int)DaysOfWeek.Tuesday);
                }
                else
                {
                    RemoveFromDaysList((int)DaysOfWeek.Tuesday);
                }
            }
        }

        public bool WednesdayChecked
        {
            get
            {
                return wednesdayChecked;
            }
            set
            {
                SetProperty(ref wednesdayChecked, value);
                if (value)
                {
                    AddToDaysList((int)DaysOfWeek.Wednesday);
                }
                else
                {
                    RemoveFromDaysList((int)DaysOfWeek.Wednesday);
                }
            }
        }

        public bool ThursdayChecked
        {
            get
            {
                return thursdayChecked;
            }
            set
            {
                SetProperty(ref thursdayChecked, value);
                if (value)
                {
                    AddToDaysList((int)DaysOfWeek.Thursday);
                }
                else
                {
                    RemoveFromDaysList((int)DaysOfWeek.Thursday);
                }
            }
        }

        public bool FridayChecked
        {
            get
            {
                return fridayChecked;
            }
            set
            {
                SetProperty(ref fridayChecked, value);
                if (value)
                {
                    AddToDaysList((int)DaysOfWeek.Friday);
                }
                else
                {
                    RemoveFromDaysList((int)DaysOfWeek.Friday);
                }
            }
        }

        public bool SaturdayChecked
        {
            get
            {
                return saturdayChecked;
            }
            set
            {
                SetProperty(ref saturdayChecked, value);
                if (value)
                {
                    AddToDaysList((int)DaysOfWeek.Saturday);
                }
                else
                {
                    RemoveFromDaysList((int)DaysOfWeek.Saturday);
                }
            }
        }

        public bool SundayChecked
        {
            get
            {
                return sundayChecked;
            }
            set
            {
                SetProperty(ref sundayChecked, value);
                if (value)
                {
                    AddToDaysList((int)DaysOfWeek.Sunday);
                }
                else
                {
                    RemoveFromDaysList((int)DaysOfWeek.Sunday);
                }
            }
        }

        public bool IsModeUiSet
        {
            get
            {
                return isModeUiSet;
            }
            set
            {
                SetProperty(ref isModeUiSet, value);
            }
        }

        /// <summary>
        /// Once IsModeUiSet is true, the mode setters keep at least one mode checked. Clearing the
        /// last checked mode stores false and then sets the property true again through the
        /// recursive call, which adds the mode back to smartModes, so the box springs back. While
        /// IsModeUiSet is false, or while another mode is still checked, clearing simply removes
        /// the mode. Checking always adds it, and AddToSmartModes ignores repeats.
        /// </summary>
        public bool ModeHomeChecked
        {
            get
            {
                return modeHomeChecked;
            }
            set
            {
                if (!value)
                {
                    if (!ModeAwayChecked && !ModeNightChecked && !ModeOffChecked)
                    {
                        if (isModeUiSet)
                        {
                            SetProperty(ref modeHomeChecked, value);
                            ModeHomeChecked = true;
                            AddToSmartModes("home");
                        }
                        else
                        {
                            SetProperty(ref modeHomeChecked, value);
                            RemoveFromSmartModes("home");
                        }
                    }
                    else
                    {
                        SetProperty(ref modeHomeChecked, value);
                        RemoveFromSmartModes("home");
                    }
                }
                else
                {
                    SetProperty(ref modeHomeChecked, value);
                    AddToSmartModes("home");
                }
            }
        }

        /// <summary>
        /// Follows the same keep-one-mode rule as ModeHomeChecked, for the night mode string.
        /// </summary>
        public bool ModeNightChecked
        {
            get
            {
                return modeNightChecked;
            }
            set
            {
                if (!value)
                {
                    if (!ModeAwayChecked && !ModeHomeChecked && !ModeOffChecked)
                    {
                        if (isModeUiSet)
                        {
                            SetProperty(ref modeNightChecked, value);
                            ModeNightChecked = true;
                            AddToSmartModes("night");
                        }
                        else
                        {
                            SetProperty(ref modeNightChecked, value);
                            RemoveFromSmartModes("night");
                        }
                    }
                    else
                    {
                        SetProperty(ref modeNightChecked, value);
                        RemoveFromSmartModes("night");
                    }
                }
                else
                {
                    SetProperty(ref modeNightChecked, value);
                    AddToSmartModes("night");
                }
            }
        }

        /// <summary>
        /// Follows the same keep-one-mode rule as ModeHomeChecked, for the off mode string.
        /// </summary>
        public bool ModeOffChecked
        {
            get
            {
                return modeOffChecked;
            }
            set
            {
                if (!value)
                {
                    if (!ModeAwayChecked && !ModeHomeChecked && !ModeNightChecked)
                    {
                        if (isModeUiSet)
                        {
                            SetProperty(ref modeOffChecked, value);
                            ModeOffChecked = true;
                            AddToSmartModes("off");
                        }
                        else
                        {
                            SetProperty(ref modeOffChecked, value);
                            RemoveFromSmartModes("off");
                        }
                    }
                    else
                    {
                        SetProperty(ref modeOffChecked, value);
                        RemoveFromSmartModes("off");
                    }
                }
                else
                {
                    SetProperty(ref modeOffChecked, value);
                    AddToSmartModes("off");
                }
            }
        }

        /// <summary>
        /// Follows the same keep-one-mode rule as ModeHomeChecked, for the away mode string.
        /// </summary>
        public bool ModeAwayChecked
        {
            get
            {
                return modeAwayChecked;
            }
            set
            {
                if (!value)
                {
                    if (!ModeHomeChecked && !ModeNightChecked && !ModeOffChecked)
                    {
                        if (isModeUiSet)
                        {
                            SetProperty(ref modeAwayChecked, value);
                            ModeAwayChecked = true;
                            AddToSmartModes("away");
                        }
                        else
                        {
                            SetProperty(ref modeAwayChecked, value);
                            RemoveFromSmartModes("away");
                        }
                    }
                    else
                    {
                        SetProperty(ref modeAwayChecked, value);
                        RemoveFromSmartModes("away");
                    }
                }
                else
                {
                    SetProperty(ref modeAwayChecked, value);
                    AddToSmartModes("away");
                }
            }
        }
        #region ITimeZonePageViewModel

        /// <summary>
        /// ITimeZonePageViewModel access to the chosen zone. Reads and writes pass straight through
        /// to TimeZone, and the hint catches up on the next UpdatedTimeZoneUI call in
        /// OnViewModelActiveAsync.
        /// </summary>
        public string ReturnedTimeZone
        {
            get
            {
                return this.TimeZone;
            }
            set
            {
                this.TimeZone = value;
            }
        }

        #endregion
    }
}
