/*
 * Backs the page where a thermostat schedule rule is created or edited. The constructors read an
 * existing rule from the rule service, clear the bindable state with ResetView, and then map the
 * rule's checks and actions onto it with PopulateViewWithSchedule. For a new rule they fill in
 * defaults instead. The day and smart-mode checkbox setters keep the days and smartModes lists in
 * step with the UI, and saving rebuilds a complete rule request from those lists and the time,
 * duration and temperature properties. Saving and removing each send one request to the rule
 * service, show a toast and then pop the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using ZenriDex.Controls;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.Rules;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using Action = ZenriDex.Models.Responses.Action;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Xamarin.Forms;
using Acr.UserDialogs;
using static ZenriDex.Helper.Helper;

namespace ZenriDex.ViewModels.Rule
{
	public class ThermostatSchedulerDetailsPageViewModel : ViewModelBase
	{

		#region Members
		//
		// Scheduler Fields
		//

		string scheduleId;
		/// <summary>
		/// Rule being edited. It is taken from CopyRuleObject(originalschedule), and OnRulesChanged
		/// replaces it when a newer version of this rule arrives.
		/// </summary>
		ZenriDex.Models.Responses.GetRulesDatum schedule;
		ZenriDex.Models.Responses.GetRulesDatum originalschedule;
		/// <summary>
		/// Hour and minute read from the 0004 and 0005 checks. They keep their previous values when
		/// a rule lacks those checks.
		/// </summary>
		int hour;
		int minutes;
		/// <summary>
		/// Day numbers 1 (Monday) to 7 (Sunday). The day setters add and remove entries, and a
		/// rule's 0007 check replaces the whole list; saving sends it as the day check.
		/// </summary>
		List<int> days;
		/// <summary>
		/// Smart mode names ("home", "night", "away", "off"). The mode setters add and remove
		/// entries, and a rule's FFF1 check replaces the whole list.
		/// </summary>
		List<string> smartModes;
		TimePicker timePicker;
		TimePicker24Hours durationPicker;
		Picker thermosatTemperaturePicker;
		/// <summary>
		/// Stays true until PopulateViewWithSchedule runs. While true, saving sends a null id and
		/// enabled = true; otherwise it sends scheduleId and the rule's current enabled flag.
		/// </summary>
		bool createSchedule = true;
		IRuleService ruleService;
		ILogger logger;
        ILocalize localize;
        CancellationTokenSource cancelSrc;
		Xamarin.Forms.INavigation navigation;
		string clusterId;
		string endpoint;
		string deviceId;
		IDeviceService deviceService;
		IGatewayService gatewayService;
		/// <summary>
		/// Set by the begin and end temperature tap handlers, so that TempSelected knows which of
		/// the two values the picker result belongs to.
		/// </summary>
		bool endTempPickerShown;
		ICommand onSaveSchduleCommand;
		string deviceName;
		bool isDeviceNameVisible;
		string scheduleName;
		string scheduleBeginTempValue;
		string scheduleEndTempValue;
		string timerButtonText;
		readonly ICommand onTimerButtonClickCommand;
		string durationButtonText;
		bool isDurationVisible;
		readonly ICommand onDurationButtonClickCommand;
		TimeSpan duration;
		TimeSpan time;
		bool mondayChecked;
		bool tuesdayChecked;
		bool wednesdayChecked;
		bool thursdayChecked;
		bool fridayChecked;
		bool saturdayChecked;
		bool sundayChecked;
		string smartModeTitle;
		bool isSmartModeRowCollapsed;
		readonly ICommand checkedImageCommand;
		readonly ICommand expandRowCommand;
		readonly ICommand collapseRowCommand;
		/// <summary>
		/// While true, the mode setters refuse to clear the last checked mode. ResetView turns it
		/// off so all modes can be cleared before a rule is loaded.
		/// </summary>
		bool isModeUiSet;
		bool modeHomeChecked;
		bool modeNightChecked;
		bool modeOffChecked;
		bool modeAwayChecked;
		readonly ICommand removeRuleCommand;
		readonly ICommand onSchduleBeginTempTappedCommand;
		readonly ICommand onSchduleEndTempTappedCommand;
		bool removeButtonVisible;
		string tempSelected;

		#endregion

		//Constructor inits values, two others below depending on existing or new schedule
		public ThermostatSchedulerDetailsPageViewModel(INavigation navigation, TimePicker timePicker, TimePicker24Hours durationPicker,
							  Picker thermosatTemperaturePicker, string clusterId, string endpoint, string deviceId)
		{
			this.navigation = navigation;
			expandRowCommand = new Command(OnExpandRowClicked);
			removeRuleCommand = new Command(OnRemoveRuleClicked);
			collapseRowCommand = new Command(OnCollapseRowClicked);
			onTimerButtonClickCommand = new Command(OnTimerButtonClicked);
			onDurationButtonClickCommand = new Command(OnDurationButtonClicked);
			onSaveSchduleCommand = new Command(OnSaveScheduleClicked);
			checkedImageCommand = new Command(OnDurationClicked);
			onSchduleBeginTempTappedCommand = new Command(OnSchduleBeginTempTapped);
			onSchduleEndTempTappedCommand = new Command(OnScheduleEndTempTapped);

			// Services come from the Xamarin.Forms DependencyService, so they must be registered
			// before this view model is built.
			localize = DependencyService.Get<ILocalize>();
            ruleService = DependencyService.Get<IRuleService>();
            logger = DependencyService.Get<ILogManager>().GetLog();
            cancelSrc = new CancellationTokenSource();
			deviceService = DependencyService.Get<IDeviceService>();
			gatewayService = DependencyService.Get<IGatewayService>();

			this.timePicker = timePicker;
			this.durationPicker = durationPicker;
			this.thermosatTemperaturePicker = thermosatTemperaturePicker;
			this.clusterId = clusterId;
			this.endpoint = endpoint;
			this.deviceId = deviceId;

			IsDeviceNameVisible = false;
			IsSmartModeRowCollapsed = true;
			// scheduleId has not been assigned yet when this body runs, because the chained
			// constructors set it only after this body returns. The new-schedule defaults are
			// therefore applied here, and the editing constructors overwrite them from the loaded
			// rule.
			if (scheduleId == null)
			{
				ScheduleName = string.Empty;
				// Starts the time picker at the current local hour and minute, with seconds
				// dropped.
				Time = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, 0);
				RemoveButtonVisible = false;
			}
			else
			{
				PreselectSmartMode();
			}
			// Sets a one-hour default. The Duration setter also writes the button text.
			Duration = TimeSpan.FromHours(1);
			// This localized placeholder doubles as the "no temperature chosen" marker.
			// OnSaveScheduleClicked and ShowThermostat compare against the same string.
			ScheduleBeginTempValue = Helper.Helper.GetLocalizedString("thermostat_scheduler_please_choose");
			ScheduleEndTempValue = Helper.Helper.GetLocalizedString("thermostat_scheduler_please_choose");
		}

		void OnDurationClicked(object obj)
		{
			IsDurationVisible = !isDurationVisible;
		}

		/// <summary>
		/// Called from Scheduler edit dialog
		/// </summary>
		/// <param name="clusterId"></param>
		/// <param name="endpoint"></param>
		/// <param name="deviceId"></param>
		public ThermostatSchedulerDetailsPageViewModel(INavigation navigation, TimePicker timepicker, TimePicker24Hours durationPicker,
							  Picker thermosatTemperaturePicker,string scheduleId, string clusterId, string endpoint, string deviceId)
			: this(navigation, timepicker, durationPicker, thermosatTemperaturePicker, clusterId, endpoint, deviceId)
		{
			this.scheduleId = scheduleId;
			// If the rule service returns null for this id, the page stays in new-schedule mode
			// and all four smart modes are preselected.
			originalschedule = ruleService.GetRule(scheduleId);
			schedule = Helper.Helper.CopyRuleObject(originalschedule);

			if (schedule != null)
			{
				// ResetView must come before PopulateViewWithSchedule. The populate step only
				// switches flags on, so anything left over from the defaults would otherwise stay
				// set.
				ResetView();
				PopulateViewWithSchedule();
			}
			else
			{
				PreselectSmartMode();
			}
		}

		/// <summary>
		/// called from Rules page
		/// </summary>
		/// <param name="scheduleId"></param>
		/// 

		public ThermostatSchedulerDetailsPageViewModel(INavigation navigation, TimePicker timePicker, TimePicker24Hours durationPicker,
							  Picker thermosatTemperaturePicker,string scheduleId) :
		this(navigation, timePicker, durationPicker, thermosatTemperaturePicker, null, null, null)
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
				return;
			}

			// The first action of the loaded rule supplies the cluster, endpoint and device used
			// later for saving and for the temperature picker. This line needs at least one action
			// in the rule.
			clusterId = schedule.actions[0].clusterId;
			endpoint = schedule.actions[0].endpoint;
			deviceId = schedule.actions[0].deviceId;

			// The device name row appears only when the device service still knows the device.
			if (DependencyService.Get<IDeviceService>().GetDevice(deviceId) != null)
			{
				DeviceName = DependencyService.Get<IDeviceService>().GetDevice(deviceId).name;
			}
			else
			{
				ResetView();
				PopulateViewWithSchedule();
			}
			IsDeviceNameVisible = true;
		}

		public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
		{
			// Subscribing while the page is active lets rule updates refresh the view. The
			// matching unsubscribe happens on deactivation, so no messages are handled while the
			// page is hidden.
			Xamarin.Forms.MessagingCenter.Subscribe<object, GetRulesResponse>(this, Messages.RULES_CHANGED, OnRulesChanged);
			base.OnViewModelActiveAsync(sender, eventArgs);
		}

		public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
		{
			Xamarin.Forms.MessagingCenter.Unsubscribe<object, GetRulesResponse>(this, Messages.RULES_CHANGED);
			base.OnViewModelInactiveAsync(sender, eventArgs);
		}

		void OnRulesChanged(object sender, GetRulesResponse getRulesResponse)
		{
			// Only the rule whose id matches scheduleId refreshes the view. The incoming datum
			// replaces schedule directly.
			var localSchedule = getRulesResponse.data.FirstOrDefault(x => x.id == scheduleId);

			if (localSchedule != null)
			{
				schedule = localSchedule;
				ResetView();
				PopulateViewWithSchedule();
			}
		}

		/// <summary>
		/// Checks all four modes before IsModeUiSet is switched on, so each setter simply adds its
		/// mode to smartModes.
		/// </summary>
		void PreselectSmartMode()
		{
			ModeHomeChecked = true;
			ModeNightChecked = true;
			ModeAwayChecked = true;
			ModeOffChecked = true;
			IsModeUiSet = true;
		}

		/// <summary>
		/// Clears every bindable field before a rule is loaded. Setting Duration to zero ends up at
		/// one minute, because the Duration setter coerces zero.
		/// </summary>
		void ResetView()
		{
			ScheduleName = string.Empty;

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
			IsModeUiSet = false;
		}

		void PopulateViewWithSchedule()
		{
			createSchedule = false;
			ScheduleName = schedule.name;
			RemoveButtonVisible = true;

			// The start temperature is the sendActionCmd action with cmdId 01 on cluster FF80. Its
			// hex value is turned into an integer, then into display text by ComputeTemperature.
			var beginTemperatureAction = schedule.actions.FirstOrDefault(x => x.action == "sendActionCmd"
					 && x.cmdId == "01");

			if (beginTemperatureAction != null && beginTemperatureAction.clusterId == "FF80"
					&& beginTemperatureAction.value != null)
			{
				var value = Helper.Helper.GetIntFromHex(beginTemperatureAction.value.ToString());
				var temperature = value.ToString();
				ScheduleBeginTempValue = Helper.Helper.ComputeTemperature(temperature);

			}

			// The end temperature comes from the delayed action with cmdId 01, read the same way
			// as the start temperature.
			var endTemperatureAction = schedule.actions.FirstOrDefault(x => x.action == "extendDelayedAction"
					 && x.cmdId == "01");

			if (endTemperatureAction != null && endTemperatureAction.clusterId == "FF80"
					&& endTemperatureAction.value != null)
			{
				var value = Helper.Helper.GetIntFromHex(endTemperatureAction.value.ToString());
				var temperature = value.ToString();
				ScheduleEndTempValue = Helper.Helper.ComputeTemperature(temperature);
			}


			// Takes the first extendDelayedAction of any cmdId. Its delay in milliseconds becomes
			// Duration, so for example 5400000 gives 1:30.
			var timerAction = schedule.actions.FirstOrDefault(x => x.action == "extendDelayedAction");

			if (timerAction != null)
			{
				IsDurationVisible = true;

				Duration = TimeSpan.FromMilliseconds(Convert.ToInt32(timerAction.delayed));

			}
			else
			{
				IsDurationVisible = false;
			}

			// Maps the rule's checks back into fields. 0004 and 0005 hold the hour and minute,
			// 0007 a JSON day list, and FFF1 the smart mode list in templateParamValue.
			foreach (var check in schedule.checks)
			{
				switch (check.attributeId)
				{
					case "0004":
						// Building a DateTime only to read .Hour returns paramValue unchanged for
						// 0 to 23 and throws ArgumentOutOfRangeException for other values. Nothing
						// here catches that exception, so it reaches the caller.
						hour = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(check.paramValue), 0, 0, DateTimeKind.Local).Hour;
						break;
					case "0005":
						minutes = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, Convert.ToInt32(check.paramValue), 0, DateTimeKind.Local).Minute;
						break;
					case "0007":
						days = JsonConvert.DeserializeObject<List<int>>(check.paramValue.ToString());
						break;
					case "FFF1":
						smartModes = JsonConvert.DeserializeObject<List<string>>(check.templateParamValue.ToString());
						break;
				}
			}

			// For example, hour 7 and minutes 30 give 07:30, and the Time setter then updates
			// TimerButtonText.
			Time = new TimeSpan(hour, minutes, 0);

			if (days != null)
			{
				// Each day number is already in the list, so AddToDaysList skips the add and the
				// list being enumerated is not modified. A setter that changed the list here would
				// make the foreach throw.
				foreach (var day in days)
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

			// As with days, the mode setters only call AddToSmartModes for modes that are already
			// listed, so the enumeration stays valid.
			if (smartModes != null && smartModes.Count > 0)
			{
				foreach (var mode in smartModes)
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
				ModeHomeChecked = false;
				ModeNightChecked = false;
				ModeAwayChecked = false;
				ModeOffChecked = false;
			}
			// Switching IsModeUiSet back on makes the rule that at least one mode stays checked
			// apply again.
			IsModeUiSet = true;
		}

		/// <summary>
		/// Validates in a fixed order: name, then temperatures, then days. Each failure shows a
		/// toast and returns before any request is built.
		/// </summary>
		void OnSaveScheduleClicked(object obj)
		{
			if (string.IsNullOrEmpty(ScheduleName))
			{
				ShowToast(Helper.Helper.GetLocalizedString("scheduler_details_specify_name"),
				ToastDisplayLength.Short,
				Helper.Helper.GetLocalizedString("toast_button_ok"));
				return;
			}

			// Without a duration, only the start temperature is required.
			if (!IsDurationVisible)
			{
				if (string.IsNullOrEmpty(ScheduleBeginTempValue)
				|| string.Equals(ScheduleBeginTempValue, Helper.Helper.GetLocalizedString("thermostat_scheduler_please_choose")))
				{
					ShowToast(Helper.Helper.GetLocalizedString("thermostate_specify_set_point"),
								   ToastDisplayLength.Short,
								   Helper.Helper.GetLocalizedString("toast_button_ok"));
					return;
				}
			}
			// With a duration, both the start and end temperatures must differ from the
			// placeholder.
			if (IsDurationVisible)
			{
				if (string.IsNullOrEmpty(ScheduleBeginTempValue)
				|| string.Equals(ScheduleBeginTempValue, Helper.Helper.GetLocalizedString("thermostat_scheduler_please_choose"))
				|| string.IsNullOrEmpty(scheduleEndTempValue)
				|| string.Equals(ScheduleEndTempValue, Helper.Helper.GetLocalizedString("thermostat_scheduler_please_choose")))
				{
					ShowToast(Helper.Helper.GetLocalizedString("thermostate_specify_set_point"),
								   ToastDisplayLength.Short,
								   Helper.Helper.GetLocalizedString("toast_button_ok"));
					return;
				}
			}

			// days is filled only by the day checkbox setters or by a loaded rule, so this rejects
			// a schedule with no weekday ticked.
			if (days == null || days.Count == 0)
			{
				ShowToast(Helper.Helper.GetLocalizedString("scheduler_details_specify_day"),
				ToastDisplayLength.Short,
				Helper.Helper.GetLocalizedString("toast_button_ok"));
				return;
			}

			try
			{
				// A null selected gateway throws here, and the outer catch turns that into the
				// save-error toast.
				var gatewayId = DependencyService.Get<IGatewayService>().GetSelectedGateway().gatewayId;
				EditRuleRequest addScheduleRequest = new EditRuleRequest
				{
					action = "save_rules",
					gatewayId = gatewayId,
					data = new List<EditRuleDatum>()
				};

                // Turns the displayed start temperature back into a number using the gateway's
                // temperature unit, then into the hex string stored in the action.
                var value = GetHexFromInt(Convert.ToInt32(GetTemperatureFromString(ScheduleBeginTempValue, ((App)Application.Current).State.SelectedGateway.tempUnit)));

                // New rules are sent enabled and with a null id. Edits keep the loaded rule's id
                // and enabled state.
                var rule1 = new EditRuleDatum
				{
					enabled = createSchedule ? true : schedule.enabled,
					id = createSchedule ? null : scheduleId,
					type = "scheduler",
					name = ScheduleName,
					actions = new List<Action>()
					{
						new Action
						{
							// The first action sends cmdId 00 with value "01". The second sends
							// cmdId 01 with the start temperature, which is the action
							// PopulateViewWithSchedule reads back.
							action = "sendActionCmd",
							clusterId = clusterId,
							cmdId = "00",
							deviceId = deviceId,
							endpoint = endpoint,
							gatewayId = gatewayId,
							value = "01"
						},
						new Action
						{
							action = "sendActionCmd",
							clusterId = clusterId,
							cmdId = "01",
							deviceId = deviceId,
							endpoint = endpoint,
							gatewayId = gatewayId,
							value = value
						}
					},
					checks = new List<Check>()
					{
						new Check
						{
							// Time.Ticks is read as a DateTime on day one. Its Hour and Minute
							// equal the TimeSpan's own parts, so 07:30 gives paramValue 7 here and
							// 30 in the minute check.
							attributeId = "0004",
							clusterId = "0000",
							deviceId = "TIME",
							endpoint = "01",
							gatewayId = gatewayId,
							paramValue = new DateTime(Time.Ticks, DateTimeKind.Utc).Hour,
							value = new List<object>() { "is", new DateTime(Time.Ticks).Hour }
						},
						new Check
						{
							attributeId = "0005",
							clusterId = "0000",
							deviceId = "TIME",
							endpoint = "01",
							gatewayId = gatewayId,
							paramValue = new DateTime(Time.Ticks, DateTimeKind.Utc).Minute,
							value = new List<object>() { "is", new DateTime(Time.Ticks).Minute }
						}
					}
				};

				addScheduleRequest.data.Add(rule1);

				// Builds an alternating condition. For example, days [1, 3] becomes [["is",1],
				// "or", ["is",3], "or"] before the trailing "or" is removed.
				List<object> thermostatDayValues = new List<object>();

				foreach (int day in days)
				{
					thermostatDayValues.Add(new List<object>() { "is", day });
					thermostatDayValues.Add("or");
				}

				// Removes the trailing "or". The days check above guarantees at least one entry,
				// so the index is valid.
				thermostatDayValues.RemoveAt(thermostatDayValues.Count - 1);

				var checkDay = new Check
				{
					attributeId = "0007",
					clusterId = "0000",
					deviceId = "TIME",
					endpoint = "01",
					gatewayId = gatewayId,
					paramValue = days,
					value = thermostatDayValues
				};

				// The day check is appended to the single rule in the request, after the hour and
				// minute checks.
				addScheduleRequest.data[0].checks.Add(checkDay);

				if (IsDurationVisible)
				{
					// The delay is sent in milliseconds, for example 1:30 becomes 5400000.
					// Convert.ToInt32 throws OverflowException beyond Int32.MaxValue, and the
					// outer catch handles that.
					if (Duration.TotalMilliseconds > 0)
					{
						//delay  - end temperature
						addScheduleRequest.data[0].actions.Add(new Action
						{
							action = "extendDelayedAction",
							clusterId = clusterId,
							cmdId = "00",
							delayed = Convert.ToInt32(Duration.TotalMilliseconds),
							deviceId = deviceId,
							endpoint = endpoint,
							gatewayId = gatewayId,
							value = "01"
						});
						// The end-temperature action is added only when a value was chosen. It
						// shares the delay of the cmdId 00 delayed action.
						if (!string.Equals(ScheduleEndTempValue, Helper.Helper.GetLocalizedString("thermostat_scheduler_please_choose")))
						{
                            value = GetHexFromInt(Convert.ToInt32(GetTemperatureFromString(ScheduleEndTempValue, ((App)Application.Current).State.SelectedGateway.tempUnit)));

                            addScheduleRequest.data[0].actions.Add(new Action
							{
								action = "extendDelayedAction",
								clusterId = clusterId,
								cmdId = "01",
								delayed = Convert.ToInt32(Duration.TotalMilliseconds),
								deviceId = deviceId,
								endpoint = endpoint,
								gatewayId = gatewayId,
								value = value
							});
						}
					}
				}

				// Checks: Smart mode
				if (smartModes != null && smartModes.Count > 0)
				{
					// Uses the same alternating "is"/"or" form as the day check. For example,
					// ["home","away"] becomes [["is","home"], "or", ["is","away"]].
					List<object> values = new List<object>();

					foreach (string mode in smartModes)
					{
						values.Add(new List<object>() { "is", mode });
						values.Add("or");
					}

					values.RemoveAt(values.Count - 1);

					// The check's device id is the gateway id with colons removed, so "AB:CD"
					// becomes "ABCD".
					var smartModeCheck = new Check
					{
						attributeId = "FFF1",
						clusterId = "0000",
						deviceId = gatewayId.Replace(":", string.Empty),
						endpoint = "00",
						templateParamId = "smartmode",
						templateParamValue = smartModes,
						value = values
					};

					addScheduleRequest.data[0].checks.Add(smartModeCheck);
				}

				// When no smart mode is selected, only a toast is shown and no request is sent.
				if (smartModes == null || smartModes.Count == 0)
				{
					Helper.Helper.ShowToast("toast_missing_smart_mode_check");
				}
				else
				{
					DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message_saving"));
					// The update runs on a background task. Exceptions inside it are handled by
					// the inner catch, because the outer catch has already returned by then. The
					// page is popped on the main thread after any response, whether the status was
					// "ok" or not.
					Task.Run(async () =>
					{
						try
						{
							var response = await ruleService.UpdateScheduleAsync(addScheduleRequest);
							HideIndicator();
							if (string.Equals(response.status, "ok"))
							{
								ShowToast(Helper.Helper.GetLocalizedString("edit_rule_page_save_rule"),
										  ToastDisplayLength.Short,
										  Helper.Helper.GetLocalizedString("toast_button_ok"));
							}
							else
							{
								ShowToast(Helper.Helper.GetLocalizedString("edit_rule_page_save_rule_error"),
										  ToastDisplayLength.Short,
										  Helper.Helper.GetLocalizedString("toast_button_ok"));
							}

							Device.BeginInvokeOnMainThread(async () =>
							{
								await navigation.PopAsync();
							});
						}
						catch (Exception ex)
						{
							ShowToast(Helper.Helper.GetLocalizedString("edit_rule_page_save_rule_error"),
									  ToastDisplayLength.Short,
									  Helper.Helper.GetLocalizedString("toast_button_ok"));
							logger.Error("Exception Rule edit: " + ex.Message, LogsToWrite.ViewmodeLogs, "OnSaveScheduleClicked");
							HideIndicator();
						}
					});
				}
			}
			catch (Exception ex)
			{
				// Handles failures that happen while the request is built synchronously, such as a
				// missing gateway or an overflowing conversion.
				ShowToast(Helper.Helper.GetLocalizedString("edit_rule_page_save_rule_error"),
						  ToastDisplayLength.Short,
						  Helper.Helper.GetLocalizedString("toast_button_ok"));
				logger.Error("Exception Rule edit: " + ex.Message, LogsToWrite.ViewmodeLogs, "OnSaveScheduleClicked");
                HideIndicator();
			}
		}

		/// <summary>
		/// Focusing the picker supplied by the page opens it. The picker's result reaches Duration
		/// through the page.
		/// </summary>
		void OnDurationButtonClicked(object obj)
		{
			durationPicker.Focus();
		}

		/// <summary>
		/// Opens the time picker in the same way; its value arrives through the Time property.
		/// </summary>
		void OnTimerButtonClicked(object obj)
		{
			timePicker.Focus();
		}

        /// <summary>
        /// Asks for confirmation first; cancelSrc can cancel the dialog. After the delete call the
        /// page is popped whether the status is "ok" or not, while an exception leaves the page
        /// open.
        /// </summary>
        async void OnRemoveRuleClicked(object obj)
		{
			bool answer = await UserDialogs.Instance.ConfirmAsync(Helper.Helper.GetLocalizedString("edit_rule_remove_message"),
																  Helper.Helper.GetLocalizedString("edit_rule_remove_title"),
																  Helper.Helper.GetLocalizedString("remove"),
																  Helper.Helper.GetLocalizedString("cancel"),
																  cancellationToken: cancelSrc?.Token);

			if (answer == true)
			{
				try
				{
					DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));

					var deleteRuleResponse = await ruleService.DeleteRuleAsync(scheduleId);
					HideIndicator();

					if (string.Equals(deleteRuleResponse.status, "ok"))
					{
                        ShowToast(Helper.Helper.GetLocalizedString("rulepage_rule_removed"),
								  ToastDisplayLength.Short,
								  Helper.Helper.GetLocalizedString("toast_button_ok"));
                    }
					else
					{
						ShowToast(Helper.Helper.GetLocalizedString("rule_page_rule_remove_error"),
								  ToastDisplayLength.Short,
								  Helper.Helper.GetLocalizedString("toast_button_ok"));
					}

					Device.BeginInvokeOnMainThread(async () =>
					{
						await navigation.PopAsync();
					});
				}
				catch (Exception ex)
				{
					ShowToast(Helper.Helper.GetLocalizedString("rule_page_rule_remove_error"),
							  ToastDisplayLength.Short,
							  Helper.Helper.GetLocalizedString("toast_button_ok"));
					logger.Error("Exception Rule remove: " + ex.Message, LogsToWrite.ViewmodeLogs, "OnRemoveRuleClicked");
					HideIndicator();
				}
			}
		}

		/// <summary>
		/// Marks the picker result as the start temperature before the picker opens.
		/// </summary>
		void OnSchduleBeginTempTapped(object obj)
		{
			endTempPickerShown = false;
			ShowThermostat(ScheduleBeginTempValue);
		}

		/// <summary>
		/// Marks the picker result as the end temperature before the picker opens.
		/// </summary>
		void OnScheduleEndTempTapped(object obj)
		{
			endTempPickerShown = true;
			ShowThermostat(ScheduleEndTempValue);
		}

		/// <summary>
		/// Fills the shared temperature picker from the min/max limits of the device's FF80
		/// capability and preselects the current value, then opens the picker. If the device, the
		/// endpoint or an FF80 capability is missing, nothing opens.
		/// </summary>
		void ShowThermostat(string preSelectedValue)
		{
			// This local endpoint hides the field, which is still read as this.endpoint inside the
			// lambda.
			var endpoint = deviceService.GetDevice(deviceId)?.endpoints.FirstOrDefault(x => x.endpoint == this.endpoint);

			if (endpoint != null)
			{
				foreach (var incap in endpoint.incaps)
				{
					if (incap.ContainsKey("cluster_id") && incap["cluster_id"].ToString() == "FF80")
					{
						var minTemp = GetThermostatMinPossibleTemp(incap);
						var maxTemp = GetThermostatMaxPossibleTemp(incap);
						PopulateTempratureValues(thermosatTemperaturePicker.Items, minTemp, maxTemp, gatewayService.GetSelectedGateway().tempUnit);

						// The placeholder text has no matching picker item, so preselection is
						// skipped for it.
						if (!string.Equals(preSelectedValue, Helper.Helper.GetLocalizedString("thermostat_scheduler_please_choose")))
						{
							foreach (var value in thermosatTemperaturePicker.Items)
							{
								// The first item that CompareTemperatureValuesFromThermostat
								// treats as equal to the shown value becomes the selection.
								if (CompareTemperatureValuesFromThermostat(value, preSelectedValue))
								{
									thermosatTemperaturePicker.SelectedIndex = thermosatTemperaturePicker.Items.IndexOf(value);
									break;
								}
							}
						}

						thermosatTemperaturePicker.Focus();
					}
				}
			}
		}

		void OnExpandRowClicked(object obj)
		{
			IsSmartModeRowCollapsed = false;
		}

		void OnCollapseRowClicked(object obj)
		{
			IsSmartModeRowCollapsed = true;
		}

		// Days list methods
		void AddToDaysList(int dayNumber)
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

		/// <summary>
		/// Also creates an empty list on null, so days is never left null after any day checkbox
		/// has been set.
		/// </summary>
		void RemoveFromDaysList(int dayNumber)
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

		// Smart mode list methods

		void AddToSmartModes(string mode)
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

		/// <summary>
		/// Creates an empty list on null and removes the mode only if it is present.
		/// </summary>
		void RemoveFromSmartModes(string mode)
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

		#region Interface
		#region ICommands
		public ICommand OnSaveSchduleCommand => onSaveSchduleCommand;

		#endregion
		#region Properties
		public string DeviceName
		{
			get
			{
				return deviceName;
			}
			set
			{
				SetProperty(ref deviceName, value, nameof(DeviceName));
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
				SetProperty(ref isDeviceNameVisible, value, nameof(IsDeviceNameVisible));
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
				SetProperty(ref scheduleName, value, nameof(ScheduleName));
			}
		}

		public string ScheduleBeginTempValue
		{
			get
			{
				return scheduleBeginTempValue;
			}
			set
			{
				SetProperty(ref scheduleBeginTempValue, value, nameof(ScheduleBeginTempValue));
			}
		}


		public string ScheduleEndTempValue
		{
			get
			{
				return scheduleEndTempValue;
			}
			set
			{
				SetProperty(ref scheduleEndTempValue, value, nameof(ScheduleEndTempValue));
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
				SetProperty(ref timerButtonText, value, nameof(TimerButtonText));
			}
		}

		public ICommand OnTimerButtonClickCommand => onTimerButtonClickCommand;

		public string DurationButtonText
		{
			get
			{
				return durationButtonText;
			}
			set
			{
				SetProperty(ref durationButtonText, value, nameof(DurationButtonText));
			}
		}

		public bool IsDurationVisible
		{
			get
			{
				return isDurationVisible;
			}
			set
			{
				SetProperty(ref isDurationVisible, value, nameof(IsDurationVisible));
			}
		}

		public ICommand OnDurationButtonClickCommand => onDurationButtonClickCommand;

		/// <summary>
		/// Duration is never left at zero hours and zero minutes. Zero, or seconds only, is
		/// replaced with one minute, and the nested assignment stops after one pass because Minutes
		/// is then 1.
		/// </summary>
		public TimeSpan Duration
		{
			get
			{
				return duration;
			}
			set
			{
				SetProperty(ref duration, value, nameof(Duration));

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

        /// <summary>
        /// The display text follows the device's 24-hour setting. For example, 13:05 shows as
        /// "13:05", or as "01:05" followed by the current culture's PM designator.
        /// </summary>
        public TimeSpan Time
        {
            get
            {
                return time;
            }
            set
            {
                SetProperty(ref time, value, nameof(Time));

                DateTime dateTime = DateTime.Today.Add(time);
                string displayText;
                if (localize.Is24HourFormat())
                {
                    displayText = dateTime.ToString("HH:mm");
                }
                else
                {
                    displayText = dateTime.ToString("hh:mm tt");
                }
                TimerButtonText = displayText;
            }
        }

        /// <summary>
        /// Each day setter stores its checkbox and keeps days in step, using 1 for Monday through 7
        /// for Sunday, the same numbers saved in the 0007 check.
        /// </summary>
        public bool MondayChecked
		{
			get
			{
				return mondayChecked;
			}
			set
			{
				SetProperty(ref mondayChecked, value, nameof(MondayChecked));

				if (value)
				{
					AddToDaysList(1);
				}
				else
				{
					RemoveFromDaysList(1);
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
				SetProperty(ref tuesdayChecked, value, nameof(TuesdayChecked));

				if (value)
				{
					AddToDaysList(2);
				}
				else
				{
					RemoveFromDaysList(2);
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
				SetProperty(ref wednesdayChecked, value, nameof(WednesdayChecked));

				if (value)
				{
					AddToDaysList(3);
				}
				else
				{
					RemoveFromDaysList(3);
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
				SetProperty(ref thursdayChecked, value, nameof(ThursdayChecked));

				if (value)
				{
					AddToDaysList(4);
				}
				else
				{
					RemoveFromDaysList(4);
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
				SetProperty(ref fridayChecked, value, nameof(FridayChecked));

				if (value)
				{
					AddToDaysList(5);
				}
				else
				{
					RemoveFromDaysList(5);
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
				SetProperty(ref saturdayChecked, value, nameof(SaturdayChecked));

				if (value)
				{
					AddToDaysList(6);
				}
				else
				{
					RemoveFromDaysList(6);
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
				SetProperty(ref sundayChecked, value, nameof(SundayChecked));

				if (value)
				{
					AddToDaysList(7);
				}
				else
				{
					RemoveFromDaysList(7);
				}
			}
		}

		public string SmartModeTitle
		{
			get
			{
				return smartModeTitle;
			}
			set
			{
				SetProperty(ref smartModeTitle, value, nameof(SmartModeTitle));
			}
		}

		/// <summary>
		/// Also switches the smart mode row title between the add and activate texts.
		/// </summary>
		public bool IsSmartModeRowCollapsed
		{
			get
			{
				return isSmartModeRowCollapsed;
			}
			set
			{
				SetProperty(ref isSmartModeRowCollapsed, value, nameof(IsSmartModeRowCollapsed));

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
			get
			{
				return isModeUiSet;
			}
			set
			{
				SetProperty(ref isModeUiSet, value, nameof(IsModeUiSet));
			}
		}

		/// <summary>
		/// Each mode setter keeps smartModes in step with its checkbox. While IsModeUiSet is true,
		/// clearing the only checked mode is undone, so at least one mode always stays selected.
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
							SetProperty(ref modeHomeChecked, value, nameof(ModeHomeChecked));
							// Re-enters this setter with true, which stores true and adds "home".
							// The bound control therefore sees false and then true again.
							ModeHomeChecked = true;
							AddToSmartModes("home");
						}
						else
						{
							SetProperty(ref modeHomeChecked, value, nameof(ModeHomeChecked));
							RemoveFromSmartModes("home");
						}
					}
					else
					{
						SetProperty(ref modeHomeChecked, value, nameof(ModeHomeChecked));
						RemoveFromSmartModes("home");
					}
				}
				else
				{
					SetProperty(ref modeHomeChecked, value, nameof(ModeHomeChecked));
					AddToSmartModes("home");
				}
			}
		}

		/// <summary>
		/// Same rule as ModeHomeChecked, applied to "night".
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
							SetProperty(ref modeNightChecked, value, nameof(ModeNightChecked));
							ModeNightChecked = true;
							AddToSmartModes("night");
						}
						else
						{
							SetProperty(ref modeNightChecked, value, nameof(ModeNightChecked));
							RemoveFromSmartModes("night");
						}
					}
					else
					{
						SetProperty(ref modeNightChecked, value, nameof(ModeNightChecked));
						RemoveFromSmartModes("night");
					}
				}
				else
				{
					SetProperty(ref modeNightChecked, value, nameof(ModeNightChecked));
					AddToSmartModes("night");
				}
			}
		}

		/// <summary>
		/// Same rule as ModeHomeChecked, applied to "off".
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
							SetProperty(ref modeOffChecked, value, nameof(ModeOffChecked));
							ModeOffChecked = true;
							AddToSmartModes("off");
						}
						else
						{
							SetProperty(ref modeOffChecked, value, nameof(ModeOffChecked));
							RemoveFromSmartModes("off");
						}
					}
					else
					{
						SetProperty(ref modeOffChecked, value, nameof(ModeOffChecked));
						RemoveFromSmartModes("off");
					}
				}
				else
				{
					SetProperty(ref modeOffChecked, value, nameof(ModeOffChecked));
					AddToSmartModes("off");
				}
			}
		}

		/// <summary>
		/// Same rule as ModeHomeChecked, applied to "away".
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
							SetProperty(ref modeAwayChecked, value, nameof(ModeAwayChecked));
							ModeAwayChecked = true;
							AddToSmartModes("away");
						}
						else
						{
							SetProperty(ref modeAwayChecked, value, nameof(ModeAwayChecked));
							RemoveFromSmartModes("away");
						}
					}
					else
					{
						SetProperty(ref modeAwayChecked, value, nameof(ModeAwayChecked));
						RemoveFromSmartModes("away");
					}
				}
				else
				{
					SetProperty(ref modeAwayChecked, value, nameof(ModeAwayChecked));
					AddToSmartModes("away");
				}
			}
		}

		public ICommand RemoveRuleCommand => removeRuleCommand;

		public ICommand OnSchduleBeginTempTappedCommand => onSchduleBeginTempTappedCommand;

		public ICommand OnSchduleEndTempTappedCommand => onSchduleEndTempTappedCommand;

		public bool RemoveButtonVisible
		{
			get
			{
				return removeButtonVisible;
			}
			set
			{
				SetProperty(ref removeButtonVisible, value, nameof(RemoveButtonVisible));
			}
		}

		/// <summary>
		/// Receives the temperature chosen in the picker and sends it to the end or start value,
		/// depending on endTempPickerShown. A null value changes nothing.
		/// </summary>
		public string TempSelected
		{
			get
			{
				return tempSelected;
			}
			set
			{
				SetProperty(ref tempSelected, value, nameof(TempSelected));

				if (value != null)
				{
					if (endTempPickerShown)
					{
						ScheduleEndTempValue = value;
					}
					else
					{
						ScheduleBeginTempValue = value;
					}
				}
			}
		}

		#endregion
		#endregion
	}
}
