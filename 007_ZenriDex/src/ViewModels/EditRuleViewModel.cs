/*
 * Drives the rule editing page. It either loads an existing rule and edits a copy of it, or builds
 * a new rule from a template. The template body is rendered as plain text spans and clickable
 * parameter spans, and a tap on a parameter span opens one of the page's pickers. Picker
 * selections come back through the bound property setters, which write into the check or action
 * tied to CurrentParam and then rebuild the spans. Saving first checks that every non-predefined
 * template param has a value and that a smartmode check exists, then sends the rule through the
 * rule service. OnViewModelActiveAsync must run before any span tap or picker change, because it
 * sets the gateway, the template and the rule.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Controls.Models;
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.MetaTables;
using ZenriDex.Data.Rules;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;
using ZenriDex.Models.Gateway;
using SelectedHandler = ZenriDex.Controls.Models.Span.SpanSelectedHandler;
using Span = ZenriDex.Controls.Models.Span;
using Action = ZenriDex.Models.Responses.Action;

namespace ZenriDex.ViewModels
{
	/// <summary>
	/// Each template param is linked to the working rule through templateParamId: a param of type
	/// "check" maps to an entry in rule.checks, and any other type maps to an entry in
	/// rule.actions.
	/// </summary>
	public class
		EditRuleViewModel : ViewModelBase
	{
		/// <summary>
		/// A non-null ruleId means an existing rule is being edited. When it is null, templateId
		/// must be set and a new rule is built from that template.
		/// </summary>
		private readonly string ruleId;
		private readonly string templateId;
		/// <summary>
		/// Set in OnViewModelActiveAsync. Its params list drives validation, span parsing, callback
		/// choice and the creation of checks and actions.
		/// </summary>
		private GRuleData template;
		/// <summary>
		/// The working rule that every picker edits in place and that SaveRuleAsync sends. For an
		/// existing rule it is a copy of originalrule.
		/// </summary>
		private GetRulesDatum rule;
		/// <summary>
		/// The rule as returned by the rule service; edits go to the copy held in rule.
		/// </summary>
		private GetRulesDatum originalrule;
		private IList<Span> clickableSpans = new List<Span>();
		/// <summary>
		/// Read in OnViewModelActiveAsync. It supplies gatewayId to every new check and action, and
		/// tempUnit for temperature text and picker ranges.
		/// </summary>
		private GatewayModel selectedGateway;
		/// <summary>
		/// The pickers belong to the page. This class only fills their items, preselects an entry
		/// and focuses them; their selections return through the bound properties.
		/// </summary>
		private readonly Picker devicePicker;
		private TimePicker timePicker;
		private readonly Picker temperaturePicker;
		private readonly Picker coSensorPicker;
		private readonly Picker setPointPicker;
		private readonly Picker illuminancePicker;
		private readonly Picker humidityPicker;
		private readonly Picker modePicker;

		private readonly IRuleService ruleService;
		private readonly IDeviceService deviceService;
		private readonly IMetaTablesService metaTableservice;
		private readonly IGatewayService gatewawayService;
		private readonly ILogger logger;
		private readonly INavigation navigation;
		private readonly CancellationTokenSource cancelSrc;

		/// <summary>
		/// Set when a duration param's callback is resolved or its span is tapped. Once set,
		/// SaveRuleAsync rejects a zero duration.
		/// </summary>
		private bool hasDurationParameter;
		/// <summary>
		/// A one-shot flag. DeviceParamSelectedHandler sets it before preselecting the picker
		/// index, so the DeviceSelected setter skips SetRuleDeviceId for that one programmatic
		/// selection; the setter then clears it.
		/// </summary>
		private bool hasThermosateParam;
		private bool isRemoveButtonVisible;
		private bool isRowCollapsed;

		#region Constructor

		/// <summary>
		/// Stores the navigation object and the page's pickers, resolves the services and builds
		/// the four commands. No rule or template is loaded here; that happens in
		/// OnViewModelActiveAsync.
		/// </summary>
		public EditRuleViewModel(INavigation navigation, string ruleId, string templateId, TimePicker timePicker, Picker devicePicker, Picker humidityPicker, Picker temperaturePicker, Picker modePicker, Picker illuminancePicker, Picker setPointPicker, Picker coSensorPicker)
		{
			this.ruleId = ruleId;
			this.templateId = templateId;
			clickableSpans = new List<Span>();
			this.navigation = navigation;
			this.timePicker = timePicker;
			this.devicePicker = devicePicker;
			this.humidityPicker = humidityPicker;
			this.setPointPicker = setPointPicker;
			this.temperaturePicker = temperaturePicker;
			this.illuminancePicker = illuminancePicker;
			this.modePicker = modePicker;
			this.coSensorPicker = coSensorPicker;

			// The remove button is shown only when an existing rule is being edited; a null or
			// empty ruleId hides it.
			if (string.IsNullOrEmpty(ruleId))
			{
				IsRemoveButtonVisible = false;
			}
			else
			{
				IsRemoveButtonVisible = true;
			}

			ruleService = DependencyService.Get<IRuleService>(DependencyFetchTarget.GlobalInstance);
			deviceService = DependencyService.Get<IDeviceService>(DependencyFetchTarget.GlobalInstance);
			metaTableservice = DependencyService.Get<IMetaTablesService>(DependencyFetchTarget.GlobalInstance);
			gatewawayService = DependencyService.Get<IGatewayService>();

			logger = DependencyService.Get<ILogManager>(DependencyFetchTarget.GlobalInstance).GetLog("/Users/developer/Projects/App/ViewModels/EditRuleViewModel.cs");

			onEditRule = new Command(OnEditRuleCommand);
			removeRuleCommand = new Command(OnRuleRemoved);
			expandRowCommand = new Command(OnRowExpand);
			collapseRowCommand = new Command(OnRowCollapse);
		}

		/// <summary>
		/// Needs EditRuleModelView, which SetEditRuleUi creates, because the method rewrites the
		/// smart mode row title when the row collapses.
		/// </summary>
		private void OnRowCollapse(object obj)
		{
			IsRowCollapsed = true;
			EditRuleModelView.smart_mode_title = Helper.Helper.GetLocalizedString("edit_rule_add_smart_mode");
		}

		/// <summary>
		/// The reverse of OnRowCollapse: it expands the row and restores the activate title.
		/// </summary>
		private void OnRowExpand(object obj)
		{
			IsRowCollapsed = false;
			EditRuleModelView.smart_mode_title = Helper.Helper.GetLocalizedString("edit_rule_activate_smart_mode");
		}

		#endregion Constructor

		#region Public Properties

		public bool IsRemoveButtonVisible
		{
			get { return isRemoveButtonVisible; }
			set { SetProperty(ref isRemoveButtonVisible, value); }
		}

		public bool IsRowCollapsed
		{
			get { return isRowCollapsed; }
			set { SetProperty(ref isRowCollapsed, value); }
		}

		DevicesWithMulEp deviceSelected;

		/// <summary>
		/// Bound to the device picker's selection. A non-null device is written into the rule for
		/// CurrentParam, unless the one-shot hasThermosateParam flag is set. A null value only
		/// updates the field.
		/// </summary>
		public DevicesWithMulEp DeviceSelected
		{
			get { return deviceSelected; }
			set
			{
				SetProperty(ref deviceSelected, value);
				if(value != null)
				{
					if (!hasThermosateParam)
					{
						SetRuleDeviceId(value);
					}
					// Cleared on every non-null set, so the skip applies to only one selection.
					hasThermosateParam = false;
				}
			}
		}

		ModeList modeSelected;

		/// <summary>
		/// Passes the stored modeValue (for example "home") to the rule, not the localized name
		/// shown in the picker.
		/// </summary>
		public ModeList ModeSelected
		{
			get { return modeSelected; }
			set
			{
				SetProperty(ref modeSelected, value);
				if (value != null)
				{
					SetModeinRule(modeSelected.modeValue);
				}
			}
		}

		private string humiditySelected;

		/// <summary>
		/// Receives the picker's item text, such as "45 %", and converts it to an integer before
		/// writing it into the rule.
		/// </summary>
		public string HumiditySelected
		{
			get { return humiditySelected; }
			set
			{
				SetProperty(ref humiditySelected, value);
				if (value != null)
				{
					EditRuleHumidityVal(value);
				}
			}
		}

		private string cOSensorSelected;

		/// <summary>
		/// Receives the CO picker's item text. EditRuleCoSensorVal converts it through the helper
		/// before it reaches the rule.
		/// </summary>
		public string COSensorSelected
		{
			get { return cOSensorSelected; }
			set
			{
				SetProperty(ref cOSensorSelected, value);
				if (value != null)
				{
					EditRuleCoSensorVal(value);
				}
			}
		}

		string tempSelected;

		/// <summary>
		/// Receives a temperature picker item. It is parsed using the gateway's unit, so
		/// selectedGateway must be set.
		/// </summary>
		public string TempSelected
		{
			get { return tempSelected; }
			set
			{
				SetProperty(ref tempSelected, value);
				if (value != null)
				{
					EditRuleTemperatureVal(value);
				}
			}
		}

		string illuminanceSelected;

		/// <summary>
		/// Receives an illuminance picker item. It is converted by the helper before UpDateRuleJson
		/// stores it.
		/// </summary>
		public string IlluminanceSelected
		{
			get { return illuminanceSelected; }
			set
			{
				SetProperty(ref illuminanceSelected, value);
				if (value != null)
				{
					EditIlluminanceVal(value);
				}
			}
		}

		string setPointSelected;

		/// <summary>
		/// Receives a setpoint picker item. It is stored as a hex string in both the value and the
		/// templateParamValue of the param's check or action.
		/// </summary>
		public string SetPointSelected
		{
			get { return setPointSelected; }
			set
			{
				SetProperty(ref setPointSelected, value);
				if (value != null)
				{
					EditSetPointVal(value);
				}
			}
		}

		TimeSpan time;

		/// <summary>
		/// A value with zero hours and zero minutes is ignored, which leaves both the field and the
		/// rule unchanged. Otherwise the duration is written in milliseconds: 1 h 30 min becomes
		/// 5,400,000.
		/// </summary>
		public TimeSpan Time
		{
			get { return time; }
			set
			{
				if (value.Hours != 0 || value.Minutes != 0)
				{
					SetProperty(ref time, value);
					UpdateTime(value.TotalMilliseconds);
				}
			}
		}

		private EditRuleModel editRuleModel;

		/// <summary>
		/// Created by SetEditRuleUi. It holds the displayed name, the enabled flag and the four
		/// smart mode toggles that OnEditRuleCommand and SetSmartModeCheck read back.
		/// </summary>
		public EditRuleModel EditRuleModelView
		{
			get { return editRuleModel; }
			set { SetProperty(ref editRuleModel, value); }
		}

		private readonly ICommand expandRowCommand;

		public ICommand ExpandRowCommand
		{
			get { return expandRowCommand; }
		}

		private readonly ICommand collapseRowCommand;

		public ICommand CollapseRowCommand
		{
			get { return collapseRowCommand; }
		}

		private readonly ICommand onEditRule;

		public ICommand OnEditRule
		{
			get { return onEditRule; }
		}

		private readonly ICommand removeRuleCommand;

		public ICommand RemoveRuleCommand
		{
			get { return removeRuleCommand; }
		}

		/// <summary>
		/// Starts RemoveRuleAsync without awaiting it. That method handles its own errors after the
		/// user confirms.
		/// </summary>
		private void OnRuleRemoved(object obj)
		{
			RemoveRuleAsync();
		}

		/// <summary>
		/// Copies the name and enabled state into the rule. For a new rule it adds the predefined
		/// actions, then syncs the push notification value and the smart mode check, and finally
		/// saves on a background task. An empty name shows a toast and nothing is saved.
		/// </summary>
		private void OnEditRuleCommand(object obj)
		{
			if (!string.Equals(EditRuleModelView.ruleName, string.Empty))
			{
				if (rule != null)
				{
					rule.enabled = EditRuleModelView.enabled;
					// SetEditRuleUi shows a name of 64 or more characters as its first 61
					// characters plus "...". If the field still holds exactly that shortened form,
					// the full stored name is kept. For example, an unchanged 70-character name
					// stays 70 characters long, while any edited text replaces the name.
					if (!(rule.name != null && rule.name.Length >= 64 && string.Equals(EditRuleModelView.ruleName, rule.name.Substring(0, 64 - 3) + "...")))
					{
						rule.name = EditRuleModelView.ruleName;
					}
				}

				// templateId is non-null only when a new rule is built from a template. Predefined
				// params have no picker to write them, so their actions are created here from the
				// template's ruleJson.
				if (templateId != null)
				{
					foreach (Param param in template.@params)
					{
						if (string.Equals(param.category, "predefined"))
						{
							CreateActionIfRequired(param);
						}
					}
				}

				SetValueForPushNotificationIfRequired();
				SetSmartModeCheck();

				// SaveRuleAsync runs on the thread pool, which is why it posts its navigation back
				// to the main thread.
				Task.Run(async () => await SaveRuleAsync());
			}
			else
			{
				ShowToast(Helper.Helper.GetLocalizedString("edit_rule_page_empty_name"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
			}
		}


		/// <summary>
		/// Finds the first action whose deviceId equals the fixed id below and sets its value to
		/// the current rule name. When no such action exists, nothing changes.
		/// </summary>
		private void SetValueForPushNotificationIfRequired()
		{
			Action rulePushNotification = GetRuleActionByDeviceId(rule, "80C07D1D00000013");
			if (rulePushNotification != null)
			{
				rulePushNotification.value = rule.name;
			}
		}

		/// <summary>
		/// Builds the smartmode check from the four mode toggles. templateParamValue receives the
		/// plain list of modes, and value receives one condition per mode joined by "or". For
		/// example, away and night give ["away","night"] and [["is","away"],"or",["is","night"]].
		/// </summary>
		private void SetSmartModeCheck()
		{
			int i;
			var smartModeIndex = GetRuleCheckIndexForParamId(rule, "smartmode");
			Check smartModeCheck;
			// When the rule has no smartmode check, one is created and appended. That needs
			// selectedGateway; otherwise the create call returns null.
			if (smartModeIndex == -1)
			{
				smartModeCheck = null;
				smartModeCheck = CreateSmartModeCheckIfRequired();
			}
			else
			{
				smartModeCheck = rule.checks[smartModeIndex];
			}

			IList<object> valueArray;
			var modeArray = new List<string>();

			if (EditRuleModelView.mode_away)
			{
				modeArray.Add("away");
			}

			if (EditRuleModelView.mode_home)
			{
				modeArray.Add("home");
			}

			if (EditRuleModelView.mode_night)
			{
				modeArray.Add("night");
			}

			if (EditRuleModelView.mode_off)
			{
				modeArray.Add("off");
			}

			// At least one mode should be selected.
			if (modeArray.Count > 0)
			{
				i = 0;
				var templateParamValue = JArray.FromObject(modeArray);
				smartModeCheck.templateParamValue = templateParamValue;
				valueArray = new List<object>();
				foreach (var mode in modeArray)
				{
					// Each mode becomes a two-element JArray pairing "is" with the mode name.
					valueArray.Add(JArray.FromObject(new[] { "is", mode }));

					// "or" goes only between entries, so n modes give 2n-1 elements: 3 modes give
					// 5.
					if (i < modeArray.Count - 1)
					{
						valueArray.Add("or");
					}

					i++;
				}

				smartModeCheck.value = valueArray;
			}
			else
			{
				// Remove smart mode check if smart mode does not have any mode selected.
				if (smartModeIndex > -1)
				{
					// With no mode toggled, an existing smartmode check is removed. SaveRuleAsync
					// then finds no smartmode check and stops with a toast.
					rule.checks.RemoveAt(smartModeIndex);
				}
			}
		}

		/// <summary>
		/// The checks run in this order: template present, all params defined, non-zero duration
		/// when the template has one, smartmode check present. Only then is the rule updated. The
		/// page pops after both "ok" and error responses. An exception shows the error toast, logs
		/// and hides the indicator, but does not navigate.
		/// </summary>
		private async Task SaveRuleAsync()
		{
			try
			{
				if (template != null)
				{
					if (AreAllParamsAreDefined())
					{
						if (hasDurationParameter)
						{
							// The Time setter rejects values with zero hours and minutes, so Time
							// is either at least one minute or still at its default of zero. Zero
							// here means no duration was ever loaded or picked.
							if (Time.TotalMinutes == 0)
							{
								Helper.Helper.ShowToast("toast_missing_rule_params");
								return;
							}
						}

						if (GetRuleCheckIndexForParamId(rule, "smartmode") == -1)
						{
							Helper.Helper.ShowToast("toast_missing_smart_mode_check");
							return;
						}

						DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message_saving"));
						var resp = await ruleService.UpdateRuleAsync(rule);
						// The indicator is hidden before the status is checked, so the toast shows
						// without it. On an exception, the catch block hides it instead.
						HideIndicator();

						if (string.Equals(resp.status, "ok"))
						{
							ShowToast(Helper.Helper.GetLocalizedString("edit_rule_page_save_rule"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
						}
						else
						{
							ShowToast(Helper.Helper.GetLocalizedString("edit_rule_page_save_rule_error"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
						}

						// Navigation must happen on the main thread, because this method runs on a
						// Task.Run worker.
						Device.BeginInvokeOnMainThread(async () =>
						{
							await NavigateToRulePageAsync();
						});
					}
					else
					{
						Helper.Helper.ShowToast("toast_missing_rule_params");
					}
				}
				else
				{
					Helper.Helper.ShowToast("rule_page_on_error");
				}
			}
			catch (Exception ex)
			{
				ShowToast(Helper.Helper.GetLocalizedString("edit_rule_page_save_rule_error"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
				logger.Error("Exception Rule edit: " + ex.Message, LogsToWrite.ViewmodeLogs, nameof(SaveRuleAsync));
				HideIndicator();
			}
		}

		/// <summary>
		/// Checks every non-predefined template param. If no other param names it in config, the
		/// param's own check or action must exist and hold a value. Otherwise each child param that
		/// names it must. The loop does not stop early: it scans everything and returns false if
		/// any one is missing.
		/// </summary>
		private bool AreAllParamsAreDefined()
		{
			var areParamsDefined = true;
			foreach (var param in template.@params)
			{
				if (!string.Equals(param.category, "predefined"))
				{
					// Child params are those whose config equals this param's id, in template
					// order.
					var templateParams = GetTemplateParamsByConfigId(template, param.id);
					if (templateParams.Count == 0)
					{
						if (string.Equals(param.type, "check"))
						{
							var check = GetRuleCheckByParamId(rule, param.id);

							if (check == null)
							{
								areParamsDefined = false;
							}
							else
							{
								if (!IsParamValueIsSpecified(check, param))
								{
									areParamsDefined = false;
								}
							}
						}
						else
						{
							var action = GetRuleActionByParamId(rule, param.id);

							if (action == null)
							{
								areParamsDefined = false;
							}
							else
							{
								if (!IsParamValueIsSpecified(action, param))
								{
									areParamsDefined = false;
								}
							}
						}
					}
					else
					{
						foreach (var templateParam in templateParams)
						{
							if (string.Equals(templateParam.type, "check"))
							{
								var check = GetRuleCheckByParamId(rule, templateParam.id);
								if (check == null)
								{
									areParamsDefined = false;
								}
								else
								{
									// Child entries are judged by the parent param's category, not
									// the child's own, because param is passed here rather than
									// templateParam.
									if (!IsParamValueIsSpecified(check, param))
									{
										areParamsDefined = false;
									}
								}
							}
							else
							{
								var action = GetRuleActionByParamId(rule, templateParam.id);

								if (action == null)
								{
									areParamsDefined = false;
								}
								else
								{
									if (!IsParamValueIsSpecified(action, param))
									{
										areParamsDefined = false;
									}
								}
							}
						}
					}
				}
			}

			return areParamsDefined;
		}

		/// <summary>
		/// A check counts as set by category. device needs a deviceId the device service knows.
		/// duration needs any non-null value. temperature, illuminance, humidity and co need a
		/// value that differs from the template's default templateParamValue. Any other category,
		/// including mode, gives false.
		/// </summary>
		private bool IsParamValueIsSpecified(Models.Responses.Check check, Param param)
		{
			bool isValueSpecified;

			switch (param.category)
			{
				case "device":
					isValueSpecified = check.deviceId != null &&
									   deviceService.GetDevice(check.deviceId) != null;
					break;
				case "duration":
					isValueSpecified = check.templateParamValue != null;
					break;
				case "temperature":
					isValueSpecified = check.templateParamValue != null &&
									   (param.ruleJson != null &&
										!Equals(check.templateParamValue, param.ruleJson.templateParamValue));

					break;
				case "setpoint":
					// Besides differing from the default, setpoint also needs check.value set, and
					// the template's own ruleJson value must equal its templateParamValue.
					isValueSpecified = check.templateParamValue != null && (check.value != null &&
									   (param.ruleJson != null &&
										!Equals(check.templateParamValue, param.ruleJson.templateParamValue))) &&
									   (param.ruleJson != null && Equals(param.ruleJson.value, param.ruleJson.templateParamValue));
					break;
				case "illuminance":
					isValueSpecified = check.templateParamValue != null &&
									   (param.ruleJson != null &&
										!Equals(check.templateParamValue, param.ruleJson.templateParamValue));
					break;
				case "humidity":
					isValueSpecified = check.templateParamValue != null &&
									   (param.ruleJson != null &&
										!Equals(check.templateParamValue, param.ruleJson.templateParamValue));

					break;
				case "co":
					isValueSpecified = check.templateParamValue != null &&
									   (param.ruleJson != null &&
										!Equals(check.templateParamValue, param.ruleJson.templateParamValue));
					break;
				default:
					isValueSpecified = false;
					break;
			}

			return isValueSpecified;
		}

		/// <summary>
		/// Mirrors the check version and adds a mode case, so mode params count as set only on
		/// actions.
		/// </summary>
		private bool IsParamValueIsSpecified(Models.Responses.Action action, Param param)
		{
			bool isValueSpecified;

			switch (param.category)
			{
				case "device":
					isValueSpecified = action.deviceId != null &&
									   deviceService.GetDevice(action.deviceId) != null;
					break;
				case "duration":
					isValueSpecified = action.templateParamValue != null;
					break;
				case "temperature":
					isValueSpecified = action.templateParamValue != null &&
									   (param.ruleJson != null &&
										!Equals(action.templateParamValue, param.ruleJson.templateParamValue));

					break;
				case "illuminance":
					isValueSpecified = action.templateParamValue != null &&
									   (param.ruleJson != null &&
										!Equals(action.templateParamValue, param.ruleJson.templateParamValue));
					break;
				case "humidity":
					isValueSpecified = action.templateParamValue != null &&
									   (param.ruleJson != null &&
										!Equals(action.templateParamValue, param.ruleJson.templateParamValue));

					break;
				case "mode":
					isValueSpecified = action.templateParamValue != null &&
									   (param.ruleJson != null &&
										!Equals(action.templateParamValue, param.ruleJson.templateParamValue));
					break;
				case "setpoint":
					isValueSpecified = action.templateParamValue != null && (action.value != null &&
									   (param.ruleJson != null &&
										!Equals(action.templateParamValue, param.ruleJson.templateParamValue))) &&
									   (param.ruleJson != null && Equals(param.ruleJson.value, param.ruleJson.templateParamValue));
					break;
				case "co":
					isValueSpecified = action.templateParamValue != null &&
									   (param.ruleJson != null &&
										!Equals(action.templateParamValue, param.ruleJson.templateParamValue));
					break;
				default:
					isValueSpecified = false;
					break;
			}

			return isValueSpecified;
		}

		/// <summary>
		/// Pops this page off the navigation stack and returns to the page below it.
		/// </summary>
		private async Task NavigateToRulePageAsync()
		{
			await navigation.PopAsync();
		}

		/// <summary>
		/// Asks the user to confirm, then deletes the rule by rule.id, shows the result toast and
		/// pops the page. Cancelling does nothing. An exception shows the error toast, logs and
		/// hides the indicator.
		/// </summary>
		private async Task RemoveRuleAsync()
		{
			var userDialogs = UserDialogs.Instance;
			var message = Helper.Helper.GetLocalizedString("edit_rule_remove_message");
			var title = Helper.Helper.GetLocalizedString("edit_rule_remove_title");
			var isOk = await userDialogs.ConfirmAsync(message, title, Helper.Helper.GetLocalizedString("remove"), Helper.Helper.GetLocalizedString("cancel"), cancelSrc?.Token);
			if (isOk)
			{
				try
				{
					DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
					var resp = await ruleService.DeleteRuleAsync(rule.id);
					HideIndicator();
					if (string.Equals(resp.status, "ok"))
					{
						ShowToast(Helper.Helper.GetLocalizedString("rulepage_rule_removed"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
					}
					else
					{
						ShowToast(Helper.Helper.GetLocalizedString("rule_page_rule_remove_error"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
					}

					// The pop is posted to the main thread and is not awaited inside the lambda.
					Device.BeginInvokeOnMainThread(() =>
					{
						NavigateToRulePageAsync();
					});
				}
				catch (Exception ex)
				{
					ShowToast(Helper.Helper.GetLocalizedString("rule_page_rule_remove_error"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
					logger.Error("Exception Rule remove: " + ex.Message, LogsToWrite.ViewmodeLogs, nameof(RemoveRuleAsync));
					HideIndicator();
				}
			}
		}

		private void EditRuleTemperatureVal(string value)
		{
			// Converts the picker text using the gateway's unit into a number, rounds it to an
			// int, and stores it through the shared integer path.
			var temperatureInCelcius = Convert.ToInt32(Helper.Helper.GetTemperatureFromString(value, selectedGateway.tempUnit));
			UpDateRuleJson(temperatureInCelcius);
		}

		private void EditSetPointVal(string value)
		{
			var temperatureInCelcius = Convert.ToInt32(Helper.Helper.GetTemperatureFromString(value, selectedGateway.tempUnit));
			// Setpoints are stored as hex strings rather than integers, so they use a separate
			// update path.
			var tempInHex = Helper.Helper.GetHexFromInt(temperatureInCelcius);
			UpDateRuleJsonForSetPoint(tempInHex);
		}

		private void EditIlluminanceVal(string value)
		{
			var illuminancVal = Convert.ToInt32(Helper.Helper.GetIlluminanceFromLux(value));
			UpDateRuleJson(illuminancVal);
		}

		/// <summary>
		/// Returns the template ruleJson value of the check-type param whose id matches
		/// check.templateParamId. The loop has no break, so with duplicate ids the last one wins. A
		/// null check or no match returns null.
		/// </summary>
		private object GetRuleJsonValue(Check check)
		{
			object val = null;
			if (check != null)
			{
				foreach (var param in template.@params)
				{
					if (string.Equals(param.type, "check") &&
						string.Equals(param.id, check.templateParamId))
					{
						val = param.ruleJson.value;
					}
				}
			}

			return val;
		}

		private void EditRuleHumidityVal(string val)
		{
			var humidityval = Convert.ToInt32(Helper.Helper.GetHumidity(val));
			UpDateRuleJson(humidityval);
		}

		private void EditRuleCoSensorVal(string val)
		{
			var coSensorVal = Convert.ToInt32(Helper.Helper.ConvertCoSensorFromPPM(val));
			UpDateRuleJson(coSensorVal);
		}

		private void SetModeinRule(string modeValue)
		{
			UpdateRuleJsonForMode(modeValue);
		}

		/// <summary>
		/// Writes the chosen device's id and endpoint into the rule for CurrentParam, creating the
		/// check or action if needed, then rebuilds the spans. When child params name CurrentParam
		/// in config, each child is updated instead of the param itself.
		/// </summary>
		private void SetRuleDeviceId(DevicesWithMulEp device)
		{
			var templateParams = GetTemplateParamsByConfigId(template, CurrentParam.id);
			deviceService.GetTableDataForDevice(device.dalrofenId);
			// No children, so the tapped param itself receives the device.
			if (templateParams.Count == 0)
			{
				var param = GetTemplateParamByParamId(template, CurrentParam.id);
				if (string.Equals(param.type, "check"))
				{
					var check = CreateCheckIfRequired(param);
					check.deviceId = device.deviceId;
					check.endpoint = device.endpoint;
				}
				else
				{
					var action = CreateActionIfRequired(param);
					action.deviceId = device.deviceId;
					action.endpoint = device.endpoint;
				}
			}
			else
			{
				foreach (var param in templateParams)
				{
					if (param != null)
					{
						if (string.Equals(param.type, "check"))
						{
							var check = CreateCheckIfRequired(param);
							check.deviceId = device.deviceId;
							check.endpoint = device.endpoint;
						}
						else
						{
							var action = CreateActionIfRequired(param);
							action.deviceId = device.deviceId;
							action.endpoint = device.endpoint;

							// A child action's value and templateParamValue are reset to the
							// template defaults every time a device is chosen. Choosing a device
							// again therefore discards a value picked earlier for that child.
							if (param.ruleJson != null)
							{
								if (param.ruleJson.value != null)
								{
									action.value = param.ruleJson.value;
								}

								if (param.ruleJson.templateParamValue != null)
								{
									action.templateParamValue = param.ruleJson.templateParamValue;
								}
							}

							// CurrentParam also gets the device when its ruleJson has
							// templateParamId, deviceId, endpoint and clusterId. This repeats for
							// each child action, but the create helpers return the existing entry,
							// so the result is the same.
							var templateParam = GetTemplateParamByParamId(template, CurrentParam.id);
							if (templateParam != null)
							{
								if (templateParam.ruleJson != null)
								{
									if (templateParam.type != null)
									{
										if (templateParam.ruleJson.templateParamId != null)
										{
											if (templateParam.ruleJson.deviceId != null)
											{
												if (templateParam.ruleJson.endpoint != null)
												{
													if (templateParam.ruleJson.clusterId != null)
													{
														if (string.Equals(templateParam.type, "check"))
														{
															var check = CreateCheckIfRequired(templateParam);
															check.deviceId = device.deviceId;
															check.endpoint = device.endpoint;
														}
														else
														{
															action = CreateActionIfRequired(templateParam);
															action.deviceId = device.deviceId;
															action.endpoint = device.endpoint;
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

			// The spans are rebuilt so the tapped span now shows the device name from the updated
			// rule.
			ClickableSpans = ConvertToSpansModel(Helper.Helper.GetLocalizedString(template.body, template.defaultBody));
		}

		/// <summary>
		/// Returns the rule's action for this param id, or builds one from the template's ruleJson
		/// and appends it to rule.actions. predefined keeps the template's deviceId and delay. mode
		/// copies module, function and params. setpoint copies value and templateParamValue. Any
		/// other category starts with no device, to be filled by device selection. Every new action
		/// needs selectedGateway.
		/// </summary>
		private Action CreateActionIfRequired(Param param)
		{
			var action = GetRuleActionByParamId(rule, param.id);
			if (action == null)
			{
				if (string.Equals(param.category, "predefined"))
				{
					action = new Action
					{
						cmdId = param.ruleJson.cmdId,
						action = param.ruleJson.action,
						deviceId = param.ruleJson.deviceId,
						gatewayId = selectedGateway.gatewayId,
						templateParamId = param.ruleJson.templateParamId,
						clusterId = param.ruleJson.clusterId,
						endpoint = param.ruleJson.endpoint,
						delayed = param.ruleJson.delayed,
						value = param.ruleJson.value
					};
				}
				else if (string.Equals(param.category, "mode"))
				{
					action = new Action
					{
						action = param.ruleJson.action,
						function = param.ruleJson.function,
						gatewayId = selectedGateway.gatewayId,
						module = param.ruleJson.module,
						templateParamId = param.ruleJson.templateParamId,
						_params = param.ruleJson._params,
						templateParamValue = param.ruleJson.templateParamValue
					};
				}
				else if (string.Equals(param.category, "setpoint"))
				{
					action = new Action
					{
						cmdId = param.ruleJson.cmdId,
						action = param.ruleJson.action,
						deviceId = param.ruleJson.deviceId,
						gatewayId = selectedGateway.gatewayId,
						templateParamId = param.ruleJson.templateParamId,
						clusterId = param.ruleJson.clusterId,
						endpoint = param.ruleJson.endpoint,
						value = param.ruleJson.value,
						templateParamValue = param.ruleJson.templateParamValue
					};
				}
				else
				{
					action = new Action
					{
						cmdId = param.ruleJson.cmdId,
						action = param.ruleJson.action,
						deviceId = null,
						gatewayId = selectedGateway.gatewayId,
						templateParamId = param.ruleJson.templateParamId,
						clusterId = param.ruleJson.clusterId,
						endpoint = param.ruleJson.endpoint,
						delayed = param.ruleJson.delayed,
						value = param.ruleJson.value
					};
				}

				// Only new actions are appended; an existing one is returned unchanged.
				rule.actions.Add(action);
			}

			return action;
		}

		/// <summary>
		/// Returns the rule's check for this param id, or creates one with no device or endpoint
		/// and appends it. The template's value is cast to JArray and deep-cloned, so replacing
		/// "{VALUE}" placeholders later leaves the template's array unchanged.
		/// </summary>
		private Check CreateCheckIfRequired(Param param)
		{
			var check = GetRuleCheckByParamId(rule, param.id);

			if (check == null)
			{
				check = new Check
				{
					deviceId = null,
					templateParamId = param.ruleJson.templateParamId,
					gatewayId = selectedGateway.gatewayId,
					clusterId = param.ruleJson.clusterId,
					endpoint = null,
					attributeId = param.ruleJson.attributeId,
					value = ((JArray)param.ruleJson.value).DeepClone(),
					templateParamValue = param.ruleJson.templateParamValue
				};

				rule.checks.Add(check);
			}

			return check;
		}

		/// <summary>
		/// Appends a new smartmode check on every call without looking for an existing one, so
		/// callers check the index first. The deviceId is the gateway id with colons removed, so
		/// "AA:BB" becomes "AABB". Without a gateway, nothing is added and null is returned.
		/// </summary>
		private Check CreateSmartModeCheckIfRequired()
		{
			if (selectedGateway != null)
			{
				Check check;
				check = new Check
				{
					deviceId = selectedGateway.gatewayId.Replace(":", ""),
					templateParamId = "smartmode",
					clusterId = "0000",
					endpoint = "00",
					attributeId = "FFF1",
					gatewayId = selectedGateway.gatewayId,
					value = null,
					templateParamValue = null
				};

				rule.checks.Add(check);

				return check;
			}

			return null;
		}

		/// <summary>
		/// Returns the index of the first check whose templateParamId matches, or -1 when there is
		/// none. Any id works, not only smartmode.
		/// </summary>
		private int GetRuleCheckIndexForParamId(GetRulesDatum rule, string smart_mode)
		{
			var indexOfCheck = -1;
			for (var i = 0; i < rule.checks.Count; i++)
			{
				if (string.Equals(rule.checks[i].templateParamId, smart_mode))
				{
					indexOfCheck = i;
					break;
				}
			}

			return indexOfCheck;
		}


		private void UpdateTime(double totalMilliseconds)
		{
			// Convert.ToInt32 rounds the value and throws OverflowException above int.MaxValue
			// milliseconds. A time-of-day below 24 hours is at most 86,400,000 ms, which fits.
			var updatedTime = Convert.ToInt32(totalMilliseconds);
			UpDateRuleJson(updatedTime);
		}
		#endregion Public Properties

		#region Clickable span management

		public IList<Span> ClickableSpans
		{
			get { return clickableSpans; }
			set { SetProperty(ref clickableSpans, value); }
		}

		/// <summary>
		/// The gateway is read first because the temperature picker and span texts use its unit.
		/// Next the pickers are filled, then the rule is loaded: either a copy of the stored rule
		/// with that rule's template, or a new rule built from templateId. Each lookup failure
		/// shows a toast and leaves the rule or template unset.
		/// </summary>
		public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
		{
			base.OnViewModelActiveAsync(sender, eventArgs);
			selectedGateway = gatewawayService.GetSelectedGateway();
			SetModePicker();
			SetHumidityPicker();
			SetTemperaturePicker();
			SetIlluminancePicker();
			SetCOSensorPicker();

			if (ruleId != null)
			{
				originalrule = ruleService.GetRule(ruleId);
				rule = Helper.Helper.CopyRuleObject(originalrule);
				if (rule != null)
				{
					template = metaTableservice.GetGRuleData(rule.templateId);
					if (template != null)
					{
						// In this branch the spans are built before SetEditRuleUi, so an added
						// smartmode check is not part of span building. This has no visible
						// effect, since no span refers to smartmode.
						ClickableSpans = ConvertToSpansModel(Helper.Helper.GetLocalizedString(template.body, template.defaultBody));
						SetEditRuleUi();
					}
					else
					{
						ShowToast(Helper.Helper.GetLocalizedString("edit_rule_rule_not_found"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
					}
				}
				else
				{
					ShowToast(Helper.Helper.GetLocalizedString("edit_rule_rule_not_found"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
				}
			}
			else if (templateId != null)
			{
				template = metaTableservice.GetGRuleData(templateId);

				if (template != null)
				{
					// A new rule takes its name from the template title, starts enabled, and
					// begins with empty checks and actions lists that the create helpers append
					// to.
					rule = new GetRulesDatum
					{
						name = Helper.Helper.GetLocalizedString(template.title, template.defaultTitle),
						type = "template",
						enabled = true,
						templateId = template.id,
						checks = new List<Check>(),
						actions = new List<Action>()
					};

					SetEditRuleUi();
					ClickableSpans = ConvertToSpansModel(Helper.Helper.GetLocalizedString(template.body, template.defaultBody));
				}
				else
				{
					ShowToast(Helper.Helper.GetLocalizedString("edit_rule_invalid_template"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
				}
			}
			else
			{
				ShowToast(Helper.Helper.GetLocalizedString("edit_rule_template_not_initialised"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
			}
		}

		/// <summary>
		/// Builds the display model from the rule. Names of 64 or more characters become 61
		/// characters plus "...", so an 80-character name shows as 64. If there is no smartmode
		/// check, one is added: a new template rule starts with all four modes on, an existing rule
		/// with all off. An existing check sets the toggles through SetSmartMode and expands the
		/// row.
		/// </summary>
		private void SetEditRuleUi()
		{
			Check smartModeCheck;
			var smartModeIndex = GetRuleCheckIndexForParamId(rule, "smartmode");
			if (smartModeIndex == -1)
			{
				smartModeCheck = null;
			}
			else
			{
				smartModeCheck = rule.checks[smartModeIndex];
			}

			var editRule = new EditRuleModel
			{
				title = string.IsNullOrEmpty(ruleId) ? Helper.Helper.GetLocalizedString("add_rule_select_rule_category_page_title") : Helper.Helper.GetLocalizedString("edit_rule"),
				ruleName = rule.name.Length >= 64 ? rule.name.Substring(0, 64 - 3) + "..." : rule.name,
				ruleTitle = Helper.Helper.GetLocalizedString(template.title, template.defaultTitle),
				enabled = rule.enabled,
				smart_mode_title = Helper.Helper.GetLocalizedString("edit_rule_activate_smart_mode")
			};
			if (smartModeCheck == null)
			{
				CreateSmartModeCheckIfRequired();
				smartModeIndex = GetRuleCheckIndexForParamId(rule, "smartmode");
				if (templateId != null)
				{
					editRule.mode_away = true;
					editRule.mode_home = true;
					editRule.mode_night = true;
					editRule.mode_off = true;
				}
				else
				{
					editRule.mode_away = false;
					editRule.mode_home = false;
					editRule.mode_night = false;
					editRule.mode_off = false;
				}
			}
			else
			{
				IsRowCollapsed = false;
				editRule.smart_mode_title = Helper.Helper.GetLocalizedString("edit_rule_activate_smart_mode");
				SetSmartMode(editRule, smartModeCheck);
			}
			// Set after the toggles are filled, so the model is marked as initialised only after
			// its toggles hold the final values.
			editRule.isModeSetInUi = true;
			EditRuleModelView = editRule;

		}

		/// <summary>
		/// Adds nothing beyond the base handling when the page goes inactive.
		/// </summary>
		public override async void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
		{
			base.OnViewModelInactiveAsync(sender, eventArgs);
		}


		/// <summary>
		/// Convert the rule body into clickable spaned text based on rule template
		/// </summary>
		/// <param name="bodyText">The rule body text.</param>
		/// <returns>The clickable spans.</returns>
		private IList<Span> ConvertToSpansModel(string bodyText)
		{
			// Alternates between a text span and a param span, and each helper moves index past
			// what it consumed. The loop ends when index reaches the last character or GetTextSpan
			// jumps it to the end.
			var index = 0;
			Span span;
			IList<Span> spans = new List<Span>();
			while (index < bodyText.Length - 1)
			{
				span = GetTextSpan(bodyText, ref index);
				if (span != null)
				{
					spans.Add(span);
				}

				span = GetParamSpan(bodyText, ref index, template, rule);
				if (span != null)
				{
					spans.Add(span);
				}
			}

			return spans;
		}

		/// <summary>
		/// Extracts the text of normal span between parameter span or the last text in body.
		/// </summary>
		/// <returns>The normal span available between two parameter spans.</returns>
		/// <param name="bodyText">The rule body text.</param>
		/// <param name="currentIndex">The current index from which we want to extract normal span text.</param>
		private Span GetTextSpan(string bodyText, ref int currentIndex)
		{
			// When no begin token remains, the rest of the body becomes the final text span and
			// the index jumps to the end, which ends the calling loop.
			var nextSpanStartIndex = bodyText.IndexOf(Constants.EditRulePageConst.BEGIN_PARAM_TOKEN, currentIndex);
			Span textSpan;
			if (nextSpanStartIndex == -1)
			{
				textSpan = new Span(bodyText.Substring(currentIndex + 1, bodyText.Length - currentIndex - 1), null, null,
					bodyText.Substring(currentIndex + 1, bodyText.Length - currentIndex - 1));
				currentIndex = bodyText.Length;
			}
			else
			{
				textSpan = new Span(bodyText.Substring(currentIndex, nextSpanStartIndex - currentIndex - 1), null, null,
					bodyText.Substring(currentIndex, nextSpanStartIndex - currentIndex - 1));
				currentIndex = nextSpanStartIndex;
			}

			return textSpan;
		}

		/// <summary>
		/// Extracts the paramter span at particular index
		/// The params has following structure
		/// paramID;sample text;hint
		/// paramId is used to find checks/actions and sample text is shown for an unassigned parameter.
		/// </summary>
		/// <returns>The param span.</returns>
		/// <param name="bodyText">The rule body text.</param>
		/// <param name="currentIndex">The current index from which we want to extract parameter.</param><param name="template"></param>
		/// <param name="rule"></param>
		private Span GetParamSpan(string bodyText, ref int currentIndex, GRuleData template, GetRulesDatum rule)
		{
			Span paramSpan;
			// Returns null when no begin token remains. Otherwise the text between the tokens is
			// split on PARAM_SPLIT_TOKEN: element 0 is the param id and element 1 is the sample
			// text, so both must be present.
			if (bodyText.IndexOf(Constants.EditRulePageConst.BEGIN_PARAM_TOKEN, currentIndex) == -1)
			{
				paramSpan = null;
			}
			else
			{
				var paramEndIndex = bodyText.IndexOf(Constants.EditRulePageConst.END_PARAM_TOKEN, currentIndex);
				var paramAttributes = bodyText.Substring(currentIndex + 1, paramEndIndex - currentIndex - 1)
										   .Split(Constants.EditRulePageConst.PARAM_SPLIT_TOKEN);

				var paramId = paramAttributes[0];
				var check = GetRuleCheckByParamId(rule, paramId);
				var param = GetTemplateParamByParamId(template, paramId);

				// The span text comes from the first of these that exists: a check with this id,
				// an action with this id, a check of the first child param, or the sample text.
				// Every span carries the template param as its Tag, a category callback, and the
				// sample text as its default.
				if (check != null)
				{
					paramSpan = new Span(GetClickableSpanText(check, param, paramAttributes), param,
						GetCallbackMethod(template, paramId), paramAttributes[1]);
				}
				else
				{
					var ruleAction = GetRuleActionByParamId(rule, paramId);
					if (ruleAction != null)
					{
						paramSpan = new Span(GetClickableSpanText(ruleAction, param, paramAttributes), param,
							GetCallbackMethod(template, paramId), paramAttributes[1]);
					}
					else
					{
						var availableParams = GetTemplateParamsByConfigId(template, paramId);

						if (availableParams.Count == 0)
						{
							paramSpan = new Span(paramAttributes[1], param, GetCallbackMethod(template, paramId), paramAttributes[1]);
						}
						else
						{
							// Only the first child param is consulted, and its check is shown
							// using the parent param's category.
							var paramDetail = availableParams[0];

							check = GetRuleCheckByParamId(rule, paramDetail.id);
							if (check == null)
							{
								paramSpan = new Span(paramAttributes[1], param, GetCallbackMethod(template, paramId), paramAttributes[1]);
							}
							else
							{
								paramSpan = new Span(GetClickableSpanText(check, param, paramAttributes), param,
									GetCallbackMethod(template, paramId), paramAttributes[1]);
							}
						}
					}
				}

				// The index moves just past the end token, where the next text span starts.
				currentIndex = paramEndIndex + 1;
			}

			return paramSpan;
		}

		/// <summary>
		/// Gets the clickable span text for param using action.
		/// </summary>
		/// <returns>The clickable span text.</returns>
		/// <param name="action">Rule specified Action .</param>
		/// <param name="param">Rule span parameter.</param>
		/// <param name="paramAttributes">Param attributes.</param>
		private string GetClickableSpanText(Models.Responses.Action action, Param param, string[] paramAttributes)
		{
			string clickablespantext;
			string devicename;
			string humidity;
			string category = param.category;
			switch (category)
			{
				case "device":
					var clusterid = param.ruleJson.clusterId;
					if(clusterid == null)
					{
						// With no clusterId of its own, the param takes its first child's
						// clusterId. Indexing [0] means such a param must have at least one child.
						clusterid = GetTemplateParamsByConfigId(template, param.id)[0].ruleJson.clusterId;
					}
					var devicename2 = deviceService.GetDeviceWithEpName(action.deviceId, action.endpoint, clusterid);
					if (!string.IsNullOrEmpty(devicename2))
					{
						clickablespantext = devicename2;
					}
					else if (ruleId != null)
					{
						// A device that cannot be named is shown as missing only for existing
						// rules; a new rule shows the sample text.
						clickablespantext = string.Format(Helper.Helper.GetLocalizedString("missing_device"), paramAttributes[1]);
					}
					else
					{
						clickablespantext = paramAttributes[1];
					}
					break;
				case "duration":
					if (action.templateParamValue != null && action.templateParamValue.ToString() != "0")
					{
						devicename = Helper.Helper.FormatTime(action.templateParamValue.ToString());
						long dur;
						if (long.TryParse(action.templateParamValue.ToString(), out dur))
						{
							// The backing field is set directly rather than through Time, so
							// reopening the time picker shows the stored duration without writing
							// it back into the rule.
							time = TimeSpan.FromMilliseconds(dur);
						}
					}
					else
					{
						devicename = null;
					}

					if (devicename != null)
					{
						clickablespantext = devicename;
					}
					else
					{
						devicename = param.category;
						// ClickableSpans still holds the previous list, because
						// ConvertToSpansModel assigns the new list only after building it. A span
						// with no value therefore keeps the text it showed before.
						foreach (var span in ClickableSpans)
						{
							if (span.Tag != null && string.Equals(((Param)span.Tag).id, param.id))
							{
								devicename = span.Text;
							}
						}

						clickablespantext = devicename;
					}
					break;
				case "temperature":
					if (action.templateParamValue != null)
					{
						devicename = Helper.Helper.FormatTemperatureWithouPoint(action.templateParamValue.ToString(), selectedGateway.tempUnit);
					}
					else
					{
						devicename = null;
					}

					if (devicename != null)
					{
						clickablespantext = devicename;
					}
					else
					{
						devicename = param.category;
						foreach (var span in ClickableSpans)
						{
							if (span.Tag != null && string.Equals(((Param)span.Tag).id, param.id))
							{
								devicename = span.Text;
							}
						}

						clickablespantext = devicename;
					}
					break;
				case "setpoint":
					if (action.templateParamValue != null)
					{
						var tempValue = Helper.Helper.GetIntFromHex(action.templateParamValue.ToString());

						// int.MinValue is the helper's result for text it cannot parse, so such a
						// value falls back to the span text.
						if (tempValue == int.MinValue)
						{
							devicename = null;
						}
						else
						{
							devicename = Helper.Helper.FormatTemperature(tempValue.ToString(), selectedGateway.tempUnit);
						}
					}
					else
					{
						devicename = null;
					}

					if (devicename != null)
					{
						clickablespantext = devicename;
					}
					else
					{
						devicename = param.category;
						foreach (var span in ClickableSpans)
						{
							if (span.Tag != null && string.Equals(((Param)span.Tag).id, param.id))
							{
								// Unlike the other categories, the action setpoint fallback uses
								// the span's default sample text rather than its current text.
								devicename = span.DefautText;
							}
						}

						clickablespantext = devicename;
					}
					break;
				case "illuminance":
					if (action.templateParamValue != null)
					{
						devicename = Helper.Helper.GetLuxFromIlluminance(action.templateParamValue.ToString());
					}
					else
					{
						devicename = null;
					}

					if (devicename != null)
					{
						clickablespantext = devicename;
					}
					else
					{
						devicename = param.category;
						foreach (var span in ClickableSpans)
						{
							if (span.Tag != null && string.Equals(((Param)span.Tag).id, param.id))
							{
								devicename = span.Text;
							}
						}

						clickablespantext = devicename;
					}
					break;
				case "humidity":
					if (action.templateParamValue != null)
					{
						humidity = Helper.Helper.FormatHumidity(action.templateParamValue.ToString());
					}
					else
					{
						humidity = null;
					}

					if (humidity != null)
					{
						clickablespantext = humidity;
					}
					else
					{
						humidity = param.category;
						foreach (var span in ClickableSpans)
						{
							if (span.Tag != null && string.Equals(((Param)span.Tag).id, param.id))
							{
								humidity = span.Text;
							}
						}

						clickablespantext = humidity;
					}
					break;

				case "mode":
					if (action.templateParamValue != null)
					{
						humidity = Helper.Helper.GetCurrentMode(action.templateParamValue.ToString());
					}
					else
					{
						humidity = null;
					}

					if (humidity != null)
					{
						clickablespantext = humidity;
					}
					else
					{
						humidity = param.category;
						foreach (var span in ClickableSpans)
						{
							if (span.Tag != null && string.Equals(((Param)span.Tag).id, param.id))
							{
								humidity = span.Text;
							}
						}

						clickablespantext = humidity;
					}
					break;

				case "co":
					if (action.templateParamValue != null)
					{
						humidity = Helper.Helper.GetCoSensorInPPM(action.templateParamValue.ToString());
					}
					else
					{
						humidity = null;
					}

					if (humidity != null)
					{
						clickablespantext = humidity;
					}
					else
					{
						humidity = param.category;
						foreach (var span in ClickableSpans)
						{
							if (span.Tag != null && string.Equals(((Param)span.Tag).id, param.id))
							{
								humidity = span.Text;
							}
						}

						clickablespantext = humidity;
					}
					break;

				default:
					clickablespantext = action.deviceId;
					break;
			}

			return clickablespantext;
		}

		/// <summary>
		/// Gets the clickable span text for param using check.
		/// </summary>
		/// <returns>The clickable span text.</returns>
		/// <param name="check">Rule specified Check .</param>
		/// <param name="param">Rule span parameter.</param>
		/// <param name="paramAttributes">Param attributes.</param>
		private string GetClickableSpanText(Check check, Param param, string[] paramAttributes)
		{
			string clicablespantext;
			string devicename;
			string humidity;
			string category = param.category;
			switch (category)
			{
				case "device":
					var clusterid = param.ruleJson.clusterId;
					if (clusterid == null)
					{
						clusterid = GetTemplateParamsByConfigId(template, param.id)[0].ruleJson.clusterId;
					}
					var devicename2 = deviceService.GetDeviceWithEpName(check.deviceId, check.endpoint, clusterid);
					if (!string.IsNullOrEmpty(devicename2))
					{
						clicablespantext = devicename2;
					}
					else if (ruleId != null)
					{
						clicablespantext = string.Format(Helper.Helper.GetLocalizedString("missing_device"), paramAttributes[1]);
					}
					else
					{
						clicablespantext = paramAttributes[1];
					}
					break;
				case "duration":
					if (check.templateParamValue != null && check.templateParamValue.ToString() != "0")
					{
						devicename = Helper.Helper.FormatTime(check.templateParamValue.ToString());
						long dur;
						if(long.TryParse(check.templateParamValue.ToString(), out dur))
						{
							// As in the action version, the field is set directly so the time
							// picker opens on the stored duration without rewriting the rule.
							time = TimeSpan.FromMilliseconds(dur);
						}
					}
					else
					{
						devicename = null;
					}

					if (devicename != null)
					{
						clicablespantext = devicename;
					}
					else
					{
						devicename = param.category;
						foreach (var span in ClickableSpans)
						{
							if (span.Tag != null && string.Equals(((Param)span.Tag).id, param.id))
							{
								devicename = span.Text;
							}
						}

						clicablespantext = devicename;
					}
					break;
				case "temperature":
					if (check.templateParamValue != null)
					{
						devicename = Helper.Helper.FormatTemperatureWithouPoint(check.templateParamValue.ToString(), selectedGateway.tempUnit);
					}
					else
					{
						devicename = null;
					}

					if (devicename != null)
					{
						clicablespantext = devicename;
					}
					else
					{
						devicename = param.category;
						foreach (var span in ClickableSpans)
						{
							if (span.Tag != null && string.Equals(((Param)span.Tag).id, param.id))
							{
								devicename = span.Text;
							}
						}

						clicablespantext = devicename;
					}
					break;
				case "setpoint":
					if (check.templateParamValue != null)
					{
						var tempValue = Helper.Helper.GetIntFromHex(check.templateParamValue.ToString());

						if (tempValue == int.MinValue)
						{
							devicename = null;
						}
						else
						{
							devicename = Helper.Helper.FormatTemperature(tempValue.ToString(), selectedGateway.tempUnit);
						}
					}
					else
					{
						devicename = null;
					}

					if (devicename != null)
					{
						clicablespantext = devicename;
					}
					else
					{
						devicename = param.category;
						foreach (var span in ClickableSpans)
						{
							if (span.Tag != null && string.Equals(((Param)span.Tag).id, param.id))
							{
								devicename = span.Text;
							}
						}

						clicablespantext = devicename;
					}
					break;
				case "illuminance":
					if (check.templateParamValue != null)
					{
						devicename = Helper.Helper.GetLuxFromIlluminance(check.templateParamValue.ToString());
					}
					else
					{
						devicename = null;
					}

					if (devicename != null)
					{
						clicablespantext = devicename;
					}
					else
					{
						devicename = param.category;
						foreach (var span in ClickableSpans)
						{
							if (span.Tag != null && string.Equals(((Param)span.Tag).id, param.id))
							{
								devicename = span.Text;
							}
						}

						clicablespantext = devicename;
					}
					break;
				case "humidity":
					if (check.templateParamValue != null)
					{
						humidity = Helper.Helper.FormatHumidity(check.templateParamValue.ToString());
					}
					else
					{
						humidity = null;
					}

					if (humidity != null)
					{
						clicablespantext = humidity;
					}
					else
					{
						humidity = param.category;
						foreach (var span in ClickableSpans)
						{
							if (span.Tag != null && string.Equals(((Param)span.Tag).id, param.id))
							{
								humidity = span.Text;
							}
						}

						clicablespantext = humidity;
					}
					break;

				case "mode":
					if (check.templateParamValue != null)
					{
						humidity = Helper.Helper.GetCurrentMode(check.templateParamValue.ToString());
					}
					else
					{
						humidity = null;
					}

					if (humidity != null)
					{
						clicablespantext = humidity;
					}
					else
					{
						humidity = param.category;
						foreach (var span in ClickableSpans)
						{
							if (span.Tag != null && string.Equals(((Param)span.Tag).id, param.id))
							{
								humidity = span.Text;
							}
						}

						clicablespantext = humidity;
					}
					break;

				case "co":
					if (check.templateParamValue != null)
					{
						humidity = Helper.Helper.GetCoSensorInPPM(check.templateParamValue.ToString());
					}
					else
					{
						humidity = null;
					}

					if (humidity != null)
					{
						clicablespantext = humidity;
					}
					else
					{
						humidity = param.category;
						foreach (var span in ClickableSpans)
						{
							if (span.Tag != null && string.Equals(((Param)span.Tag).id, param.id))
							{
								humidity = span.Text;
							}
						}

						clicablespantext = humidity;
					}
					break;

				default:
					clicablespantext = check.deviceId;
					break;
			}

			return clicablespantext;
		}

		/// <summary>
		/// Turns on the matching toggle for each known mode name in the check's templateParamValue;
		/// unknown names are ignored. Toggles are never turned off here, because they start false
		/// on a new model. For example, ["home","off"] sets mode_home and mode_off. A null list is
		/// replaced on the check with an empty one.
		/// </summary>
		public void SetSmartMode(EditRuleModel editRuleModel, Check check)
		{
			if (check.templateParamValue == null)
			{
				check.templateParamValue = new List<string>();
			}
			
			foreach (var value in ((IEnumerable)check.templateParamValue).Cast<object>().Select(x => x.ToString()).ToArray())
			{
				switch (value)
				{
					case "home":
						editRuleModel.mode_home = true;
						break;

					case "night":
						editRuleModel.mode_night = true;
						break;

					case "away":
						editRuleModel.mode_away = true;
						break;

					case "off":
						editRuleModel.mode_off = true;
						break;

					default:
						break;
				}
			}
		}
		#endregion Clickable spans management

		#region Callback spans

		/// <summary>
		/// The param of the most recently tapped span. Every update path reads it after a picker
		/// selection, so a picker must not change before a span has been tapped.
		/// </summary>
		private Param CurrentParam
		{
			get; set;
		}

		/// <summary>
		/// Chooses the span's tap handler by param category, and uses the generic toast handler for
		/// unknown categories or ids. Every time a span list is built, a duration param also sets
		/// hasDurationParameter.
		/// </summary>
		private SelectedHandler GetCallbackMethod(GRuleData template, string paramId)
		{
			var param = GetTemplateParamByParamId(template, paramId);
			if (param != null)
			{
				switch (param.category)
				{
					case "device":
						return DeviceParamSelectedHandler;

					case "duration":
						hasDurationParameter = true;
						return DurationParamSelectedHandler;

					case "humidity":
						return HumidityParamSelected;

					case "temperature":
						return TemperatureParaSelected;

					case "setpoint":
						return SetPointParaSelected;

					case "illuminance":
						return IlluminanceParaSelected;

					case "mode":
						return ModeParamSelectedHandler;

					case "co":
						return COSensorParamSelectedHandler;
					default:
						return SpanSelected;
				}
			}
			else
			{
				return SpanSelected;
			}
		}


		/// <summary>
		/// Returns the first template param with this id, or null when there is none.
		/// </summary>
		private Param GetTemplateParamByParamId(GRuleData template, string paramId)
		{
			Param foundParam = null;
			foreach (var param in template.@params)
			{
				if (string.Equals(param.id, paramId))
				{
					foundParam = param;
					break;
				}
			}

			return foundParam;
		}

		/// <summary>
		/// Gets the configurable template parameters with the help of given param id.
		/// </summary>
		/// <returns>The template parameters by configuration identifier list</returns>
		/// <param name="template">The rule template</param>
		/// <param name="paramId">The param id</param>
		private static IList<Param> GetTemplateParamsByConfigId(GRuleData template, string paramId)
		{
			IList<Param> foundParams = new List<Param>();
			foreach (var param in template.@params)
			{
				if (string.Equals(param.config, paramId))
				{
					foundParams.Add(param);
				}
			}

			return foundParams;
		}

		/// <summary>
		/// Returns the first check with a matching templateParamId, or null. string.Equals treats
		/// two nulls as equal, so a null id matches a check whose id is also null.
		/// </summary>
		private static Check GetRuleCheckByParamId(GetRulesDatum rule, string paramId)
		{
			Check foundCheck = null;
			foreach (var check in rule.checks)
			{
				if (string.Equals(check.templateParamId, paramId))
				{
					foundCheck = check;
					break;
				}
			}

			return foundCheck;
		}

		/// <summary>
		/// Returns the first action with a matching templateParamId, or null, with the same null
		/// matching as the check lookup.
		/// </summary>
		private static Models.Responses.Action GetRuleActionByParamId(GetRulesDatum rule, string paramId)
		{
			Models.Responses.Action foundAction = null;
			foreach (var action in rule.actions)
			{
				if (string.Equals(action.templateParamId, paramId))
				{
					foundAction = action;
					break;
				}
			}

			return foundAction;
		}

		/// <summary>
		/// Matches on the action's deviceId rather than its template param, and returns the first
		/// hit or null.
		/// </summary>
		private static Models.Responses.Action GetRuleActionByDeviceId(GetRulesDatum rule, string deviceId)
		{
			Models.Responses.Action foundAction = null;
			foreach (var action in rule.actions)
			{
				if (string.Equals(action.deviceId, deviceId))
				{
					foundAction = action;
					break;
				}
			}

			return foundAction;
		}

		/// <summary>
		/// Handler to receive callback when a duration param is selected in rule body
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="eventArgs">event args</param>
		private void DurationParamSelectedHandler(object sender, SpanClickEventArgs eventArgs)
		{
			hasDurationParameter = true;
			CurrentParam = (Param)eventArgs.Span.Tag;
			// The picker time is set before focus so the picker opens on the current duration.
			timePicker.Time = Time;
			timePicker.Focus();
		}

		/// <summary>
		/// Handler to receive callback when a device param is selected in rule body
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="eventArgs">event args</param>
		private void DeviceParamSelectedHandler(object sender, SpanClickEventArgs eventArgs)
		{
			// For a device param, config holds a ';'-separated list that is passed to the device
			// service to choose the candidate devices.
			var deviceIds = (((Param)eventArgs.Span.Tag).config).ToString().Split(';');
			var deviceList = deviceService.GetDevices(deviceIds);
			var clusterId = ((Param)eventArgs.Span.Tag).ruleJson.clusterId;
			if(clusterId == null)
			{
				clusterId = GetTemplateParamsByConfigId(template, ((Param)eventArgs.Span.Tag).id)[0].ruleJson.clusterId;
			}
			var devices = deviceService.GetDevicesWithMulEp(deviceList, clusterId);

			if (devices != null && devices.Count > 0)
			{
				devicePicker.ItemsSource = new List<DevicesWithMulEp>(devices);
				devicePicker.ItemDisplayBinding = new Binding("deviceName");
				devicePicker.Title = Helper.Helper.GetLocalizedString("edit_rule_select_device");

				// The current span text is compared with device names to preselect the device
				// already chosen. When it matches and any child param is a setpoint, the one-shot
				// flag makes the resulting programmatic selection skip SetRuleDeviceId. Without a
				// setpoint child, that selection writes the same device again.
				var name = devices.FirstOrDefault(x => x.deviceName.Equals(eventArgs.Span.Text));

				CurrentParam = (Param)eventArgs.Span.Tag;
				// Cleared on the backing field directly, so no change notification is raised.
				deviceSelected = null;
				devicePicker.Focus();

				var templateParams = GetTemplateParamsByConfigId(template, CurrentParam.id);

				if (name != null)
				{
					foreach (var param in templateParams)
					{
						if (string.Equals(param.category, "setpoint"))
						{
							hasThermosateParam = true;
						}
					}
					devicePicker.SelectedIndex = devicePicker.ItemsSource.IndexOf(name);
				}
			}
			else
			{
				// No matching devices leaves the picker closed and shows a toast naming the span's
				// sample text.
				Helper.Helper.ShowToast(string.Format(Helper.Helper.GetLocalizedString("rule_missing_device"), eventArgs.Span.DefautText), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
			}
		}

		/// <summary>
		/// Handler to receive callback when a mode param is selected in rule body
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="eventArgs">event args</param>
		private void ModeParamSelectedHandler(object sender, SpanClickEventArgs eventArgs)
		{
			CurrentParam = (Param)eventArgs.Span.Tag;
			modeSelected = null;

			foreach (string modeString in modePicker.Items)
			{
				// Items are matched on their first space-separated word, so a span showing "21 °"
				// matches a "21 …" item whatever unit word follows.
				if (modeString.Split(' ')[0].Equals(eventArgs.Span.Text.Split(' ')[0]))
				{
					modePicker.SelectedIndex = modePicker.Items.IndexOf(modeString);
					break;
				}
			}

			modePicker.Focus();
		}

		/// <summary>
		/// Handler to receive callback when a humidity param is selected in rule body
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="eventArgs">event args</param>
		private void HumidityParamSelected(object sender, SpanClickEventArgs eventArgs)
		{
			CurrentParam = (Param)eventArgs.Span.Tag;
			// Cleared without notification, so that the picker's next selection always reaches the
			// setter.
			humiditySelected = null;

			humidityPicker.Focus();
			foreach (var humidityStr in humidityPicker.Items)
			{
				if (humidityStr.Split(' ')[0].Equals(eventArgs.Span.Text.Split(' ')[0]))
				{
					humidityPicker.SelectedIndex = humidityPicker.Items.IndexOf(humidityStr);
					break;
				}
			}
		}

		/// <summary>
		/// Handler to receive callback when a temperature param is selected in rule body
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="eventArgs">event args</param>
		private void TemperatureParaSelected(object sender, SpanClickEventArgs eventArgs)
		{
			CurrentParam = (Param)eventArgs.Span.Tag;
			tempSelected = null;

			temperaturePicker.Focus();
			foreach (var tempStr in temperaturePicker.Items)
			{
				if (tempStr.Split(' ')[0].Equals(eventArgs.Span.Text.Split(' ')[0]))
				{
					temperaturePicker.SelectedIndex = temperaturePicker.Items.IndexOf(tempStr);
					break;
				}
			}
		}

		/// <summary>
		/// Handler to receive callback when a CO sensor param is selected in rule body
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="eventArgs">event args</param>
		private void COSensorParamSelectedHandler(object sender, SpanClickEventArgs eventArgs)
		{
			CurrentParam = (Param)eventArgs.Span.Tag;
			cOSensorSelected = null;

			coSensorPicker.Focus();
			foreach (var tempStr in coSensorPicker.Items)
			{
				if (tempStr.Split(' ')[0].Equals(eventArgs.Span.Text.Split(' ')[0]))
				{
					coSensorPicker.SelectedIndex = coSensorPicker.Items.IndexOf(tempStr);
					break;
				}
			}
		}

		/// <summary>
		/// Handler to receive callback when a set point param is selected in rule body
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="eventArgs">event args</param>
		private void SetPointParaSelected(object sender, SpanClickEventArgs eventArgs)
		{
			CurrentParam = (Param)eventArgs.Span.Tag;
			var isSetpointEnabled = false;

			string deviceId = null;
			string endpoint = null;

			// A setpoint's config names its parent param, normally the thermostat device param.
			// The picker opens only when that parent's action or check has a real device id and
			// endpoint, not the "{MAC}" or "{EP}" placeholders.
			var ruleAction = GetRuleActionByParamId(rule, CurrentParam.config);
			var ruleCheck = GetRuleCheckByParamId(rule, CurrentParam.config);

			if (ruleAction != null && !string.IsNullOrEmpty(ruleAction.deviceId) && !string.Equals(ruleAction.deviceId, "{MAC}") && !string.IsNullOrEmpty(ruleAction.endpoint) && !string.Equals(ruleAction.endpoint, "{EP}"))
			{
				isSetpointEnabled = true;
				deviceId = ruleAction.deviceId;
				endpoint = ruleAction.endpoint;
			}
			else if (ruleCheck != null && !string.IsNullOrEmpty(ruleCheck.deviceId) && !string.Equals(ruleCheck.deviceId, "{MAC}") && !string.IsNullOrEmpty(ruleCheck.endpoint) && !string.Equals(ruleCheck.endpoint, "{EP}"))
			{
				isSetpointEnabled = true;
				deviceId = ruleCheck.deviceId;
				endpoint = ruleCheck.endpoint;
			}

			if (isSetpointEnabled)
			{
				setPointSelected = null;
				var endpointObj = deviceService.GetDevice(deviceId)?.endpoints.FirstOrDefault(x => x.endpoint == endpoint);
				if (endpointObj != null)
				{
					foreach (var incap in endpointObj.incaps)
					{
						// The setpoint range comes from the endpoint's incap whose cluster_id is
						// "FF80". The picker is filled and focused for each such incap.
						if (incap.ContainsKey("cluster_id") && (incap["cluster_id"].ToString() == "FF80"))
						{
							var thermo_min_possible_temp_celsius = Helper.Helper.GetThermostatMinPossibleTemp(incap);
							var thermo_max_possible_temp_celcius = Helper.Helper.GetThermostatMaxPossibleTemp(incap);
							Helper.Helper.PopulateTempratureValues(setPointPicker.Items, thermo_min_possible_temp_celsius, thermo_max_possible_temp_celcius, selectedGateway.tempUnit);
							foreach (var setpoint in setPointPicker.Items)
							{
								if (setpoint.Split(' ')[0].Equals(eventArgs.Span.Text.Split(' ')[0]))
								{
									setPointPicker.SelectedIndex = setPointPicker.Items.IndexOf(setpoint);
									break;
								}
							}
							setPointPicker.Focus();
						}
					}
				}
			}
			else
			{
				var deviceName = string.Empty;
				foreach (var span in ClickableSpans)
				{
					// The toast names the thermostat from the last span tagged with the parent
					// param, or uses an empty name if there is none.
					if (span.Tag != null &&
						string.Equals(((Param)span.Tag).id, CurrentParam.config))
					{
						deviceName = span.Text;
					}
				}

				Helper.Helper.ShowToast(string.Format(Helper.Helper.GetLocalizedString("edit_rule_set_point_specify_thermosate"), deviceName), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
			}
		}

		/// <summary>
		/// Handler to receive callback when an illuminance param is selected in rule body
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="eventArgs">event args</param>
		private void IlluminanceParaSelected(object sender, SpanClickEventArgs eventArgs)
		{
			CurrentParam = (Param)eventArgs.Span.Tag;
			illuminanceSelected = null;

			illuminancePicker.Focus();
			foreach (var illuminanceStr in illuminancePicker.Items)
			{
				if (illuminanceStr.Split(' ')[0].Equals(eventArgs.Span.Text.Split(' ')[0]))
				{
					illuminancePicker.SelectedIndex = illuminancePicker.Items.IndexOf(illuminanceStr);
					break;
				}
			}
		}

		/// <summary>
		/// Handler to receive callback when a param of undefined type is selected in rule body
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="eventArgs">event args</param>
		private static void SpanSelected(object sender, SpanClickEventArgs eventArgs)
		{
			// This fixed text is not localized, unlike the other toasts.
			Helper.Helper.ShowToast("Undefine parameter type.", Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
		}

		#endregion Callback spans

		#region Set pickers
		/// <summary>
		/// Sets the humidity picker.
		/// </summary>
		private void SetHumidityPicker()
		{
			for (var humidityVal = 0; humidityVal <= 100; humidityVal++)
			{
				// string.Format ignores the numeric format for a string argument, so items are
				// plain text from "0 %" to "100 %", 101 items in all.
				humidityPicker.Items.Add(string.Format("{0:0}", humidityVal + " %"));
			}

			humidityPicker.Title = Helper.Helper.GetLocalizedString("edit_rule_select_humidity");
		}

		/// <summary>
		/// Sets mode picker.
		/// </summary>
		private void SetModePicker()
		{
			IList<ModeList> modeList = new List<ModeList>();
			// Each entry pairs the stored mode value with a localized name; ModeSelected reads
			// modeValue and the picker displays modeName.
			modeList.Add(new ModeList { modeValue = "off", modeName = Helper.Helper.GetLocalizedString("mode_off") });
			modeList.Add(new ModeList { modeValue = "home", modeName = Helper.Helper.GetLocalizedString("mode_active") });
			modeList.Add(new ModeList { modeValue = "night", modeName = Helper.Helper.GetLocalizedString("mode_night") });
			modeList.Add(new ModeList { modeValue = "away", modeName = Helper.Helper.GetLocalizedString("mode_armed") });

			modePicker.ItemsSource = new List<ModeList>(modeList);
			modePicker.ItemDisplayBinding = new Binding("modeName");
			modePicker.Title = Helper.Helper.GetLocalizedString("edit_rule_select_mode");
		}

		/// <summary>
		/// Sets the temperature picker.
		/// </summary>
		private void SetTemperaturePicker()
		{
			// A gateway unit of "f" gives items from -30 to 200 (231 items). Any other unit, or no
			// gateway, gives -30 to 100 (131 items). Negative values are added from -30 up to -1
			// first, so the list runs in ascending order.
			if (selectedGateway != null && string.Equals(selectedGateway.tempUnit, "f"))
			{
				for (var temperatureValue = 30; temperatureValue > 0; temperatureValue--)
				{
					temperaturePicker.Items.Add(string.Format("{0:0:0}", "-" + temperatureValue + " " + Helper.Helper.GetLocalizedString("Fahrenheit")));
				}

				for (var temperatureValue = 0; temperatureValue <= 200; temperatureValue++)
				{
					temperaturePicker.Items.Add(string.Format("{0:0}", temperatureValue + " " + Helper.Helper.GetLocalizedString("Fahrenheit")));
				}
			}
			else
			{
				for (var temperatureValue = 30; temperatureValue > 0; temperatureValue--)
				{
					temperaturePicker.Items.Add(string.Format("{0:0:0}", "-" + temperatureValue + " " + Helper.Helper.GetLocalizedString("Celsius")));
				}

				for (var temperatureValue = 0; temperatureValue <= 100; temperatureValue++)
				{
					temperaturePicker.Items.Add(string.Format("{0:0}", temperatureValue + " " + Helper.Helper.GetLocalizedString("Celsius")));
				}
			}
			temperaturePicker.Title = Helper.Helper.GetLocalizedString("edit_rule_select_temperature");
		}

		/// <summary>
		/// Sets the Illuminance picker.
		/// </summary>
		private void SetIlluminancePicker()
		{
			// Steps of 10 from 0 to 1000 give 101 items.
			for (var illuminanceValue = 0; illuminanceValue <= 1000; illuminanceValue += 10)
			{
				illuminancePicker.Items.Add(string.Format("{0:0}", illuminanceValue + " " + Helper.Helper.GetLocalizedString("illuminance_unit")));
			}

			illuminancePicker.Title = Helper.Helper.GetLocalizedString("edit_rule_select_illuminance");
		}

		/// <summary>
		/// Sets the Co sensor picker.
		/// </summary>
		private void SetCOSensorPicker()
		{
			// Steps of 10 from 0 to 450 give 46 items.
			for (var coSensorValue = 0; coSensorValue <= 450; coSensorValue += 10)
			{
				coSensorPicker.Items.Add(string.Format("{0:0}", coSensorValue + " " + Helper.Helper.GetLocalizedString("co_sensor_unit")));
			}

			coSensorPicker.Title = Helper.Helper.GetLocalizedString("edit_rule_select_co_sensor");
		}

		#endregion Set pickers

		#region Update the rule
		/// <summary>
		/// Update the rule json value as per the selected picker item value
		/// </summary>
		/// <param name="updatedValue"></param>
		private void UpDateRuleJson(int updatedValue)
		{
			// The shared integer write path for temperature, humidity, illuminance, CO and
			// duration. For a check, it sets templateParamValue and rebuilds value from the
			// template. For an action, it sets templateParamValue, and also delayed when the
			// action is "extendDelayedAction". The spans are then rebuilt; an unknown CurrentParam
			// id only rebuilds them.
			var param = GetTemplateParamByParamId(template, CurrentParam.id);
			if (param != null)
			{
				if (string.Equals(param.type, "check"))
				{
					var check = CreateCheckIfRequired(param);
					// The integer is stored as is, so a later IsParamValueIsSpecified comparison
					// checks it against the template default.
					check.templateParamValue = updatedValue;
					var paramValue = param.ruleJson.value;
					if (check != null)
					{
						SetCheckValueInRule(check, param, updatedValue);
					}
				}
				else
				{
					var action = CreateActionIfRequired(param);
					if (string.Equals(action.action, "extendDelayedAction"))
					{
						action.delayed = updatedValue;
					}

					action.templateParamValue = updatedValue;
				}

				var ruleAction = GetRuleActionByParamId(rule, param.id);
				var ruleCheck = GetRuleCheckByParamId(rule, param.id);
			}

			ClickableSpans = ConvertToSpansModel(Helper.Helper.GetLocalizedString(template.body, template.defaultBody));
		}

		/// <summary>
		/// Update the rule json value as per the selected picker item value
		/// </summary>
		/// <param name="modeValue"></param>
		private void UpdateRuleJsonForMode(string modeValue)
		{
			var param = GetTemplateParamByParamId(template, CurrentParam.id);
			if (param != null)
			{
				// Only action-type params are updated. The chosen mode also goes into the mode
				// field of every entry in the action's _params.
				if (string.Equals(param.type, "action"))
				{
					var action = CreateActionIfRequired(param);
					action.templateParamValue = modeValue;
					foreach (var p in action._params)
					{
						p.mode = modeValue;
					}

					var ruleAction = GetRuleActionByParamId(rule, param.id);
				}
			}

			ClickableSpans = ConvertToSpansModel(Helper.Helper.GetLocalizedString(template.body, template.defaultBody));
		}

		/// <summary>
		/// Update the rule json value for setpoint with thermosate selection.
		/// </summary>
		/// <param name="tempInHex">Temperature in hex string</param>
		private void UpDateRuleJsonForSetPoint(string tempInHex)
		{
			var param = GetTemplateParamByParamId(template, CurrentParam.id);
			if (param != null)
			{
				if (string.Equals(param.type, "action"))
				{
					// The thermostat's device and endpoint are copied from the parent entry named
					// in config. SetPointParaSelected opens the picker only when that entry has a
					// real device.
					var firstSetpointAction = GetRuleActionByParamId(rule, CurrentParam.config);
					var action = CreateActionIfRequired(param);
					action.templateParamValue = tempInHex;
					action.value = tempInHex;
					action.deviceId = firstSetpointAction.deviceId;
					action.endpoint = firstSetpointAction.endpoint;

					var ruleAction = GetRuleActionByParamId(rule, param.id);
				}
				else
				{
					// For a check-type setpoint, the same copy is made from the parent check, so
					// that check must already exist.
					var firstSetpointCheck = GetRuleCheckByParamId(rule, CurrentParam.config);
					var check = CreateCheckIfRequired(param);
					check.templateParamValue = tempInHex;
					check.value = tempInHex;
					check.deviceId = firstSetpointCheck.deviceId;
					check.endpoint = firstSetpointCheck.endpoint;

					var ruleCheck = GetRuleCheckByParamId(rule, param.id);
				}
			}

			ClickableSpans = ConvertToSpansModel(Helper.Helper.GetLocalizedString(template.body, template.defaultBody));
		}

		/// <summary>
		/// Sets the check value in rule object.
		/// </summary>
		/// <param name="check"></param>
		/// <param name="param"></param>
		/// <param name="updatedValue"></param>
		private static void SetCheckValueInRule(Check check, Param param, int updatedValue)
		{
			// Only a JArray template value is used. It is cloned, and each "{VALUE}" placeholder
			// at the top level or one level deeper is replaced with the number. For example, [">",
			// "{VALUE}"] with 45 becomes [">", 45]. Any other template value leaves check.value as
			// it was.
			if (param.ruleJson.value != null && param.ruleJson.value is JArray)
			{
				check.value = ((JArray)param.ruleJson.value).DeepClone();
				foreach (var ele in (IList)check.value)
				{
					if (ele is JArray)
					{
						ReplaceValuesInArray(updatedValue, ele);
					}
					else if (ele is JValue && ((JValue)ele).Value is string && Equals(((JValue)ele).Value, "{VALUE}"))
					{
						((JValue)ele).Value = updatedValue;
					}
				}
			}
		}

		/// <summary>
		/// Replaces the values in array.
		/// </summary>
		/// <param name="updatedValue"></param>
		/// <param name="element"></param>
		private static void ReplaceValuesInArray(int updatedValue, object element)
		{
			// Element strings are copied into an array first, so the assignments into the JArray
			// happen while the loop runs over the copy, not the JArray itself. Only this one level
			// is searched.
			var lsit = ((IEnumerable)element).Cast<object>().Select(x => x.ToString()).ToArray();
			for (var index = 0; index < lsit.Length; index++)
			{
				if (string.Equals(lsit[index], "{VALUE}"))
				{
					((JArray)element)[index] = updatedValue;
				}
			}
		}
		#endregion Update rule
	}
}
