/*
 * Drives the advanced rule editor screen: the constructor resolves services, wires every command
 * and builds AdvancedRuleUIModel from a stored rule looked up by id, from a passed-in model, or as
 * an empty model. Each time the view model becomes active it refreshes the remove button, the
 * rule's time zone fields and the sunrise/sunset location hint. Adding or removing a check
 * recomputes the time zone display, the hint and the AND separators between checks. The zone shown
 * depends on whether any check uses the TIME device and on the selected gateway's sku, and that
 * zone is copied into the rule request on save. Save, duplicate and delete each give feedback
 * through toasts and then close or replace the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NodaTime;
using ZenriDex.Analytics;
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
using ZenriDex.ViewModels.Rule.Models;
using ZenriDex.Views;
using ZenriDex.Views.Rule;
using Plugin.BluetoothLE;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Rule
{
    /// <summary>
    /// Advanced rule wizard page view model.
    /// </summary>
    public class AdvanceRuleWizardPageViewModel :  ViewModelBaseFody, ITimeZonePageViewModel
    {
        /// <summary>
        /// Id of the stored rule being edited; null when the page is built from a model, which
        /// makes SetEditRuleUi skip the lookup and hides the remove button.
        /// </summary>
        private string ruleId;
        private IDeviceService deviceService;
        private IRuleService ruleService;
        private IMetaTablesService metaTablesService;
        private IGatewayService gatewayService;
        private ILogger logger;

        /// <summary>
        /// Captured once in the constructor; the time zone logic reads the SelectedGateway property
        /// instead, which GetTimeZoneUI re-reads from the service on every call.
        /// </summary>
        private GatewayModel selectedGateway;

        /// <summary>
        /// Starts false and only becomes true when an owner's location request completes with data,
        /// so for non-owners the sunrise/sunset hint shows whenever such a check exists.
        /// </summary>
        private bool isGatewayLocationSet;
        /// <summary>
        /// Set once the page has gone inactive, so a later activation tells the notification popup
        /// that this is not the first appearance.
        /// </summary>
        private bool fromBackground;

        private bool isRemoveButtonVisible;
        private string timeZone;
        private bool isTimeZoneVisible;
        private bool isHintVisible;
        private string hintText;
        /// <summary>
        /// Starts enabled; GetTimeZoneUI disables it for every gateway sku except the one it
        /// compares against.
        /// </summary>
        private bool isChangeTimeZoneEnabled = true;
        private bool showSunriseSunsetHint;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdvanceRuleWizardPageViewModel"/> class.
        /// </summary>
        public AdvanceRuleWizardPageViewModel(string ruleId)
        {
            this.ruleId = ruleId;
            SaveAdvancedRuleCommand = new Command(OnSaveAdvancedRuleCommand);
            RemoveRuleCommand = new Command(OnRuleRemoved);
            EditHubLocationCommand = new Command(EditHubLocationAsync);

            // Services are resolved before SetEditRuleUi runs, because that method needs
            // ruleService for the lookup and the time zone code needs the gateway service.
            gatewayService = DependencyService.Get<IGatewayService>();
            selectedGateway = gatewayService.GetSelectedGateway();
            ruleService = DependencyService.Get<IRuleService>();
            deviceService = DependencyService.Get<IDeviceService>();
            metaTablesService = DependencyService.Get<IMetaTablesService>();
            logger = DependencyService.Get<ILogManager>().GetLog();

            // Opens the zone picker seeded with the shown zone; a value written back through
            // ReturnedTimeZone lands in TimeZone, and UpdateTimeZoneUI copies it into the rule on
            // the next activation.
            ChangeTimeZoneCommand = new Command(() =>
            {
                Helper.Helper.LaunchModalPage(new ChangeTimeZonePage(TimeZone,false), false);
            });
            RemoveCheckOrActionCommand = new Command<object>(OnRemoveCheckOrActionClicked);
            DuplicateCommand = new Command(OnDuplicateRuleClicked);
            AddCheckItemCommand = new Command<object>(OnAddCheckItemClicked);
            AddActionItemCommand = new Command<object>(OnAddActionItemClicked);
            SelectedCheckItemCommand = new Command<object>(OnSelectedCheckItemClicked);
            SelectedActionItemCommand = new Command<object>(OnSelectedActionItemClicked);

            // With the model-based constructor this first pass sees ruleId and AdvancedRuleUIModel
            // both null, so it builds an empty model that the chained constructor replaces right
            // after.
            SetEditRuleUi();
        }

        /// <summary>
        /// Used for duplication: chains with a null id, then swaps in the given model and reruns
        /// SetEditRuleUi so the time zone fields describe that model rather than the empty one.
        /// </summary>
        public AdvanceRuleWizardPageViewModel(AdvancedRuleWizardUIModel advancedRuleWizardUIModel) : this((string)null)
        {
            AdvancedRuleUIModel = advancedRuleWizardUIModel;
            SetEditRuleUi();
        }

        public override void OnViewModelActive(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActive(sender, eventArgs);
            // Runs on every activation, so the remove button, time zone hint and sunrise/sunset
            // hint are recomputed each time the page comes back.
            SetAdvancedRuleUi();
        }

        public override void OnViewModelInactive(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactive(sender, eventArgs);
            fromBackground = true;
        }

        public System.Windows.Input.ICommand DuplicateCommand { get; }
        public System.Windows.Input.ICommand AddCheckItemCommand { get; }
        public System.Windows.Input.ICommand AddActionItemCommand { get; }
        public System.Windows.Input.ICommand SelectedCheckItemCommand { get; }
        public System.Windows.Input.ICommand SelectedActionItemCommand { get; }
        public System.Windows.Input.ICommand SaveAdvancedRuleCommand { get; }
        public System.Windows.Input.ICommand EditCommandClicked { get; }
        public System.Windows.Input.ICommand EditHubLocationCommand { get; }
        public System.Windows.Input.ICommand RemoveRuleCommand { get; }
        public System.Windows.Input.ICommand ChangeTimeZoneCommand { get; }
        public System.Windows.Input.ICommand RemoveCheckOrActionCommand { get; }

        /// <summary>
        /// Two-way alias of TimeZone required by ITimeZonePageViewModel; setting it raises the
        /// TimeZone change notification through SetProperty.
        /// </summary>
        public string ReturnedTimeZone
        {
            get => TimeZone;
            set => TimeZone = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="AdvanceRuleWizardPageViewModel"/> is remove
        /// button visible.
        /// </summary>
        public bool IsRemoveButtonVisible { get => isRemoveButtonVisible; set => SetProperty(ref isRemoveButtonVisible, value); }

        /// <summary>
        /// Gets or sets the advanced rule UI model.
        /// </summary>
        /// <value>The advanced rule UI model.</value>
        public AdvancedRuleWizardUIModel AdvancedRuleUIModel { get; set; }

        public string TimeZone { get => timeZone; set => SetProperty(ref timeZone, value); }

        public bool IsTimeZoneVisible { get => isTimeZoneVisible; set => SetProperty(ref isTimeZoneVisible, value); }

        public bool IsHintVisible { get => isHintVisible; set => SetProperty(ref isHintVisible, value); }

        public string HintText { get => hintText; set => SetProperty(ref hintText, value); }

        public bool IsChangeTimeZoneEnabled { get => isChangeTimeZoneEnabled; set => SetProperty(ref isChangeTimeZoneEnabled, value); }

        /// <summary>
        /// IANA zone id of the selected gateway, refreshed by GetTimeZoneUI; saving compares it
        /// with the rule's zone to choose the home or manual reference.
        /// </summary>
        public string GatewayTimeZone { get; set; }

        /// <summary>
        /// System default zone from the NodaTime TZDB provider; only assigned inside GetTimeZoneUI
        /// when a time check exists, and used both as a fallback zone and for the mismatch hint.
        /// </summary>
        public  DateTimeZone CurrentTimeZone { get; set; }

        public GatewayModel SelectedGateway { get; set; }

        public bool ShowSunriseSunsetHint
        {
            get => showSunriseSunsetHint;
            set => SetProperty(ref showSunriseSunsetHint, value);
        }

        /// <summary>
        /// Text depends on whether the current user owns the selected gateway, the same test that
        /// drives ShowSunriseSunsetArrow and gates EditHubLocationAsync.
        /// </summary>
        public string SunriseSunsetHintText
        {
            get
            {
                if (((App)(Application.Current)).State.SelectedGateway?.level == GatewayLevel.owner.ToString())
                {
                    return Helper.Helper.GetLocalizedString(StringResources.sunrise_sunset_hint_text_owner);
                }
                else
                {
                    return Helper.Helper.GetLocalizedString(StringResources.sunrise_sunset_hint_text_not_owner);
                }
            }
        }

        public bool ShowSunriseSunsetArrow => ((App)(Application.Current)).State.SelectedGateway?.level == GatewayLevel.owner.ToString();

        protected void SetEditRuleUi()
        {
            // Picks the model source in order: the stored rule for ruleId, then a fresh empty
            // model when none was passed, otherwise the passed model. If ruleId is set but GetRule
            // returns null, the model stays null and SetAdvancedRuleUi later closes the page.
            GetRulesDatum getRuleRequest = null; AdvancedRuleWizardUIModel advancedruleWizrdUIModel =null;
            if (ruleId != null)
            {
                getRuleRequest = ruleService.GetRule(ruleId);
                if (getRuleRequest != null)
                {
                    advancedruleWizrdUIModel = new AdvancedRuleWizardUIModel(getRuleRequest, this);                    
                }
            }
            else if (AdvancedRuleUIModel == null)
            {
                advancedruleWizrdUIModel = new AdvancedRuleWizardUIModel();
            }
            else
            {
                advancedruleWizrdUIModel = AdvancedRuleUIModel;
            }
            if (advancedruleWizrdUIModel != null)
            {
                AdvancedRuleUIModel = advancedruleWizrdUIModel;
                // Only reached when a model exists, since GetTimeZoneUI reads and writes
                // AdvancedRuleUIModel.TimeZone.
                GetTimeZoneUI();
            }
        }

        private void SetAdvancedRuleUi()
        {
            // A stored rule that could not be loaded leaves no model, so the page closes itself
            // instead of showing an empty editor.
            if (AdvancedRuleUIModel == null)
            {
                Helper.Helper.PopCurrentPage();
                return;
            }
            // Only a rule loaded by id can be deleted; new and duplicated rules have no ruleId and
            // hide the remove button.
            if (string.IsNullOrEmpty(ruleId))
            {
                IsRemoveButtonVisible = false;
            }
            else
            {
                IsRemoveButtonVisible = true;
            }
            
            // Unlike GetTimeZoneUI this does not re-read the gateway; it pushes a zone chosen on
            // the picker into the model and recomputes the hint.
            UpdateTimeZoneUI();

            if (((App)(Application.Current)).State.SelectedGateway?.level == GatewayLevel.owner.ToString())
            {
                // Only owners query the hub location; the hint is set once the request finishes,
                // and a faulted or cancelled request leaves isGatewayLocationSet at its previous
                // value.
                gatewayService.GetGatewayLocationAsync().ContinueWith(x =>
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        if (x.Status == System.Threading.Tasks.TaskStatus.RanToCompletion)
                        {
                            // The location counts as set whenever the response carries any data
                            // object.
                            isGatewayLocationSet = x.Result?.data != null;
                        }

                        ShowSunriseSunsetHint = !isGatewayLocationSet && HasSunsetOrSunriseTimeCheck();
                    });
                });
            }
            else
            {
                ShowSunriseSunsetHint = !isGatewayLocationSet && HasSunsetOrSunriseTimeCheck();
            }
            // The push notification popup is offered only when some action is the
            // send_notification item; fromBackground tells it whether the page had been inactive
            // before.
            if (AdvancedRuleUIModel?.ActionsCollection?.Count > 0)
            {
                var jsonRuleNoficationActionToShow = AdvancedRuleUIModel.ActionsCollection.Any(a =>
                    a is NotificationAdvancedRuleWizardActionUIModel model && 
                    !string.IsNullOrEmpty(model.AdvancedRuleItem?.id) &&
                    string.Equals(model.AdvancedRuleItem.id, "send_notification"));
                if (jsonRuleNoficationActionToShow)
                {
                    Helper.Helper.ShowPushNotificationDisablePopup(fromBackground);
                }
            }
        }

        /// <summary>
        /// New items go in at Count - 1, so the collection's last entry stays last; an item already
        /// present by Contains is ignored. The type of the item decides whether it joins the checks
        /// or the actions.
        /// </summary>
        public void AddAdvancedRuleWizardItemUIModel(AdvancedRuleWizardItemUIModel advancedRuleWizardItemUIModel)
        {
            if (advancedRuleWizardItemUIModel is AdvancedRuleWizardCheckUIModel)
            {
                if (!AdvancedRuleUIModel.ChecksCollection.Contains((IAdvancedRuleWizardCheckModel)advancedRuleWizardItemUIModel))
                {
                    AdvancedRuleUIModel.ChecksCollection.Insert(AdvancedRuleUIModel.ChecksCollection.Count - 1, (IAdvancedRuleWizardCheckModel)advancedRuleWizardItemUIModel);

                    // A time check can change whether the zone is shown and whether the
                    // sunrise/sunset hint applies, so both are recomputed.
                    if (advancedRuleWizardItemUIModel is TimeAdvancedRuleWizardCheckUIModel)
                    {
                        GetTimeZoneUI();

                        ShowSunriseSunsetHint = !isGatewayLocationSet && HasSunsetOrSunriseTimeCheck();
                    }

                    // Example: checks A and B plus the last entry, then C is inserted: Count is 4
                    // and index 1 (B) gets its AND separator because C now follows it; the newest
                    // check keeps none.
                    if (AdvancedRuleUIModel.ChecksCollection.Count > 2)
                    {
                        ((AdvancedRuleWizardCheckUIModel)AdvancedRuleUIModel.ChecksCollection.ElementAt(AdvancedRuleUIModel.ChecksCollection.Count - 3)).IsAndSeparatorVisible = true;
                    }
                }
            }
            else
            {
                if (!AdvancedRuleUIModel.ActionsCollection.Contains((IAdvancedRuleWizardActionModel)advancedRuleWizardItemUIModel))
                {
                    AdvancedRuleUIModel.ActionsCollection.Insert(AdvancedRuleUIModel.ActionsCollection.Count - 1, (IAdvancedRuleWizardActionModel)advancedRuleWizardItemUIModel);
                }
            }
        }

        /// <summary>
        /// Only the add entry opens the category page; false selects actions here, while the check
        /// handler passes true.
        /// </summary>
        private void OnAddActionItemClicked(object value)
        {
            if (value != null && value is AdvancedRuleWizrdAddActionModel)
            {
                Helper.Helper.LaunchModalPage(new AdvancedRuleCategoryPage(false, AdvancedRuleUIModel, true));
            }
        }

        private void OnAddCheckItemClicked(object value)
        {
            if (value != null && value is AdvancedRuleWizrdAddCheckModel)
            {
                Helper.Helper.LaunchModalPage(
                    new AdvancedRuleCategoryPage(true, AdvancedRuleUIModel, true));
            }
        }

        /// <summary>
        /// Device actions with no device chosen go to device selection first; every other action,
        /// and device actions that already have a device, open the sub-category editor for that
        /// item.
        /// </summary>
        private void OnSelectedActionItemClicked(object value)
        {
            if (value != null)
            {
                if (value is DeviceAdvancedRuleWizardActionUIModel)
                {
                    if (((DeviceAdvancedRuleWizardActionUIModel)value)?.Device == null)
                    {
                        IList<DevicesWithMulEp> allDevices = deviceService.GetDevicesValidForAdvancedRuleWithMulEp(false);
                        // When no device qualifies, tapping an unassigned device action does
                        // nothing.
                        if (allDevices != null && allDevices.Count > 0)
                        {
                            Helper.Helper.LaunchModalPage(new ChooseDevicePage(
                                allDevices.ToList(), null, true,
                                true,
                                (DeviceAdvancedRuleWizardActionUIModel)value, AdvancedRuleUIModel));
                        }
                    }
                    else
                    {
                        Helper.Helper.LaunchModalPage(new AdvancedRuleSubCategoryPage(
                            (AdvancedRuleWizardActionUIModel)value, AdvancedRuleUIModel, false));
                    }
                }
                else
                {
                    Helper.Helper.LaunchModalPage(new AdvancedRuleSubCategoryPage((AdvancedRuleWizardActionUIModel)value, AdvancedRuleUIModel, false));
                }
                
            }
        }

        private void OnSelectedCheckItemClicked(object value)
        {
            if (value != null)
            {
                if (value is DeviceAdvancedRuleWizardCheckUIModel)
                {
                    if (((DeviceAdvancedRuleWizardCheckUIModel)value)?.Device == null)
                    {
                        IList<DevicesWithMulEp> allDevices = deviceService.GetDevicesValidForAdvancedRuleWithMulEp(true);

                        if (allDevices != null && allDevices.Count > 0)
                        {
                            ////add any device option
                            allDevices.Insert(0, AdvancedRuleCategoryPageViewModel.GetDeviceRepresentingAllPhones());

                            // Only checks get the all-phones entry at index 0, inserted before
                            // ToList copies the list; the action picker lists devices only.
                            Helper.Helper.LaunchModalPage(new ChooseDevicePage(
                                allDevices.ToList(), null, false,
                                true,
                                (DeviceAdvancedRuleWizardCheckUIModel)value, AdvancedRuleUIModel));
                        }
                    }
                    else
                    {
                        Helper.Helper.LaunchModalPage(new AdvancedRuleSubCategoryPage((AdvancedRuleWizardCheckUIModel)value, AdvancedRuleUIModel, false));               
                    }
                }
                else
                {
                    Helper.Helper.LaunchModalPage(new AdvancedRuleSubCategoryPage((AdvancedRuleWizardCheckUIModel)value, AdvancedRuleUIModel, false));
                }
            }
        }

        private void OnDuplicateRuleClicked(object obj)
        {
            // The clone has its Id cleared so the copy carries no link to the source rule, and the
            // source model itself is left unchanged.
            var copyAdvancedRule = AdvancedRuleUIModel.Clone();
            copyAdvancedRule.Id = null;

            foreach (var a in copyAdvancedRule.ActionsCollection)
            {
                if (a is NotificationAdvancedRuleWizardActionUIModel model)
                {
                    // Empty notification texts are filled from the rule name before the name gets
                    // its prefix, capped with the same 64-character rule as the name.
                    if (a != null && string.IsNullOrEmpty(model.NotificationText))
                    {
                        model.NotificationText = AdvancedRuleUIModel.RuleName.Length >= 64
                            ? copyAdvancedRule.RuleName.Substring(0, 61) + "..."
                            : copyAdvancedRule.RuleName;
                    }
                }
            }

            // The localized prefix goes in front of the name, and the combined name is then
            // capped.
            copyAdvancedRule.RuleName = $"{Helper.Helper.GetLocalizedString(StringResources.duplicate_rule_prefix_copy_of)} {copyAdvancedRule.RuleName}";
            // Names of 64 or more characters become their first 61 characters plus three dots;
            // e.g. a prefixed name of 70 characters becomes 61 + 3 = 64 characters.
            copyAdvancedRule.RuleName = copyAdvancedRule.RuleName.Length >= 64
                ? copyAdvancedRule.RuleName.Substring(0, 61) + "..."
                : copyAdvancedRule.RuleName;

            Helper.Helper.NavigatePage(new AdvanceRuleWizardPage(copyAdvancedRule));            
        }

        private void OnRemoveCheckOrActionClicked(object obj)
        {
            if (obj is AdvancedRuleWizardCheckUIModel)
            {
                var advancedRuleWizardCheckUIModel = (AdvancedRuleWizardCheckUIModel)obj;
                // Removing a check recomputes the zone display and the sunrise/sunset hint, since
                // the removed check may have been the last time-based one.
                AdvancedRuleUIModel.ChecksCollection.Remove(advancedRuleWizardCheckUIModel);

                //if there is still a time-based axis in the rule and time zone is currently not displayed then display time zone
                GetTimeZoneUI();

                ShowSunriseSunsetHint = !isGatewayLocationSet && HasSunsetOrSunriseTimeCheck();
                
                // Example: after removal the checks are A, B and the last entry, so Count is 3 and
                // index 1 (B), now the final check, loses its separator; with only the last entry
                // left, Count is 1 and nothing changes.
                if (AdvancedRuleUIModel.ChecksCollection.Count > 1)
                {
                    ((AdvancedRuleWizardCheckUIModel)AdvancedRuleUIModel.ChecksCollection.ElementAt(AdvancedRuleUIModel.ChecksCollection.Count - 2)).IsAndSeparatorVisible = false;
                }
            }
            else if (obj is AdvancedRuleWizardActionUIModel)
            {
                var AdvancedRuleWizardActionUIModel = (AdvancedRuleWizardActionUIModel)obj;
                AdvancedRuleUIModel.ActionsCollection.Remove(AdvancedRuleWizardActionUIModel);
            }
        }

        /// <summary>
        /// Sets up the time zone display and hint, using the gateway time zone or the already saved time zone of the rule.
        /// </summary>
        private void GetTimeZoneUI()
        {
            // Set time zone visibility accross different device samples
            IsTimeZoneVisible = HasTimeCheck();

            // Get gateway
            this.SelectedGateway = DependencyService.Get<IGatewayService>().GetSelectedGateway();
            // Re-read on every call, so a zone changed on the gateway in the meantime is picked
            // up.
            GatewayTimeZone = SelectedGateway?.tz_iana;

            if (IsTimeZoneVisible)
            {
                // The device's own zone, used as the fallback for new rules and in the
                // device-mismatch hint.
                CurrentTimeZone = NodaTime.DateTimeZoneProviders.Tzdb.GetSystemDefault();


                // If we have already saved time zone, display it.
                if (!string.IsNullOrEmpty(AdvancedRuleUIModel.TimeZone))
                {
                    // For every other sku the gateway's zone is forced into the rule and the
                    // picker disabled, even when the rule already had a zone; if the gateway has
                    // none, only the displayed text changes and the rule keeps its stored value.
                    if (SelectedGateway?.sku != "tuya")
                    {
                        // Non-supported devices need to display hub location ONLY! - and show no error if timezone is not set:
                        if (!string.IsNullOrEmpty(GatewayTimeZone))
                        {
                            AdvancedRuleUIModel.TimeZone = TimeZone = GatewayTimeZone;

                        }
                        else
                        {
                            // TimeZone then holds display text rather than a zone id.
                            TimeZone = StringResources.gateway_time_zone_not_specified.Localize();
                        }

                        IsChangeTimeZoneEnabled = false;

                    }
                    else
                    {
                        // Display already set time zone - it should be valid
                        TimeZone = AdvancedRuleUIModel.TimeZone;
                        IsChangeTimeZoneEnabled = true;
                    }
                }
                else
                {
                    // Rule do not have any timezone set
                    if (SelectedGateway?.sku != "tuya")
                    {
                        // Non-supported devices need to display hub location ONLY! - and show no error if timezone is not set:
                        if (!string.IsNullOrEmpty(GatewayTimeZone))
                        {
                            AdvancedRuleUIModel.TimeZone = TimeZone = GatewayTimeZone;
                        }
                        else
                        {
                            TimeZone = StringResources.gateway_time_zone_not_specified.Localize();
                        }

                        IsChangeTimeZoneEnabled = false;
                    }
                    else
                    {
                        // New rule on the selectable sku: gateway zone first, otherwise the device
                        // default. Example: gateway Europe/Berlin gives Europe/Berlin; the gateway
                        // hint stays off, and a device in America/New_York then shows the
                        // device-mismatch hint.
                        AdvancedRuleUIModel.TimeZone = TimeZone = !string.IsNullOrEmpty(GatewayTimeZone) ? GatewayTimeZone : CurrentTimeZone.Id;
                        IsChangeTimeZoneEnabled = true;
                    }
                }

                // The hint checks gateway mismatch first and only then device mismatch, so at most
                // one message appears.
                if (SelectedGateway?.sku != "tuya")
                {
                    // Hub does not allow to have explicit time zone selection
                    IsHintVisible = false;
                }
                else
                {
                    // Gateway time zone is different from saved time zone
                    if (!string.IsNullOrEmpty(TimeZone) && !string.Equals(TimeZone, GatewayTimeZone))
                    {
                        HintText = string.Format(
                            StringResources.saved_time_zone_not_match_gateway_time_zone.Localize(),
                            GatewayTimeZone);
                        IsHintVisible = true;
                    }
                    else
                    {
                        // Saved time zone is different from device time zone
                        IsHintVisible = !string.IsNullOrEmpty(TimeZone) &&
                                        !string.Equals(CurrentTimeZone.Id, TimeZone);
                        HintText = string.Format(
                            StringResources.advanced_rule_saved_time_zone_not_match_current_time_zone
                                .Localize(),
                            CurrentTimeZone.Id);
                    }
                }
            }
            else
            {
                IsHintVisible = false;
            }
        }

        /// <summary>
        /// Lighter refresh run on activation: it reuses SelectedGateway, GatewayTimeZone and
        /// CurrentTimeZone from the last GetTimeZoneUI, copies the shown zone into the rule and
        /// recomputes the hint, leaving IsChangeTimeZoneEnabled untouched.
        /// </summary>
        private void UpdateTimeZoneUI()
        {
            // Set time zone visibility accross different device samples
            IsTimeZoneVisible = HasTimeCheck();

            if (IsTimeZoneVisible)
            {
                // If we have already saved time zone, display it.
                if (!string.IsNullOrEmpty(TimeZone) && TimeZone != StringResources.gateway_time_zone_not_specified.Localize())
                {
                    // This is where a zone returned from the picker reaches the rule model.
                    AdvancedRuleUIModel.TimeZone = TimeZone;
                }

                if (SelectedGateway?.sku != "tuya")
                    {
                    // Hub does not allow to have explicit time zone selection
                    IsHintVisible = false;

                }
                else
                {
                    // Gateway time zone is different from saved time zone
                    if (!string.IsNullOrEmpty(TimeZone) && !string.Equals(TimeZone, GatewayTimeZone))
                    {
                        HintText = string.Format(
                            StringResources.saved_time_zone_not_match_gateway_time_zone.Localize(),
                            GatewayTimeZone);
                        IsHintVisible = true;
                    }
                    else
                    {
                        // Saved time zone is different from device time zone
                        IsHintVisible = !string.IsNullOrEmpty(TimeZone) &&
                                        !string.Equals(CurrentTimeZone.Id, TimeZone);
                        HintText = string.Format(
                            StringResources.advanced_rule_saved_time_zone_not_match_current_time_zone
                                .Localize(),
                            CurrentTimeZone.Id);
                    }
                }

            }
            else
            {
                IsHintVisible = false;
            }
        }

        /// <summary>
        /// Determines whether this instance has time check.
        /// </summary>
        /// <returns><c>true</c> if this instance has time check; otherwise, <c>false</c>.</returns>
        private bool HasTimeCheck()
        {
            // Needs more than one entry because a collection holding only its last entry has no
            // checks. A check counts as time-based when any param of its item targets the device
            // id TIME.
            if (AdvancedRuleUIModel?.ChecksCollection?.Count > 1)
            {
                if (AdvancedRuleUIModel.ChecksCollection.FirstOrDefault(x =>
                        x is AdvancedRuleWizardCheckUIModel model && model.AdvancedRuleItem != null &&
                        model.AdvancedRuleItem.@params.Any(y => !string.IsNullOrEmpty(y.ruleJson.deviceId) &&
                                                                y.ruleJson.deviceId.Equals("TIME"))) != null)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        private bool HasSunsetOrSunriseTimeCheck()
        {
            // Matches items whose id is sunrise or sunset; comparing with true turns a null model
            // or collection into false.
            return AdvancedRuleUIModel?.ChecksCollection?.Any(x =>
                x is AdvancedRuleWizardCheckUIModel model && model.AdvancedRuleItem != null &&
                (model.AdvancedRuleItem?.id == "sunrise" ||
                 model.AdvancedRuleItem?.id == "sunset")) == true;
        }



        /// <summary>
        /// Called when a rule is saved.
        /// </summary>
        private async void OnSaveAdvancedRuleCommand()
        {
            try
            {
                // Validity is checked first, then the additional-checks block, and only then is
                // the indicator shown, so the early exits need no HideIndicator.
                if (AdvancedRuleUIModel.IsRuleValid())
                {
                    // These are blocked in smart mode because new rules require explicit additional checks to be specified before saving.
                    if (AdvancedRuleUIModel.IsRequiredAdditionalChecks())
                    {
                    Helper.Helper.showAlert(
                        StringResources.advanced_rule_smart_mode_blocked_title.Localize(),
                        StringResources.advanced_rule_save_requires_additional_checks_message.Localize(),
                        StringResources.ok.Localize());

                    return;
                    }

                    DisplayIndicator(StringResources.indicator_message_saving.Localize());

                    var getRuleRequest = AdvancedRuleUIModel.GetRule();

                    // setting time zone is only required when a time based trigger is added.
                    if (HasTimeCheck())
                    {
                        getRuleRequest.timezone = TimeZone == StringResources.gateway_time_zone_not_specified.Localize() ? AdvancedRuleUIModel.TimeZone : TimeZone;

                        // We need to determine, whether time zone reference type is explicitly set, or it is a gateway reference:
                        getRuleRequest.timezoneReference = string.Equals(AdvancedRuleUIModel.TimeZone, GatewayTimeZone) ?
                            TimeZoneReference.home.ToString() :
                            TimeZoneReference.manual.ToString();
                    }

                    var response = await ruleService.UpdateRuleAsync(getRuleRequest);

                    HideIndicator();

                    // Any status other than ok counts as failure and keeps the page open.
                    if (string.Equals(response.status, "ok"))
                    {
                        Helper.Helper.ShowToast(StringResources.edit_rule_page_save_rule.Localize(), Constants.TOAST_DURATION,
                            StringResources.toast_button_ok.Localize());
                    }
                    else
                    {
                        DependencyService.Get<IAnalytics>()
                            .TrackError(StringResources.edit_rule_page_save_rule_error.Localize());
                        Helper.Helper.ShowToast(StringResources.edit_rule_page_save_rule_error.Localize(), Constants.TOAST_DURATION,
                            StringResources.toast_button_ok.Localize());
                        return;
                    }


                    // Runs after success only; the total rule count travels with the
                    // in-app review request.
                    var allRules = await DependencyService.Get<IRuleService>().GetRulesReadOnly();
                    if (allRules != null)
                    {
                        MessagingCenter.Send<object, Tuple<string, int>>(this, "REQUEST_IN_APP_REVIEW", new Tuple<string, int>("addRuleSuccess", allRules.Count));
                    }
                    // The page closes after the success toast; failures keep it open.
                    Helper.Helper.PopCurrentPage();
                }
                else
                {
                    DependencyService.Get<IAnalytics>()
                        .TrackError(StringResources.edit_rule_page_empty_name.Localize());
                    Helper.Helper.ShowToast(StringResources.toast_missing_rule_params);
                }
            }
            catch (Exception e)
            {
                // Exceptions from validation, the update request or the rule list all end here:
                // error toast, log entry and hidden indicator, with the page left open so the user
                // can try again.
                DependencyService.Get<IAnalytics>()
                    .TrackError(StringResources.edit_rule_page_save_rule_error.Localize());
                Helper.Helper.ShowToast(StringResources.edit_rule_page_save_rule_error.Localize(), Constants.TOAST_DURATION,
                    StringResources.toast_button_ok.Localize());
                logger.Error("Exception Advanced Rule edit: " + e.Message, LogsToWrite.ViewmodeLogs);
                HideIndicator();
            }
        }

        private void OnRuleRemoved()
        {
            // The returned task is not awaited, so the command returns at once; RemoveRuleAsync
            // catches exceptions raised after the confirm dialog.
            RemoveRuleAsync();
        }

        /// <summary>
        /// Removes the rule.
        /// </summary>
        private async System.Threading.Tasks.Task RemoveRuleAsync()
        {
            // Nothing happens when the user cancels the dialog.
            if (await Helper.Helper.ShowConfirmDialog(StringResources.edit_rule_remove_title,
                    StringResources.edit_rule_remove_message,
                    StringResources.remove, StringResources.cancel))
            {
                try
                {
                    DisplayIndicator(StringResources.indicator_message.Localize());

                    // Uses the ruleId given at construction; the remove button is only visible
                    // when that id is set.
                    DeleteRuleResponse response = await ruleService.DeleteRuleAsync(ruleId);

                    HideIndicator();

                    if (string.Equals(response.status, "ok"))
                    {
                        Helper.Helper.ShowToast(StringResources.rulepage_rule_removed.Localize(), Constants.TOAST_DURATION,
                            StringResources.toast_button_ok.Localize());
                    }
                    else
                    {
                        DependencyService.Get<IAnalytics>()
                            .TrackError(StringResources.rule_page_rule_remove_error.Localize());
                        Helper.Helper.ShowToast(StringResources.rule_page_rule_remove_error.Localize(), Constants.TOAST_DURATION,
                            StringResources.toast_button_ok.Localize());
                    }
                    // Leaves the page whether or not the delete succeeded; only an exception keeps
                    // it open.
                    NavigateToRulePageAsync();
                }
                catch (Exception e)
                {
                    DependencyService.Get<IAnalytics>()
                        .TrackError(StringResources.rule_page_rule_remove_error.Localize());
                    Helper.Helper.ShowToast(StringResources.rule_page_rule_remove_error.Localize(), Constants.TOAST_DURATION,
                        StringResources.toast_button_ok.Localize());
                    logger.Error("Exception Rule remove: " + e.Message, LogsToWrite.ViewmodeLogs);
                    HideIndicator();
                }
            }
        }

        /// <summary>
        /// Navigates to rule page.
        /// </summary>
        private void NavigateToRulePageAsync()
        {
            Helper.Helper.PopCurrentPage();
        }

        /// <summary>
        /// Edit Hub Location
        /// </summary>
        private async void EditHubLocationAsync()
        {
            // Only gateway owners can edit the hub location; for other users the command does
            // nothing.
            if (((App)(Application.Current)).State.SelectedGateway?.level == GatewayLevel.owner.ToString())
            {
                var permission = new Permissions.LocationWhenInUse();

                // Picks platform-specific permission text and fills the app name into its
                // placeholder.
                var permissionTextFormat = Helper.Helper.GetLocalizedString(Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS ? StringResources.location_ios_msg : StringResources.location_android_msg);

                var message = string.Format(permissionTextFormat, App.AppName);

                // The location page opens only when the permission helper reports success.
                if (await Helper.Helper.RequestPermissionsAsync(permission, StringResources.location_dialog_title, message, StringResources.location_dialog_open_settings, StringResources.location_dialog_cancel, false))
                {
                    Helper.Helper.LaunchModalPage(new EditHubLocationPage(true));
                }
            }
        }
    }
}
