/*
 * Backs a page that creates, edits or removes a time-based schedule rule for one device endpoint.
 * A constructor loads the rule by id or takes one directly, keeps it in originalschedule, and
 * works on the result of Helper.CopyRuleObject. It shows that rule in the bindable properties by
 * calling ResetView and then PopulateViewWithSchedule. The day and smart-mode checkbox setters
 * keep the days and smartModes lists in step with the UI. OnSaveScheduleClicked turns those lists,
 * Time, Duration and the switch into a save_rules request sent in the background. While the page
 * is active, RULES_CHANGED messages refresh the view, and saving or removing ends by popping the
 * page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Newtonsoft.Json;
using ZenriDex.Controls;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.Rules;
using ZenriDex.Helper;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;
using Action = ZenriDex.Models.Responses.Action;

namespace ZenriDex.ViewModels.Rule
{
    /// <summary>
    /// Derived view models can change the switch commands through the virtual Get...Command methods
    /// and IsSwitchEnabled, and set labels in SetDefaultText. The protected constructors build an
    /// instance without navigation or pickers.
    /// </summary>
    public class SchedulerDetailsPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Id used to match RULES_CHANGED data and to delete the rule. Save sends it only when
        /// createSchedule is false.
        /// </summary>
        private string scheduleId;
        /// <summary>
        /// schedule is the working rule shown on the page and starts as Helper.CopyRuleObject of
        /// originalschedule. OnRulesChanged replaces schedule directly with the received datum.
        /// </summary>
        private GetRulesDatum schedule;
        private GetRulesDatum originalschedule;

        /// <summary>
        /// Hour and minute parsed from the rule's 0004 and 0005 checks and combined into Time.
        /// </summary>
        private int hour;
        private int minutes;
        /// <summary>
        /// Selected weekdays as 1 (Monday) to 7 (Sunday), kept up to date by the day setters
        /// through AddToDaysList and RemoveFromDaysList and sent as the 0007 check. Save refuses to
        /// run while this list is null or empty.
        /// </summary>
        private List<int> days;
        /// <summary>
        /// Selected smart modes (home, night, away, off), kept up to date by the mode setters and
        /// sent as the FFF1 check. Save stops with a toast when it is null or empty.
        /// </summary>
        private List<string> smartModes;

        private TimePicker timePicker;
        private TimePicker24Hours durationPicker;
        /// <summary>
        /// True until PopulateViewWithSchedule loads an existing rule. On save it marks the rule as
        /// new, so it is sent without an id and enabled, instead of as an edit.
        /// </summary>
        private bool createSchedule;

        private readonly IRuleService ruleService;
        private readonly ILogger logger;
        private readonly ILocalize localize;

        /// <summary>
        /// Its token is passed to the remove confirmation dialog.
        /// </summary>
        private readonly CancellationTokenSource cancelSrc;

        private readonly INavigation navigation;
        /// <summary>
        /// Device target of the sendActionCmd and extendDelayedAction actions. Being readonly, only
        /// constructors set these; the scheduleId-only constructor takes them from the rule's first
        /// action.
        /// </summary>
        private readonly string clusterId;
        private readonly string endpoint;
        protected readonly string deviceId;
        private string openCloseDeviceText;

        private readonly ICommand onSaveSchduleCommand;
        private string deviceName;
        private bool isDeviceNameVisible;
        private string scheduleName;
        private bool isSwitchToggled;

        private string timerButtonText;
        private readonly ICommand onTimerButtonClickCommand;

        private string durationButtonText;
        private bool isDurationVisible;

        private readonly ICommand onDurationButtonClickCommand;

        private TimeSpan duration;
        private TimeSpan time;

        private bool mondayChecked;
        private bool tuesdayChecked;
        private bool wednesdayChecked;
        private bool thursdayChecked;
        private bool fridayChecked;
        private bool saturdayChecked;
        private bool sundayChecked;

        private string smartModeTitle;
        private bool isSmartModeRowCollapsed;

        private readonly ICommand checkedImageCommand;
        private readonly ICommand expandRowCommand;
        private readonly ICommand collapseRowCommand;

        /// <summary>
        /// Once true, the mode setters refuse to uncheck the last checked mode. ResetView clears it
        /// so a rule can be loaded starting from no modes, and PreselectSmartMode and
        /// PopulateViewWithSchedule set it again afterwards.
        /// </summary>
        private bool isModeUiSet;

        private bool modeHomeChecked;
        private bool modeNightChecked;
        private bool modeOffChecked;
        private bool modeAwayChecked;

        private readonly ICommand removeRuleCommand;
        private bool removeButtonVisible;
        /// <summary>
        /// Toggles the duration row. Save adds the delayed timer action only while the row is
        /// visible and Duration is positive.
        /// </summary>
        private void OnDurationClicked(object obj)
        {
            IsDurationVisible = !isDurationVisible;
        }
        /// <summary>
        /// For derived view models: the chained constructor runs first, so services, commands and
        /// defaults exist before the rule is looked up. navigation and both pickers stay null.
        /// </summary>
        protected SchedulerDetailsPageViewModel(string scheduleId, string clusterId, string endpoint, string deviceId)
            : this(null, null, null, clusterId, endpoint, deviceId)
        {
            if (scheduleId != null)
            {
                this.scheduleId = scheduleId;
                originalschedule = ruleService.GetRule(scheduleId);
                schedule = Helper.Helper.CopyRuleObject(originalschedule);
                if (schedule != null)
                {
                    ResetView();
                    PopulateViewWithSchedule();
                }
            }
            // With no id, or an id the rule service returns nothing for, every smart mode starts
            // checked.
            if (schedule == null)
            {
                PreselectSmartMode();
            }
            // SetDefaultText is the label hook for derived classes; only the two protected
            // constructors call it.
            SetDefaultText();
        }

        /// <summary>
        /// Takes the rule object directly instead of looking it up. scheduleId is kept separately
        /// for deletion and for matching RULES_CHANGED data.
        /// </summary>
        protected SchedulerDetailsPageViewModel(GetRulesDatum schedule, string scheduleId, string clusterId, string endpoint, string deviceId)
            : this(null, null, null, clusterId, endpoint, deviceId)
        {
            this.scheduleId = scheduleId;
            originalschedule = schedule;
            this.schedule = Helper.Helper.CopyRuleObject(schedule);
            if (this.schedule != null)
            {
                ResetView();
                PopulateViewWithSchedule();
            }
            else
            {
                PreselectSmartMode();
            }
            SetDefaultText();
        }

        /// <summary>
        /// Base constructor that every other one chains to. It builds the commands, resolves
        /// services through DependencyService and applies new-schedule defaults. It never loads a
        /// rule itself, so createSchedule stays true unless a chaining constructor populates one.
        /// </summary>
        public SchedulerDetailsPageViewModel(INavigation navigation, TimePicker timePicker, TimePicker24Hours durationPicker, string clusterId, string endpoint, string deviceId)
        {
            createSchedule = true;
            expandRowCommand = new Command(OnExpandRowClicked);
            removeRuleCommand = new Command(OnRemoveRuleClicked);
            collapseRowCommand = new Command(OnCollapseRowClicked);
            onTimerButtonClickCommand = new Command(OnTimerButtonClicked);
            onDurationButtonClickCommand = new Command(OnDurationButtonClicked);
            onSaveSchduleCommand = new Command(OnSaveScheduleClicked);
            // The checked-image command toggles the duration row rather than opening the duration
            // picker.
            checkedImageCommand = new Command(OnDurationClicked);

            localize = DependencyService.Get<ILocalize>();
            ruleService = DependencyService.Get<IRuleService>();
            logger = DependencyService.Get<ILogManager>().GetLog();
            cancelSrc = new CancellationTokenSource();

            this.navigation = navigation;
            this.timePicker = timePicker;
            this.durationPicker = durationPicker;
            this.clusterId = clusterId;
            this.endpoint = endpoint;
            this.deviceId = deviceId;

            IsDeviceNameVisible = false;
            // New schedules default to switching the device on. Setting IsSmartModeRowCollapsed
            // also sets the smart-mode row's title.
            IsSwitchToggled = true;
            IsSmartModeRowCollapsed = true;
            if (scheduleId == null)
            {
                ScheduleName = string.Empty;
                // Defaults the time to the current hour and minute; the Time setter builds the
                // button text from it.
                Time = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, 0);
                RemoveButtonVisible = false;
            }
            else
            {
                PreselectSmartMode();
            }
            // Set after the branch so every new page starts with a one-hour timer value and its
            // button text, though the timer row stays hidden until toggled.
            Duration = TimeSpan.FromHours(1);
        }

        /// <summary>
        /// Edits an existing rule for a known device. If the rule is found, ResetView and
        /// PopulateViewWithSchedule overwrite the base constructor's defaults; otherwise those
        /// defaults stay and all smart modes are preselected.
        /// </summary>
        public SchedulerDetailsPageViewModel(INavigation navigation, TimePicker timepicker, TimePicker24Hours durationPicker, string scheduleId, string clusterId, string endpoint, string deviceId)
            : this(navigation, timepicker, durationPicker, clusterId, endpoint, deviceId)
        {
            this.scheduleId = scheduleId;
            originalschedule = ruleService.GetRule(scheduleId);
            schedule = Helper.Helper.CopyRuleObject(originalschedule);
            if (schedule != null)
            {
                ResetView();
                PopulateViewWithSchedule();
            }
            else
            {
                PreselectSmartMode();
            }
        }

        /// <summary>
        /// Opened with only a rule id, so the device target is read from the rule itself.
        /// </summary>
        public SchedulerDetailsPageViewModel(INavigation navigation, TimePicker timePicker, TimePicker24Hours durationPicker, string scheduleId)
            : this(navigation, timePicker, durationPicker, null, null, null)
        {
            this.navigation = navigation;
            this.timePicker = timePicker;
            this.durationPicker = durationPicker;
            this.scheduleId = scheduleId;
            originalschedule = ruleService.GetRule(scheduleId);
            schedule = Helper.Helper.CopyRuleObject(originalschedule);
            if (schedule != null)
            {
                ResetView();
                PopulateViewWithSchedule();
            }
            else
            {
                PreselectSmartMode();
                // Without a rule there is no action to read the device from, so the device fields
                // stay null and the name row stays hidden.
                return;
            }
            // The rule's first action supplies clusterId, endpoint and deviceId, which save reuses
            // for both actions it sends.
            clusterId = schedule.actions[0].clusterId;
            endpoint = schedule.actions[0].endpoint;
            deviceId = schedule.actions[0].deviceId;
            // IsDeviceNameVisible becomes true either way. When the device service doesn't know
            // the device, DeviceName stays unset and the view is rebuilt from the rule again.
            if (DependencyService.Get<IDeviceService>().GetDevice(deviceId) != null)
                DeviceName = DependencyService.Get<IDeviceService>().GetDevice(deviceId).name;
            else
            {
                ResetView();
                PopulateViewWithSchedule();
            }
            IsDeviceNameVisible = true;
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            // Subscribing here and unsubscribing in OnViewModelInactiveAsync limits rule refreshes
            // to the time the page is active.
            MessagingCenter.Subscribe<object, GetRulesResponse>(this, Constants.Messages.RULES_CHANGED, OnRulesChanged);
            base.OnViewModelActiveAsync(sender, eventArgs);
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            MessagingCenter.Unsubscribe<object, GetRulesResponse>(this, Constants.Messages.RULES_CHANGED);
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }

        private void OnRulesChanged(object sender, GetRulesResponse getRulesResponse)
        {
            // Only the rule whose id matches scheduleId is applied; an update without it leaves
            // the page untouched. The received datum replaces schedule itself, not a copy, and
            // originalschedule is unchanged.
            GetRulesDatum rulesData = getRulesResponse.data.FirstOrDefault(x => x.id == scheduleId);
            if (rulesData != null)
            {
                schedule = rulesData;
                ResetView();
                PopulateViewWithSchedule();
            }
        }

        /// <summary>
        /// Used when there is no rule to load. Checking all four boxes adds every mode to
        /// smartModes through the setters. IsModeUiSet is set last, which turns on the guard that
        /// keeps at least one mode checked.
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
        /// Returns every field to a blank state before a rule is applied. Duration zero ends up as
        /// one minute, because the Duration setter turns values with no hours and no minutes into
        /// one minute. Time zero shows as 00:00 in 24-hour format. Each day setter set to false
        /// drops its day from days through RemoveFromDaysList.
        /// </summary>
        private void ResetView()
        {
            ScheduleName = string.Empty;
            IsSwitchToggled = false;

            IsDurationVisible = false;
            Duration = TimeSpan.FromMilliseconds(0);
            IsSmartModeRowCollapsed = true;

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
            // Cleared last. While it is false the mode setters allow every mode to be unchecked,
            // which PopulateViewWithSchedule relies on when a rule has no smart modes.
            IsModeUiSet = false;
        }

        /// <summary>
        /// Copies schedule into the bindable properties. It only turns on what the rule contains,
        /// so ResetView must run first to clear days and modes the rule doesn't list.
        /// </summary>
        private void PopulateViewWithSchedule()
        {
            // From here on, save treats the page as an edit: it sends scheduleId and keeps the
            // rule's enabled flag.
            createSchedule = false;

            ScheduleName = schedule.name;
            RemoveButtonVisible = true;

            // The switch comes from the first sendActionCmd action. With none, IsSwitchEnabled
            // receives null and, in this class, returns the current toggle.
            Action action = schedule.actions.FirstOrDefault(x => x.action == "sendActionCmd");
            IsSwitchToggled = IsSwitchEnabled(action);

            // An extendDelayedAction action means the rule has a timer. Its delayed value is in
            // milliseconds, e.g. 5400000 gives 1 h 30 min.
            Action timerAction = schedule.actions.FirstOrDefault(x => x.action == "extendDelayedAction");
            if (timerAction != null)
            {
                IsDurationVisible = true;
                Duration = TimeSpan.FromMilliseconds(Convert.ToInt32(timerAction.delayed));
            }
            else
            {
                IsDurationVisible = false;
            }

            foreach (Check check in schedule.checks)
            {
                // Check attribute ids: 0004 is the hour, 0005 the minute, 0007 the days and FFF1
                // the smart modes, the same ids OnSaveScheduleClicked writes.
                switch (check.attributeId)
                {
                    case "0004":
                        // Building a DateTime around the value gives the same hour back, but
                        // throws if it is outside 0 to 23. The minute case does the same for 0 to
                        // 59.
                        hour = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                            Convert.ToInt32(check.paramValue), 0, 0, DateTimeKind.Local).Hour;
                        break;
                    case "0005":
                        minutes = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0,
                            Convert.ToInt32(check.paramValue), 0, DateTimeKind.Local).Minute;
                        break;
                    case "0007":
                        // paramValue and templateParamValue are read as JSON arrays through
                        // ToString, e.g. [1,3]. The parsed lists replace days and smartModes
                        // outright.
                        days = JsonConvert.DeserializeObject<List<int>>(check.paramValue.ToString());
                        break;
                    case "FFF1":
                        smartModes = JsonConvert.DeserializeObject<List<string>>(check.templateParamValue.ToString());
                        break;
                }
            }

            Time = new TimeSpan(hour, minutes, 0);

            if (days != null)
            {
                // Each setter calls AddToDaysList, which finds the day already in days and leaves
                // the list alone, so enumerating days here isn't disturbed. Values other than 1 to
                // 7 stay in the list but check no box.
                foreach (int day in days)
                {
                    switch (day)
                    {
                        case 1:
                            MondayChecked = true;
                            break;
                        case 2:
                            TuesdayChecked = true;
                            break;
                        case 3:
                            WednesdayChecked = true;
                            break;
                        case 4:
                            ThursdayChecked = true;
                            break;
                        case 5:
                            FridayChecked = true;
                            break;
                        case 6:
                            SaturdayChecked = true;
                            break;
                        case 7:
                            SundayChecked = true;
                            break;
                    }
                }
            }

            if (smartModes != null && smartModes.Count > 0)
            {
                // As with days, each setter finds its mode already in smartModes, so the list
                // isn't changed while it is enumerated. Unknown mode strings match no case.
                foreach (string mode in smartModes)
                {
                    switch (mode)
                    {
                        case "home":
                            ModeHomeChecked = true;
                            break;
                        case "night":
                            ModeNightChecked = true;
                            break;
                        case "away":
                            ModeAwayChecked = true;
                            break;
                        case "off":
                            ModeOffChecked = true;
                            break;
                    }
                }
            }
            else if (schedule == null)
            {
                ModeHomeChecked = true;
                ModeNightChecked = true;
                ModeAwayChecked = true;
                ModeOffChecked = true;
            }
            else
            {
                // A saved rule with no smart modes shows none checked. This works because
                // IsModeUiSet is still false from ResetView, so the guard doesn't re-check the
                // last box.
                ModeHomeChecked = false;
                ModeNightChecked = false;
                ModeAwayChecked = false;
                ModeOffChecked = false;
            }

            // Re-enables the last-mode guard for the user's edits.
            IsModeUiSet = true;
        }

        /// <summary>
        /// Validates, builds and sends the rule. A name and at least one day are required before
        /// anything is built. The request holds one rule with a sendActionCmd action and hour,
        /// minute and day checks, plus a timer action and a smart-mode check when they apply.
        /// Sending runs on a background task, and the page closes once a response arrives, whether
        /// it reports ok or not.
        /// </summary>
        private void OnSaveScheduleClicked(object obj)
        {
            if (string.IsNullOrEmpty(ScheduleName))
            {
                ShowToast(Helper.Helper.GetLocalizedString("scheduler_details_specify_name"),
                    2, Helper.Helper.GetLocalizedString("toast_button_ok"));
                return;
            }

            if (days == null || days.Count == 0)
            {
                ShowToast(Helper.Helper.GetLocalizedString("scheduler_details_specify_day"), Constants.TOAST_DURATION,
                    Helper.Helper.GetLocalizedString("toast_button_ok"));
                return;
            }

            try
            {
                // The selected gateway's id goes into the request and into each action and time
                // check.
                string gatewayId = DependencyService.Get<IGatewayService>().GetSelectedGateway().gatewayId;

                EditRuleRequest addScheduleRequest = new EditRuleRequest
                {
                    action = "save_rules",
                    gatewayId = gatewayId,
                    data = new List<EditRuleDatum>()
                    {
                        new EditRuleDatum
                        {
                            // New schedules are sent enabled and with a null id; edits keep the
                            // rule's own enabled flag.
                            enabled = createSchedule || schedule.enabled,
                            id = createSchedule ? null : scheduleId,
                            type = "scheduler",
                            name = ScheduleName,
                            actions = new List<Action>()
                            {
                                new Action
                                {
                                    action = "sendActionCmd",
                                    clusterId = clusterId,
                                    cmdId = IsSwitchToggled ? GetActiveCommandId() : GetInActiveCommandId(),
                                    value = IsSwitchToggled ? GetActiveCommandValue() : GetInActiveCommandValue(),
                                    deviceId = deviceId,
                                    endpoint = endpoint,
                                    gatewayId = gatewayId
                                }
                            },
                            checks = new List<Check>()
                            {
                                new Check
                                {
                                    // Hour and minute come from the ticks of Time. For example,
                                    // Time 07:30 gives paramValue 7 and value [is, 7] for 0004,
                                    // and 30 and [is, 30] for 0005. Every time check uses deviceId
                                    // TIME, endpoint 01 and cluster 0000.
                                    attributeId = "0004",
                                    clusterId = "0000",
                                    deviceId = "TIME",
                                    endpoint = "01",
                                    gatewayId = gatewayId,
                                    paramValue = new DateTime(Time.Ticks, DateTimeKind.Utc).Hour,
                                    value = new List<object>()
                                    {
                                        "is",
                                        new DateTime(Time.Ticks).Hour
                                    }
                                },
                                new Check
                                {
                                    attributeId = "0005",
                                    clusterId = "0000",
                                    deviceId = "TIME",
                                    endpoint = "01",
                                    gatewayId = gatewayId,
                                    paramValue = new DateTime(Time.Ticks, DateTimeKind.Utc).Minute,
                                    value = new List<object>()
                                    {
                                        "is",
                                        new DateTime(Time.Ticks).Minute
                                    }
                                }
                            }
                        }
                    }
                };

                // The days become conditions joined by or. For example, days [1,3] first yield
                // [[is,1], or, [is,3], or], and removing the trailing or leaves [[is,1], or,
                // [is,3]]. days is non-empty here, so RemoveAt always has an element to drop.
                List<object> daysCheckValues = new List<object>();

                foreach (int day in days)
                {
                    daysCheckValues.Add(new List<object>()
                    {
                        "is",
                        day
                    });
                    daysCheckValues.Add("or");
                }
                daysCheckValues.RemoveAt(daysCheckValues.Count - 1);

                // paramValue carries the plain day list, which PopulateViewWithSchedule reads
                // back.
                Check daysOfWeekCheck = new Check
                {
                    attributeId = "0007",
                    clusterId = "0000",
                    deviceId = "TIME",
                    endpoint = "01",
                    gatewayId = gatewayId,
                    paramValue = days,
                    value = daysCheckValues
                };
                addScheduleRequest.data[0].checks.Add(daysOfWeekCheck);

                // The timer action sends the opposite command after the delay. With the switch on
                // and a 30-minute duration, it sends GetInActiveCommandId with delayed 1800000 ms.
                // Convert.ToInt32 rounds TotalMilliseconds to an int.
                if (IsDurationVisible && Duration.TotalMilliseconds > 0)
                {
                    Action timerAction = new Action
                    {
                        action = "extendDelayedAction",
                        clusterId = clusterId,
                        endpoint = endpoint,
                        cmdId = IsSwitchToggled ? GetInActiveCommandId() : GetActiveCommandId(),
                        value = IsSwitchToggled ? GetInActiveCommandValue() : GetActiveCommandValue(),
                        delayed = Convert.ToInt32(Duration.TotalMilliseconds),
                        deviceId = deviceId,
                        gatewayId = gatewayId
                    };
                    addScheduleRequest.data[0].actions.Add(timerAction);
                }

                if (smartModes != null && smartModes.Count > 0)
                {
                    // Built the same way as the days, e.g. [home, night] gives [[is,home], or,
                    // [is,night]].
                    List<object> smartModesCheckValues = new List<object>();

                    foreach (string smartMode in smartModes)
                    {
                        smartModesCheckValues.Add(new List<object>()
                        {
                            "is",
                            smartMode
                        });
                        smartModesCheckValues.Add("or");
                    }
                    smartModesCheckValues.RemoveAt(smartModesCheckValues.Count - 1);

                    // The smart-mode check targets the gateway: its id without colons as deviceId,
                    // with endpoint 00. templateParamValue keeps the list for
                    // PopulateViewWithSchedule.
                    Check smartModeCheck = new Check
                    {
                        attributeId = "FFF1",
                        clusterId = "0000",
                        deviceId = gatewayId.Replace(":", string.Empty),
                        endpoint = "00",
                        templateParamId = "smartmode",
                        templateParamValue = smartModes,
                        value = smartModesCheckValues
                    };
                    addScheduleRequest.data[0].checks.Add(smartModeCheck);
                }

                // Without any smart mode nothing is sent; a toast is shown and the built request
                // is dropped.
                if (smartModes == null || smartModes.Count == 0)
                {
                    Helper.Helper.ShowToast("toast_missing_smart_mode_check");
                    return;
                }

                // The background task hides this indicator on success and on failure alike.
                DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message_saving"));
                Task.Run(async () =>
                {
                    try
                    {
                        SaveRulesResponse saveResponse = await ruleService.UpdateScheduleAsync(addScheduleRequest);
                        HideIndicator();

                        // Only a status of exactly ok counts as success. Any other status gets the
                        // error toast, and the page closes in both cases.
                        if (string.Equals(saveResponse.status, "ok"))
                        {
                            ShowToast(Helper.Helper.GetLocalizedString("edit_rule_page_save_rule"),
                                2, Helper.Helper.GetLocalizedString("toast_button_ok"));
                        }
                        else
                        {
                            ShowToast(Helper.Helper.GetLocalizedString("edit_rule_page_save_rule_error"),
                                2, Helper.Helper.GetLocalizedString("toast_button_ok"));
                        }

                        ClosePage();
                    }
                    catch (Exception ex)
                    {
                        // If sending throws, the page stays open after a toast and a log entry.
                        // The indicator is hidden here because the call after the await may not
                        // have run.
                        ShowToast(Helper.Helper.GetLocalizedString("edit_rule_page_save_rule_error"),
                            2, Helper.Helper.GetLocalizedString("toast_button_ok"));
                        logger.Error(@"Exception Rule edit: " + ex.Message, LogsToWrite.ViewmodeLogs, nameof(OnSaveScheduleClicked));
                        HideIndicator();
                    }
                });
            }
            catch (Exception exc)
            {
                // Catches exceptions raised while reading the gateway or building the request.
                // Nothing has been sent at that point.
                ShowToast(Helper.Helper.GetLocalizedString("edit_rule_page_save_rule_error"),
                    2, Helper.Helper.GetLocalizedString("toast_button_ok"));
                logger.Error(@"Exception Rule edit: " + exc.Message, LogsToWrite.ViewmodeLogs, nameof(OnSaveScheduleClicked));
                HideIndicator();
            }
        }

        /// <summary>
        /// Back to the schedule list; a page built without its navigation (the device schedulers') goes back on the one shown.
        /// </summary>
        private void ClosePage()
        {
            if (navigation == null)
            {
                Helper.Helper.PopCurrentPage();
                return;
            }
            // Popping is marshalled to the main thread because save calls ClosePage from a
            // Task.Run background task.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await navigation.PopAsync();
            });
        }

        /// <summary>
        /// The time and duration button commands open their pickers by giving them focus.
        /// </summary>
        private void OnDurationButtonClicked(object obj)
        {
            durationPicker.Focus();
        }

        private void OnTimerButtonClicked(object obj)
        {
            timePicker.Focus();
        }

        /// <summary>
        /// Asks for confirmation, then deletes the rule by scheduleId. Any response closes the
        /// page; a thrown exception leaves it open after a toast and a log entry.
        /// </summary>
        private async void OnRemoveRuleClicked(object obj)
        {
            IUserDialogs dialog = UserDialogs.Instance;
            string title = Helper.Helper.GetLocalizedString("edit_rule_remove_title");
            // The dialog's bool is turned into Yes or No, and only Yes goes on to delete.
            var answer =
                await dialog.ConfirmAsync(Helper.Helper.GetLocalizedString("edit_rule_remove_message"), title,
                    Helper.Helper.GetLocalizedString("remove"), Helper.Helper.GetLocalizedString("cancel"), cancelSrc?.Token) ? "Yes" : "No";
            if (string.Equals(answer, "Yes"))
            {
                try
                {
                    DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                    DeleteRuleResponse response = await ruleService.DeleteRuleAsync(scheduleId);
                    HideIndicator();

                    if (string.Equals(response.status, "ok"))
                    {
                        ShowToast(Helper.Helper.GetLocalizedString("rulepage_rule_removed"),
                            2, Helper.Helper.GetLocalizedString("toast_button_ok"));
                    }
                    else
                    {
                        ShowToast(Helper.Helper.GetLocalizedString("rule_page_rule_remove_error"),
                            2, Helper.Helper.GetLocalizedString("toast_button_ok"));
                    }

                    ClosePage();
                }
                catch (Exception ex)
                {
                    ShowToast(Helper.Helper.GetLocalizedString("rule_page_rule_remove_error"),
                        2, Helper.Helper.GetLocalizedString("toast_button_ok"));
                    logger.Error(@"Exception Rule remove: " + ex.Message, LogsToWrite.ViewmodeLogs, nameof(OnRemoveRuleClicked));
                    HideIndicator();
                }
            }
        }

        private void OnExpandRowClicked(object obj)
        {
            IsSmartModeRowCollapsed = false;
        }

        private void OnCollapseRowClicked(object obj)
        {
            IsSmartModeRowCollapsed = true;
        }

        /// <summary>
        /// The list is created on first use and a day already present is ignored, so each day
        /// appears at most once. RemoveFromDaysList likewise creates an empty list when none
        /// exists, so after any day setter runs, days is non-null.
        /// </summary>
        private void AddToDaysList(int dayNumber)
        {
            if (days == null)
            {
                days = new List<int>();
            }
            if (!days.Contains(dayNumber))
            {
                days.Add(dayNumber);
            }
        }

        private void RemoveFromDaysList(int dayNumber)
        {
            if (days == null)
            {
                days = new List<int>();
            }
            if (days.Contains(dayNumber))
            {
                days.Remove(dayNumber);
            }
        }

        /// <summary>
        /// Same pattern for smart modes: each mode appears at most once, and the list exists after
        /// any mode setter runs.
        /// </summary>
        private void AddToSmartModes(string mode)
        {
            if (smartModes == null)
            {
                smartModes = new List<string>();
            }
            if (!smartModes.Contains(mode))
            {
                smartModes.Add(mode);
            }
        }

        private void RemoveFromSmartModes(string mode)
        {
            if (smartModes == null)
            {
                smartModes = new List<string>();
            }
            if (smartModes.Contains(mode))
            {
                smartModes.Remove(mode);
            }
        }

        public ICommand OnSaveSchduleCommand => onSaveSchduleCommand;

        /// <summary>
        /// The label of the switch row, set by SetDefaultText.
        /// </summary>
        public string OpenCloseDeviceText
        {
            get { return openCloseDeviceText; }
            set
            {
                SetProperty(ref openCloseDeviceText, value);
            }
        }

        /// <summary>
        /// The command that turns the device on ("01") or off ("00") and the values sent with
        /// them; devices that are switched otherwise override these.
        /// </summary>
        protected virtual string GetActiveCommandId()
        {
            return "01";
        }

        protected virtual string GetActiveCommandValue()
        {
            return null;
        }

        protected virtual string GetInActiveCommandId()
        {
            return "00";
        }

        protected virtual string GetInActiveCommandValue()
        {
            return null;
        }

        /// <summary>
        /// Hook for derived view models to set texts such as OpenCloseDeviceText; it is empty here.
        /// </summary>
        protected virtual void SetDefaultText()
        {
        }

        /// <summary>
        /// Whether the schedule's action switches the device on.
        /// </summary>
        internal virtual bool IsSwitchEnabled(Action mainAction)
        {
            // For cluster 0006 the command id decides, with 01 meaning on. For any other cluster,
            // or a missing action, the current toggle is kept, which derived view models can
            // replace.
            return mainAction?.clusterId == "0006" ? string.Equals(mainAction.cmdId, "01") : IsSwitchToggled;
        }

        public string DeviceName
        {
            get { return deviceName; }
            set
            {
                SetProperty(ref deviceName, value);
            }
        }

        public bool IsDeviceNameVisible
        {
            get { return isDeviceNameVisible; }
            set
            {
                SetProperty(ref isDeviceNameVisible, value);
            }
        }

        public string ScheduleName
        {
            get { return scheduleName; }
            set
            {
                SetProperty(ref scheduleName, value);
            }
        }

        public bool IsSwitchToggled
        {
            get { return isSwitchToggled; }
            set
            {
                SetProperty(ref isSwitchToggled, value);
            }
        }

        public string TimerButtonText
        {
            get { return timerButtonText; }
            set
            {
                SetProperty(ref timerButtonText, value);
            }
        }

        public ICommand OnTimerButtonClickCommand => onTimerButtonClickCommand;

        public string DurationButtonText
        {
            get { return durationButtonText; }
            set
            {
                SetProperty(ref durationButtonText, value);
            }
        }

        public bool IsDurationVisible
        {
            get { return isDurationVisible; }
            set
            {
                SetProperty(ref isDurationVisible, value);
            }
        }

        public ICommand OnDurationButtonClickCommand => onDurationButtonClickCommand;

        public TimeSpan Duration
        {
            get { return duration; }
            set
            {
                SetProperty(ref duration, value);
                // Values with zero hours and zero minutes become one minute: 0 or 45 s gives one
                // minute, and so does a whole day, since its Hours and Minutes are also 0. The
                // nested assignment runs this setter again; the outer call then writes the same
                // text.
                if (Duration.Hours == 0)
                {
                    if (Duration.Minutes == 0)
                    {
                        Duration = TimeSpan.FromMinutes(1);
                    }
                }
                DurationButtonText = Helper.Helper.TimerDisplayConverter(duration);
            }
        }

        public TimeSpan Time
        {
            get { return time; }
            set
            {
                SetProperty(ref time, value);
                string timeStr;
                // Adding the time to today gives a DateTime to format. For example, 14:05 shows as
                // 14:05 in 24-hour mode and as 02:05 PM otherwise.
                DateTime date = DateTime.Today.Add(time);
                if (localize.Is24HourFormat())
                {
                    timeStr = date.ToString("HH:mm");
                }
                else
                {
                    timeStr = date.ToString("hh:mm tt");
                }

                TimerButtonText = timeStr;
            }
        }

        public bool MondayChecked
        {
            get { return mondayChecked; }
            set
            {
                SetProperty(ref mondayChecked, value);
                // Each day setter copies its box into days using the numbers
                // PopulateViewWithSchedule reads: Monday 1 through Sunday 7. The list is updated
                // even when the value hasn't changed.
                if (value)
                    AddToDaysList(1);
                else
                    RemoveFromDaysList(1);
            }
        }

        public bool TuesdayChecked
        {
            get { return tuesdayChecked; }
            set
            {
                SetProperty(ref tuesdayChecked, value);
                if (value)
                    AddToDaysList(2);
                else
                    RemoveFromDaysList(2);
            }
        }

        public bool WednesdayChecked
        {
            get { return wednesdayChecked; }
            set
            {
                SetProperty(ref wednesdayChecked, value);
                if (value)
                    AddToDaysList(3);
                else
                    RemoveFromDaysList(3);
            }
        }

        public bool ThursdayChecked
        {
            get { return thursdayChecked; }
            set
            {
                SetProperty(ref thursdayChecked, value);
                if (value)
                    AddToDaysList(4);
                else
                    RemoveFromDaysList(4);
            }
        }

        public bool FridayChecked
        {
            get { return fridayChecked; }
            set
            {
                SetProperty(ref fridayChecked, value);
                if (value)
                    AddToDaysList(5);
                else
                    RemoveFromDaysList(5);
            }
        }

        public bool SaturdayChecked
        {
            get { return saturdayChecked; }
            set
            {
                SetProperty(ref saturdayChecked, value);
                if (value)
                    AddToDaysList(6);
                else
                    RemoveFromDaysList(6);
            }
        }

        public bool SundayChecked
        {
            get { return sundayChecked; }
            set
            {
                SetProperty(ref sundayChecked, value);
                if (value)
                    AddToDaysList(7);
                else
                    RemoveFromDaysList(7);
            }
        }

        public string SmartModeTitle
        {
            get { return smartModeTitle; }
            set
            {
                SetProperty(ref smartModeTitle, value);
            }
        }

        public bool IsSmartModeRowCollapsed
        {
            get { return isSmartModeRowCollapsed; }
            set
            {
                SetProperty(ref isSmartModeRowCollapsed, value);
                // The row's title follows its state, with one localized text when collapsed and
                // another when expanded.
                if (value)
                {
                    SmartModeTitle = Helper.Helper.GetLocalizedString("edit_rule_add_smart_mode");
                }
                else
                {
                    SmartModeTitle = Helper.Helper.GetLocalizedString("edit_rule_activate_smart_mode");
                }
            }
        }

        public ICommand CheckedImageCommand => checkedImageCommand;

        public ICommand ExpandRowCommand => expandRowCommand;
        public ICommand CollapseRowCommand => collapseRowCommand;

        public bool IsModeUiSet
        {
            get { return isModeUiSet; }
            set
            {
                SetProperty(ref isModeUiSet, value);
            }
        }

        public bool ModeHomeChecked
        {
            get { return modeHomeChecked; }
            set
            {
                // Checking a mode adds it to smartModes. Unchecking removes it while another mode
                // stays checked. If it is the last one and IsModeUiSet is true, the field is set
                // false and then back to true through this setter, so a mode stays selected. For
                // example, with home and night checked, unchecking home leaves [night]; unchecking
                // night then flips it back. While IsModeUiSet is false, the last mode can be
                // cleared.
                if (value)
                {
                    SetProperty(ref modeHomeChecked, value);
                    AddToSmartModes("home");
                }
                else if (!ModeAwayChecked && !ModeNightChecked && !ModeOffChecked)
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
        }

        public bool ModeNightChecked
        {
            get { return modeNightChecked; }
            set
            {
                // Same rule as ModeHomeChecked, applied to night against the other three modes.
                if (value)
                {
                    SetProperty(ref modeNightChecked, value);
                    AddToSmartModes("night");
                }
                else if (!ModeAwayChecked && !ModeHomeChecked && !ModeOffChecked)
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
        }

        public bool ModeOffChecked
        {
            get { return modeOffChecked; }
            set
            {
                // Same rule as ModeHomeChecked, applied to off against the other three modes.
                if (value)
                {
                    SetProperty(ref modeOffChecked, value);
                    AddToSmartModes("off");
                }
                else if (!ModeAwayChecked && !ModeHomeChecked && !ModeNightChecked)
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
        }

        public bool ModeAwayChecked
        {
            get { return modeAwayChecked; }
            set
            {
                // Same rule as ModeHomeChecked, applied to away against the other three modes.
                if (value)
                {
                    SetProperty(ref modeAwayChecked, value);
                    AddToSmartModes("away");
                }
                else if (!ModeHomeChecked && !ModeNightChecked && !ModeOffChecked)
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
        }

        public ICommand RemoveRuleCommand => removeRuleCommand;

        /// <summary>
        /// Turned on when a rule is loaded and off for a new schedule, since there is nothing yet
        /// to delete.
        /// </summary>
        public bool RemoveButtonVisible
        {
            get { return removeButtonVisible; }
            set
            {
                SetProperty(ref removeButtonVisible, value);
            }
        }
    }
}
