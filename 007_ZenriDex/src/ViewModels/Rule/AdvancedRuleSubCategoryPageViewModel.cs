/*
 * Builds the pick list for one step of the advanced rule and scene wizards: the conditions or
 * actions available for a category, and hands the chosen one back to the wizard. Each time the
 * page becomes active, SetUI switches on the edited item's category and calls one Populate method.
 * Each Populate method reads rule metadata from the meta tables service, turns every usable item
 * into a SubCategoryUI row and marks the row matching the item's current choice. Device categories
 * first pass the metadata through GetAdvancedRuleChecksForDeviceFacts or
 * GetAdvancedRuleActionsForDeviceCommand, which keep only entries the selected device's endpoint
 * supports. A tap writes the choice into the shared item model, runs the blocking and occurrence
 * checks, then opens a value picker or returns the item to the wizard page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Rule.Models;
using ZenriDex.ViewModels.Scenes;
using ZenriDex.Views.Rule;
using ZenriDex.Views.Scenes;
using Xamarin.Forms;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.ViewModels.Rule
{
    /// <summary>
    /// Holds no list of its own choices: the selection is written straight into the wizard item it
    /// was given, and the wizard model is only read, to compare against the checks and actions
    /// already in the rule.
    /// </summary>
    public class AdvancedRuleSubCategoryPageViewModel : ViewModelBase
    {
        #region Private members

        /// <summary>
        /// Resolved once in the constructor. It gives the full stored device record (type,
        /// endpoints, capabilities, attributes) for the selected device's id.
        /// </summary>
        IDeviceService deviceService;
        /// <summary>
        /// Source of all rule metadata. Every Populate method asks it for the entries of one
        /// category name, produced by calling ToString on an AdvancedRuleCategory value.
        /// </summary>
        IMetaTablesService metaTablesService;
        /// <summary>
        /// The whole rule being built. Only its ChecksCollection and ActionsCollection are read, to
        /// find blocking entries and count how often an item is already used.
        /// </summary>
        AdvancedRuleWizardUIModel advancedRuleWizardUIModel;

        /// <summary>
        /// Set by the caller and fixed for the page's lifetime. It is only read in
        /// PopulateDeviceTypeActions, where it hides the "snapshot_with_all_cameras" action.
        /// </summary>
        private readonly bool specialCaseForScene;

        /// <summary>
        /// The single check or action being edited. It is changed in place:
        /// OnSelectedSubCategoryClicked writes SubTitle and AdvancedRuleItem into it, and the
        /// Populate methods read them back to show the current choice.
        /// </summary>
        AdvancedRuleWizardItemUIModel advancedRuleWizardItemUIModel;
        private string pageTitle;
        private string selectConditionText;


        /// <summary>
        /// Backing list bound to the page. It is always swapped for a whole new list and never
        /// changed item by item, so setting the property is the only change notification the view
        /// gets.
        /// </summary>
        private IList<SubCategoryUI> subCategoryCollection;

        #endregion


        #region Constructor
        public AdvancedRuleSubCategoryPageViewModel(AdvancedRuleWizardItemUIModel advancedRuleWizardItemUIModel,
                                                                        AdvancedRuleWizardUIModel advancedRuleWizardUIModel, bool specialCaseForScene)
        {
            // Starts as an empty list, so the "already selected" lookup in each Populate method
            // has a collection to search even when nothing has been loaded.
            SubCategoryCollection = new List<SubCategoryUI>();


            this.advancedRuleWizardItemUIModel = advancedRuleWizardItemUIModel;

            // Services come from the Xamarin.Forms DependencyService, so they must be registered
            // before this view model is constructed.
            deviceService = DependencyService.Get<IDeviceService>();
            metaTablesService = DependencyService.Get<IMetaTablesService>();

            this.advancedRuleWizardUIModel = advancedRuleWizardUIModel;
            this.specialCaseForScene = specialCaseForScene;


            // Only device checks and device actions carry a device. For every other category
            // DeviceSelected stays null, which is why the device titles in SetUI read deviceName
            // with ?. and the device Populate methods are reached only for device categories.
            if (advancedRuleWizardItemUIModel is DeviceAdvancedRuleWizardCheckUIModel deviceCheck)
                DeviceSelected = deviceCheck.Device;
            else
            {
                if (advancedRuleWizardItemUIModel is DeviceAdvancedRuleWizardActionUIModel deviceAction)
                    DeviceSelected = deviceAction.Device;
            }

            // The tapped row is passed as the command parameter. Null parameters are ignored by
            // the handler.
            SelectedSubCategoryCommand = new Command<SubCategoryUI>(subCategory => OnSelectedSubCategoryClicked(subCategory));
            // Closes the page without touching the item model, because the item is only changed
            // once a row is tapped.
            CloseCommand = new Command(() => Helper.Helper.PopModalPage());
        }

        #endregion

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            // The base activation logic runs first. SetUI then rebuilds the list, so the rows and
            // the selected mark reflect the item's current SubTitle and AdvancedRuleItem every
            // time the page is activated, not only on first display.
            base.OnViewModelActiveAsync(sender, eventArgs);
            SetUI();
        }

        #region Commands
        public System.Windows.Input.ICommand SelectedSubCategoryCommand { get; }

        public System.Windows.Input.ICommand CloseCommand { get; }
        #endregion


        #region Public Properties
        public string PageTitle
        {
            set => SetProperty(ref pageTitle, value);
            get => this.pageTitle;
        }

        public string SelectConditionText
        {
            set => SetProperty(ref selectConditionText, value);
            get => this.selectConditionText;
        }

        /// <summary>
        /// Plain auto-property without change notification. It is set only in the constructor,
        /// before any binding reads it.
        /// </summary>
        public DevicesWithMulEp DeviceSelected { set; get; }

        /// <summary>
        /// SetProperty raises the change notification, so assigning a new list refreshes the bound
        /// view.
        /// </summary>
        public IList<SubCategoryUI> SubCategoryCollection
        {
            set => SetProperty(ref subCategoryCollection, value);
            get => subCategoryCollection;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Tries the tapped row as the item's new choice. The item is updated first so the checks
        /// can see it. If the item is blocked or over its limit, the earlier SubTitle and
        /// AdvancedRuleItem are put back. Otherwise the choice either opens a value or scene picker
        /// (rows with parameters) or closes the page and gives the item to the wizard page beneath.
        /// </summary>
        void OnSelectedSubCategoryClicked(SubCategoryUI subCategory)
        {
            // A tap with no row does nothing.
            if (subCategory != null)
            {
                // Saved so that a rejected choice leaves the item exactly as it was before the
                // tap.
                var previousSubTitle = advancedRuleWizardItemUIModel.SubTitle;
                var previousAdvancedRuleItem = advancedRuleWizardItemUIModel.AdvancedRuleItem;
                // The row's spans become the item's subtitle, and its Tag becomes the rule item.
                // This must happen before ShowMaxOccuranceError, which reads
                // configuration.maxOccurrences from the item's AdvancedRuleItem, that is, from the
                // newly tapped entry.
                advancedRuleWizardItemUIModel.SubTitle = subCategory.ParamsCollection;
                //get select Advanced Rule Item
                advancedRuleWizardItemUIModel.AdvancedRuleItem = (GAdvancedRuleItem)subCategory.Tag;
                //Check if blocked
                bool isBlocked = CheckIfBlockedByCheckOrAction(subCategory);
                // Being blocked is tested before the occurrence limit. A blocked choice therefore
                // shows only the blocked message, never both alerts.
                if (!isBlocked)
                {
                    // True when the rule already holds as many other entries with this id as the
                    // entry's maxOccurrences allows.
                    bool maxOccuranceError = ShowMaxOccuranceError(subCategory);
                    if (!maxOccuranceError)
                    {
                        // ArrowVisible was set when the row's formatted text has more than one
                        // span. Such entries have parameters to fill in, so a further page is
                        // opened instead of finishing here.
                        if (subCategory.ArrowVisible)
                        {
                            // The colour preview is hidden before the value pickers open. The
                            // pickers decide again whether a colour applies.
                            if (advancedRuleWizardItemUIModel is DeviceAdvancedRuleWizardActionUIModel deviceAction)
                                deviceAction.IsColorVisible = false;

                            // Scene actions choose a scene instead of entering values.
                            // ChooseScenePage also gets the whole wizard model, while every other
                            // item type gets only the item.
                            if (advancedRuleWizardItemUIModel is SceneAdvancedRuleWizardActionUIModel sceneAction)
                            {
                                Helper.Helper.NavigatePage(new ChooseScenePage(advancedRuleWizardUIModel, sceneAction));
                            }
                            else
                            {
                                // The value pickers edit this same item instance, so values
                                // entered there land directly in the model.
                                Helper.Helper.NavigatePage(new AdvancedRuleValuePickersPage(advancedRuleWizardItemUIModel));
                            }
                        }
                        else
                        {
                            //set default color value
                            if (advancedRuleWizardItemUIModel is DeviceAdvancedRuleWizardActionUIModel deviceAction)
                            {
                                // An entry with no parameters has no colour or colour temperature,
                                // so both flags are cleared. This stops PopulateDeviceActions from
                                // showing a colour left from an earlier choice.
                                deviceAction.IsColorVisible = false;
                                deviceAction.IsColorTemperature = false;
                            }

                            // Closes this modal page. If the returned page is a rule wizard or a
                            // scene wizard, the finished item is passed to that page's view model.
                            // Any other page type gets nothing, and the item only keeps the values
                            // already written into it.
                            Page page = Helper.Helper.PopModalPage();
                            {
                                // The binding context is cast directly to the matching wizard view
                                // model, so each of these pages is expected to use that view model
                                // type.
                                if (page is AdvanceRuleWizardPage advanceRuleWizardPage)
                                {
                                    ((AdvanceRuleWizardPageViewModel)advanceRuleWizardPage.BindingContext).AddAdvancedRuleWizardItemUIModel(advancedRuleWizardItemUIModel);
                                }
                                else if (page is ScenesWizardPage scenesWizardPage)
                                {
                                    ((ScenesWizardPageViewModel)scenesWizardPage.BindingContext).AddAdvancedRuleWizardItemUIModel(advancedRuleWizardItemUIModel);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Over the limit: the tentative choice is undone before the alert, so the
                        // item keeps its earlier selection.
                        advancedRuleWizardItemUIModel.SubTitle = previousSubTitle;
                        advancedRuleWizardItemUIModel.AdvancedRuleItem = previousAdvancedRuleItem;
                        Helper.Helper.showAlert(Helper.Helper.GetLocalizedString("advanced_rule_smart_mode_blocked_title"),
                                        Helper.Helper.GetLocalizedString("advanced_rule_check_action_max_occurance_reached_message"),
                                        Helper.Helper.GetLocalizedString("ok"));
                    }
                }
                else
                {
                    // Blocked: CheckIfBlockedByCheckOrAction has already shown the alert naming
                    // the blocking entry, so here only the earlier values are put back.
                    advancedRuleWizardItemUIModel.SubTitle = previousSubTitle;
                    advancedRuleWizardItemUIModel.AdvancedRuleItem = previousAdvancedRuleItem;
                }
            }
        }
        #endregion;



        #region Private Members
        /// <summary>
        /// Chooses the Populate method and the two header texts from the item's category. The
        /// header is "if" for condition categories (device, time, gateway_check) and "then" for
        /// action categories. Categories with no case, such as device_fact, leave the list and
        /// titles unchanged.
        /// </summary>
        private void SetUI()
        {
            switch (advancedRuleWizardItemUIModel.Category)
            {
                case AdvancedRuleCategory.device:
                    // Device checks pass the item's own category, which here is always device, to
                    // select the metadata.
                    PopulateDeviceChecks(advancedRuleWizardItemUIModel.Category);
                    PageTitle = Helper.Helper.GetLocalizedString("advance_rule_if") + " : " + DeviceSelected?.deviceName;
                    SelectConditionText = Helper.Helper.GetLocalizedString("advance_rule_choose_fact");
                    break;
                case AdvancedRuleCategory.device_action:
                    // Device actions take no argument. PopulateDeviceActions reads the same
                    // "device" metadata as device checks and uses the actions part of it instead
                    // of the checks part.
                    PopulateDeviceActions();
                    PageTitle = Helper.Helper.GetLocalizedString("advance_rule_then") + " : " + DeviceSelected?.deviceName;
                    SelectConditionText = Helper.Helper.GetLocalizedString("advance_rule_choose_action");
                    break;
                case AdvancedRuleCategory.time:
                    PopulateTimeChecks();
                    PageTitle = Helper.Helper.GetLocalizedString("advance_rule_if") + " : " + Helper.Helper.GetLocalizedString("advance_rule_time");
                    SelectConditionText = Helper.Helper.GetLocalizedString("advance_rule_choose_fact");
                    break;
                case AdvancedRuleCategory.gateway_check:
                    PopulateGatewayChecks();
                    // The gateway name comes from the gateway service's current selection, not
                    // from the item. With no selected gateway the title ends with an empty name.
                    PageTitle = Helper.Helper.GetLocalizedString("advance_rule_if") + " : " + DependencyService.Get<IGatewayService>().GetSelectedGateway()?.name;
                    SelectConditionText = Helper.Helper.GetLocalizedString("advance_rule_choose_fact");
                    break;
                case AdvancedRuleCategory.virtual_device:
                    // The virtual device category fills its list from virtual_device metadata
                    // through PopulateDeviceTypeActions.
                    PopulateDeviceTypeActions();
                    PageTitle = Helper.Helper.GetLocalizedString("advance_rule_then") + " : " + Helper.Helper.GetLocalizedString("advance_rule_virtual_device"); ;
                    SelectConditionText = Helper.Helper.GetLocalizedString("advance_rule_choose_action");
                    break;
                case AdvancedRuleCategory.gateway:
                    // Gateway actions read the same "gateway" metadata as gateway checks, as
                    // PopulateGatewayChecks does, but use its actions list.
                    PopulateGatewayActions();
                    PageTitle = Helper.Helper.GetLocalizedString("advance_rule_then") + " : " + DependencyService.Get<IGatewayService>().GetSelectedGateway()?.name;
                    SelectConditionText = Helper.Helper.GetLocalizedString("advance_rule_choose_action");
                    break;
                case AdvancedRuleCategory.notification:
                    PopulateNotificationActions();
                    PageTitle = Helper.Helper.GetLocalizedString("advance_rule_then") + " : " + Helper.Helper.GetLocalizedString("advance_rule_notification"); ;
                    SelectConditionText = Helper.Helper.GetLocalizedString("advance_rule_choose_action");
                    break;
                case AdvancedRuleCategory.scene:
                    PopulateSceneActions();
                    PageTitle = Helper.Helper.GetLocalizedString("advance_rule_then") + " : " + Helper.Helper.GetLocalizedString("add_screen_scene");
                    SelectConditionText = Helper.Helper.GetLocalizedString("advance_rule_choose_action");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Lists the conditions the selected device supports. The metadata for the category is
        /// narrowed by GetAdvancedRuleChecksForDeviceFacts. Each remaining entry with a known
        /// localisation key becomes a row whose text is its spans joined together. The row matching
        /// the item's current rule item gets the selected mark.
        /// </summary>
        void PopulateDeviceChecks(AdvancedRuleCategory advancedRuleCategory)
        {
            // ToList is needed because the filter method takes a List. When the device cannot be
            // found, the filter may return an empty list and nothing below runs.
            IList<GAdvancedRuleItem> advancedRuleItemsCollection = GetAdvancedRuleChecksForDeviceFacts(metaTablesService.GetAdvancedRulesByCategory(advancedRuleCategory.ToString()).ToList(), DeviceSelected);
            if (advancedRuleItemsCollection?.Count > 0)
            {
                List<SubCategoryUI> subCategoryList = new List<SubCategoryUI>();
                foreach (GAdvancedRuleItem advancedRuleItem in advancedRuleItemsCollection)
                {
                    AdvancedRulePickerUIModel advancedRuleUIModel = new AdvancedRulePickerUIModel()
                    {
                        Id = advancedRuleItem.id,
                        Text = String.Empty,
                        AdvancedCategory = AdvancedRuleCategory.device_fact
                    };

                    // Entries whose body key has no localisation are left out of the list
                    // entirely.
                    if (Helper.Helper.LocalisationKeyExists(advancedRuleItem.body))
                    {
                        FormattedString formattedString;

                        // The entry already chosen keeps the item's existing subtitle, so
                        // parameter values set earlier appear in its row text instead of the blank
                        // template.
                        if (advancedRuleWizardItemUIModel.AdvancedRuleItem != null && advancedRuleWizardItemUIModel.AdvancedRuleItem.id == advancedRuleItem.id)
                        {
                            // The "as" cast gives null if the item is not a device check. Its
                            // SubTitle would then fail, so this branch relies on the device
                            // category always carrying a DeviceAdvancedRuleWizardCheckUIModel.
                            formattedString = (advancedRuleWizardItemUIModel as DeviceAdvancedRuleWizardCheckUIModel).SubTitle;
                        }
                        else
                        {
                            // The device type of the stored record is preferred. If the device
                            // service has no record, the type kept on DeviceSelected is used
                            // instead, so devices without a stored record still get their texts
                            // filled.
                            var extractDalrofenData = deviceService.GetDevice(DeviceSelected.deviceId);
                            if (extractDalrofenData != null)
                            {
                                formattedString = Helper.Helper.SetOverridenStringsInItemSpan(advancedRuleItem, (advancedRuleWizardItemUIModel as DeviceAdvancedRuleWizardCheckUIModel), DeviceSelected.dalrofenId, extractDalrofenData.device_type);
                            }
                            else
                            {
                                formattedString = Helper.Helper.SetOverridenStringsInItemSpan(advancedRuleItem, (advancedRuleWizardItemUIModel as DeviceAdvancedRuleWizardCheckUIModel), DeviceSelected.dalrofenId, DeviceSelected.deviceType);
                            }
                        }


                        // An entry whose text produced no spans gives no row.
                        if (formattedString?.Spans?.Count > 0)
                        {
                            foreach (Span span in formattedString.Spans)
                            {
                                advancedRuleUIModel.Text += span.Text;
                            }
                            // Example: a body that becomes three spans, such as text, value and
                            // text, yields ArrowVisible = true, so tapping it opens the value
                            // pickers. A one-span body finishes the selection right away.
                            // ParamsCollection keeps the spans so they can become the item's
                            // SubTitle.
                            subCategoryList.Add(new SubCategoryUI() { Text = advancedRuleUIModel.Text, Tag = advancedRuleItem, ArrowVisible = formattedString?.Spans.Count > 1, ParamsCollection = formattedString });

                        }
                    }
                }

                // The bound list is replaced only when at least one row was built. Otherwise the
                // previous list stays on screen.
                if (subCategoryList?.Count > 0)
                {
                    SubCategoryCollection = new List<SubCategoryUI>(subCategoryList);
                }

                // Matches the row whose Tag is the item's current AdvancedRuleItem using ==.
                // Because it searches SubCategoryCollection, it also runs over the earlier list
                // when no new rows were built.
                SubCategoryUI alreadySelected = SubCategoryCollection.Cast<SubCategoryUI>().FirstOrDefault(x => x.Tag != null && x.Tag is GAdvancedRuleItem && (GAdvancedRuleItem)x.Tag == advancedRuleWizardItemUIModel.AdvancedRuleItem);

                if (alreadySelected != null)
                {
                    alreadySelected.SelectedIconVisible = true;
                }
            }
        }

        /// <summary>
        /// Same flow as PopulateDeviceChecks, but for the device's actions. When the current choice
        /// is found again, its row also shows the colour stored on the item.
        /// </summary>
        void PopulateDeviceActions()
        {
            // The metadata category is fixed to device rather than taken from the item, because
            // device actions are stored inside the device entries.
            IList<GAdvancedRuleItem> advancedRuleItemsCollection = GetAdvancedRuleActionsForDeviceCommand(metaTablesService.GetAdvancedRulesByCategory(AdvancedRuleCategory.device.ToString()).ToList(), DeviceSelected);
            if (advancedRuleItemsCollection?.Count > 0)
            {
                List<SubCategoryUI> subCategoryList = new List<SubCategoryUI>();
                foreach (GAdvancedRuleItem advancedRuleItem in advancedRuleItemsCollection)
                {
                    AdvancedRulePickerUIModel advancedRuleUIModel = new AdvancedRulePickerUIModel()
                    {
                        Id = advancedRuleItem.id,
                        Text = String.Empty,
                        AdvancedCategory = AdvancedRuleCategory.device_action
                    };

                    if (Helper.Helper.LocalisationKeyExists(advancedRuleItem.body))
                    {
                        FormattedString formattedString;

                        if (advancedRuleWizardItemUIModel.AdvancedRuleItem != null && advancedRuleWizardItemUIModel.AdvancedRuleItem.id == advancedRuleItem.id)
                        {
                            formattedString = (advancedRuleWizardItemUIModel as DeviceAdvancedRuleWizardActionUIModel).SubTitle;
                        }
                        else
                        {
                            // Unlike the device check path, the stored device record is used here
                            // without a fallback to the type on DeviceSelected.
                            var extractDalrofenData = deviceService.GetDevice(DeviceSelected.deviceId);
                            formattedString = Helper.Helper.SetOverridenStringsInItemSpan(advancedRuleItem, (advancedRuleWizardItemUIModel as DeviceAdvancedRuleWizardActionUIModel), DeviceSelected.dalrofenId, extractDalrofenData.device_type);
                        }


                        if (formattedString?.Spans?.Count > 0)
                        {
                            foreach (Span span in formattedString.Spans)
                            {
                                advancedRuleUIModel.Text += span.Text;
                            }
                            subCategoryList.Add(new SubCategoryUI() { Text = advancedRuleUIModel.Text, Tag = advancedRuleItem, ArrowVisible = formattedString?.Spans.Count > 1, ParamsCollection = formattedString });
                        }
                    }
                }

                if (subCategoryList?.Count > 0)
                {
                    SubCategoryCollection = new List<SubCategoryUI>(subCategoryList);
                }

                // After marking the current choice, its colour is copied from the item.
                SubCategoryUI alreadySelected = SubCategoryCollection.Cast<SubCategoryUI>().FirstOrDefault(x => x.Tag != null && x.Tag is GAdvancedRuleItem && (GAdvancedRuleItem)x.Tag == advancedRuleWizardItemUIModel.AdvancedRuleItem);

                if (alreadySelected != null)
                {
                    alreadySelected.SelectedIconVisible = true;
                    alreadySelected.SelectedColor = (advancedRuleWizardItemUIModel as DeviceAdvancedRuleWizardActionUIModel).SelectedColor;
                    // The colour swatch shows only when the item is flagged as having a colour or
                    // a colour temperature and the colour is not Color.Default. Example:
                    // IsColorTemperature true with SelectedColor Color.Default shows no swatch.
                    alreadySelected.IsColorVisible = ((advancedRuleWizardItemUIModel as DeviceAdvancedRuleWizardActionUIModel).IsColorVisible ||
                                                      (advancedRuleWizardItemUIModel as DeviceAdvancedRuleWizardActionUIModel).IsColorTemperature)
                                                      && alreadySelected.SelectedColor != Color.Default;
                }
            }
        }

        /// <summary>
        /// Time conditions have no device, so every check in the time metadata is offered, with no
        /// capability filtering.
        /// </summary>
        void PopulateTimeChecks()
        {
            // Each datum can hold a list of checks. Data without checks are skipped, and an empty
            // or null result leaves the list unchanged.
            IList<GAdvancedRulesDatum> datumCollection = metaTablesService.GetAdvancedRulesByCategory(AdvancedRuleCategory.time.ToString());
            if (datumCollection?.Count > 0)
            {
                List<SubCategoryUI> subCategoryList = new List<SubCategoryUI>();
                foreach (GAdvancedRulesDatum gAdvancedRulesDatum in datumCollection)
                {
                    // defaultBody is passed along with the body key when the text is localised.
                    if (gAdvancedRulesDatum.data.checks?.Count > 0)
                    {
                        foreach (var x in gAdvancedRulesDatum.data.checks)
                        {
                            AdvancedRulePickerUIModel advancedRuleUIModel = new AdvancedRulePickerUIModel()
                            {
                                Id = x.id,
                                Text = String.Empty,
                                AdvancedCategory = AdvancedRuleCategory.time
                            };

                            //check the category
                            FormattedString spanModel;
                            string localizedString = Helper.Helper.GetLocalizedString(x.body, x.defaultBody);
                            if (Helper.Helper.LocalisationKeyExists(x.body))
                            {
                                // As with devices, the chosen entry reuses the item's subtitle so
                                // its filled-in values stay visible. This cast expects a
                                // TimeAdvancedRuleWizardCheckUIModel.
                                if (advancedRuleWizardItemUIModel.AdvancedRuleItem != null && advancedRuleWizardItemUIModel.AdvancedRuleItem.id == x.id)
                                {
                                    spanModel = (advancedRuleWizardItemUIModel as TimeAdvancedRuleWizardCheckUIModel).SubTitle;
                                }
                                else
                                {
                                    // The entry's spans are rebuilt from the localised template.
                                    // The null second argument means no existing values are
                                    // supplied.
                                    spanModel = Helper.Helper.ConvertToSpansModel(localizedString, null, x);
                                }

                                if (spanModel?.Spans.Count > 0)
                                {
                                    foreach (Span span in spanModel.Spans)
                                    {
                                        advancedRuleUIModel.Text += span.Text;
                                    }
                                    // The Tag is the check entry itself, so the "already selected"
                                    // lookup and OnSelectedSubCategoryClicked can read it back as
                                    // the rule item.
                                    subCategoryList.Add(new SubCategoryUI() { Text = advancedRuleUIModel.Text, Tag = x, ArrowVisible = spanModel.Spans.Count > 1, ParamsCollection = spanModel });
                                }

                            }
                        }
                    }
                }

                if (subCategoryList?.Count > 0)
                {
                    SubCategoryCollection = new List<SubCategoryUI>(subCategoryList);
                }

                SubCategoryUI alreadySelected = SubCategoryCollection.Cast<SubCategoryUI>().FirstOrDefault(x => x.Tag != null && x.Tag is GAdvancedRuleItem && (GAdvancedRuleItem)x.Tag == advancedRuleWizardItemUIModel.AdvancedRuleItem);

                if (alreadySelected != null)
                {
                    alreadySelected.SelectedIconVisible = true;
                }
            }
        }

        /// <summary>
        /// Offers the checks of the gateway metadata. The flow matches PopulateTimeChecks, except
        /// the current choice's subtitle is read from a GatewayAdvancedRuleWizardCheckUIModel.
        /// </summary>
        void PopulateGatewayChecks()
        {
            // The "gateway" category holds both checks and actions. This method reads only the
            // checks.
            IList<GAdvancedRulesDatum> datumCollection = metaTablesService.GetAdvancedRulesByCategory(AdvancedRuleCategory.gateway.ToString());
            if (datumCollection?.Count > 0)
            {
                List<SubCategoryUI> subCategoryList = new List<SubCategoryUI>();
                foreach (GAdvancedRulesDatum gAdvancedRulesDatum in datumCollection)
                {
                    if (gAdvancedRulesDatum.data.checks?.Count > 0)
                    {
                        foreach (var x in gAdvancedRulesDatum.data.checks)
                        {
                            AdvancedRulePickerUIModel advancedRuleUIModel = new AdvancedRulePickerUIModel()
                            {
                                Id = x.id,
                                Text = String.Empty,
                                AdvancedCategory = AdvancedRuleCategory.gateway
                            };

                            FormattedString spanModel;
                            string localizedString = Helper.Helper.GetLocalizedString(x.body, x.defaultBody);
                            if (Helper.Helper.LocalisationKeyExists(x.body))
                            {
                                if (advancedRuleWizardItemUIModel.AdvancedRuleItem != null && advancedRuleWizardItemUIModel.AdvancedRuleItem.id == x.id)
                                {
                                    spanModel = (advancedRuleWizardItemUIModel as GatewayAdvancedRuleWizardCheckUIModel).SubTitle;
                                }
                                else
                                {
                                    spanModel = Helper.Helper.ConvertToSpansModel(localizedString, null, x);
                                }

                                if (spanModel?.Spans?.Count > 0)
                                {
                                    foreach (Span span in spanModel.Spans)
                                    {
                                        advancedRuleUIModel.Text += span.Text;
                                    }
                                    subCategoryList.Add(new SubCategoryUI() { Text = advancedRuleUIModel.Text, Tag = x, ArrowVisible = spanModel.Spans.Count > 1, ParamsCollection = spanModel });
                                }
                            }
                        }
                    }
                }
                if (subCategoryList?.Count > 0)
                {
                    SubCategoryCollection = new List<SubCategoryUI>(subCategoryList);
                }

                SubCategoryUI alreadySelected = SubCategoryCollection.Cast<SubCategoryUI>().FirstOrDefault(x => x.Tag != null && x.Tag is GAdvancedRuleItem && (GAdvancedRuleItem)x.Tag == advancedRuleWizardItemUIModel.AdvancedRuleItem);

                if (alreadySelected != null)
                {
                    alreadySelected.SelectedIconVisible = true;
                }
            }
        }

        /// <summary>
        /// Lists virtual device actions. These rows never reuse the item's existing subtitle. Their
        /// text is the whole localised string instead of the joined spans, so the current choice
        /// appears in its template form.
        /// </summary>
        void PopulateDeviceTypeActions()
        {
            IList<GAdvancedRulesDatum> datumCollection = metaTablesService.GetAdvancedRulesByCategory(AdvancedRuleCategory.virtual_device.ToString());
            if (datumCollection?.Count > 0)
            {
                List<SubCategoryUI> subCategoryList = new List<SubCategoryUI>();
                foreach (GAdvancedRulesDatum gAdvancedRulesDatum in datumCollection)
                {
                    if (gAdvancedRulesDatum.data.actions?.Count > 0)
                    {
                        foreach (var x in gAdvancedRulesDatum.data.actions)
                        {
                            // In the scene variant of the wizard this one action is left out of
                            // the list.
                            if (specialCaseForScene && string.Equals(x.id, "snapshot_with_all_cameras"))
                                continue;

                            AdvancedRulePickerUIModel advancedRuleUIModel = new AdvancedRulePickerUIModel()
                            {
                                Id = x.id,
                                Text = String.Empty,
                                AdvancedCategory = AdvancedRuleCategory.virtual_device
                            };

                            string localizedString = Helper.Helper.GetLocalizedString(x.body, x.defaultBody);
                            if (Helper.Helper.LocalisationKeyExists(x.body))
                            {
                                // Spans are still built here, because they decide whether the row
                                // needs value pickers and they become the item's SubTitle once a
                                // row is chosen.
                                FormattedString spanModel = Helper.Helper.ConvertToSpansModel(localizedString, null, x);

                                advancedRuleUIModel.Text = localizedString;
                                subCategoryList.Add(new SubCategoryUI() { Text = advancedRuleUIModel.Text, Tag = x, ArrowVisible = spanModel.Spans.Count > 1, ParamsCollection = spanModel });
                            }
                        }
                    }
                }
                if (subCategoryList?.Count > 0)
                {
                    SubCategoryCollection = new List<SubCategoryUI>(subCategoryList);
                }

                SubCategoryUI alreadySelected = SubCategoryCollection.Cast<SubCategoryUI>().FirstOrDefault(x => x.Tag != null && x.Tag is GAdvancedRuleItem && (GAdvancedRuleItem)x.Tag == advancedRuleWizardItemUIModel.AdvancedRuleItem);

                if (alreadySelected != null)
                {
                    alreadySelected.SelectedIconVisible = true;
                }
            }
        }

        /// <summary>
        /// Offers the actions of the same "gateway" metadata that gateway checks use, reusing the
        /// current choice's subtitle from a GatewayAdvancedRuleWizardActionUIModel.
        /// </summary>
        void PopulateGatewayActions()
        {
            IList<GAdvancedRulesDatum> datumCollection = metaTablesService.GetAdvancedRulesByCategory(AdvancedRuleCategory.gateway.ToString());
            if (datumCollection?.Count > 0)
            {
                List<SubCategoryUI> subCategoryList = new List<SubCategoryUI>();
                foreach (GAdvancedRulesDatum gAdvancedRulesDatum in datumCollection)
                {
                    if (gAdvancedRulesDatum.data.actions?.Count > 0)
                    {
                        foreach (var x in gAdvancedRulesDatum.data.actions)
                        {
                            AdvancedRulePickerUIModel advancedRuleUIModel = new AdvancedRulePickerUIModel()
                            {
                                Id = x.id,
                                Text = String.Empty,
                                AdvancedCategory = AdvancedRuleCategory.gateway
                            };

                            FormattedString spanModel;
                            string localizedString = Helper.Helper.GetLocalizedString(x.body, x.defaultBody);
                            if (Helper.Helper.LocalisationKeyExists(x.body))
                            {
                                if (advancedRuleWizardItemUIModel.AdvancedRuleItem != null && advancedRuleWizardItemUIModel.AdvancedRuleItem.id == x.id)
                                {
                                    spanModel = (advancedRuleWizardItemUIModel as GatewayAdvancedRuleWizardActionUIModel).SubTitle;
                                }
                                else
                                {
                                    spanModel = Helper.Helper.ConvertToSpansModel(localizedString, null, x);
                                }

                                if (spanModel?.Spans?.Count > 0)
                                {
                                    foreach (Span span in spanModel.Spans)
                                    {
                                        advancedRuleUIModel.Text += span.Text;
                                    }
                                    subCategoryList.Add(new SubCategoryUI() { Text = advancedRuleUIModel.Text, Tag = x, ArrowVisible = spanModel.Spans.Count > 1, ParamsCollection = spanModel });
                                }
                            }
                        }
                    }
                }

                if (subCategoryList?.Count > 0)
                {
                    SubCategoryCollection = new List<SubCategoryUI>(subCategoryList);
                }


                SubCategoryUI alreadySelected = SubCategoryCollection.Cast<SubCategoryUI>().FirstOrDefault(x => x.Tag != null && x.Tag is GAdvancedRuleItem && (GAdvancedRuleItem)x.Tag == advancedRuleWizardItemUIModel.AdvancedRuleItem);

                if (alreadySelected != null)
                {
                    alreadySelected.SelectedIconVisible = true;
                }
            }
        }

        /// <summary>
        /// Lists notification actions the same way as virtual device actions, without special
        /// cases. After building the list, it calls ShowPushNotificationDisablePopup.
        /// </summary>
        void PopulateNotificationActions()
        {
            IList<GAdvancedRulesDatum> datumCollection = metaTablesService.GetAdvancedRulesByCategory(AdvancedRuleCategory.notification.ToString());
            if (datumCollection?.Count > 0)
            {
                List<SubCategoryUI> subCategoryList = new List<SubCategoryUI>();
                foreach (GAdvancedRulesDatum gAdvancedRulesDatum in datumCollection)
                {
                    if (gAdvancedRulesDatum.data.actions?.Count > 0)
                    {
                        foreach (var x in gAdvancedRulesDatum.data.actions)
                        {
                            AdvancedRulePickerUIModel advancedRuleUIModel = new AdvancedRulePickerUIModel()
                            {
                                Id = x.id,
                                Text = String.Empty,
                                AdvancedCategory = AdvancedRuleCategory.notification
                            };

                            //check the category
                            string localizedString = Helper.Helper.GetLocalizedString(x.body, x.defaultBody);
                            if (Helper.Helper.LocalisationKeyExists(x.body))
                            {
                                FormattedString spanModel = Helper.Helper.ConvertToSpansModel(localizedString, null, x);

                                advancedRuleUIModel.Text = localizedString;
                                subCategoryList.Add(new SubCategoryUI() { Text = advancedRuleUIModel.Text, Tag = x, ArrowVisible = spanModel.Spans.Count > 1, ParamsCollection = spanModel });
                            }
                        }
                    }
                }

                if (subCategoryList?.Count > 0)
                {
                    SubCategoryCollection = new List<SubCategoryUI>(subCategoryList);
                }

                SubCategoryUI alreadySelected = SubCategoryCollection.Cast<SubCategoryUI>().FirstOrDefault(x => x.Tag != null && x.Tag is GAdvancedRuleItem && (GAdvancedRuleItem)x.Tag == advancedRuleWizardItemUIModel.AdvancedRuleItem);

                if (alreadySelected != null)
                {
                    alreadySelected.SelectedIconVisible = true;
                }

                // Reached only when notification metadata exists, after the list has been built
                // and marked.
                Helper.Helper.ShowPushNotificationDisablePopup(false);
            }
        }

        /// <summary>
        /// Lists scene actions. No localisation key check is made, so every action in the scene
        /// metadata gets a row.
        /// </summary>
        void PopulateSceneActions()
        {
            IList<GAdvancedRulesDatum> datumCollection = metaTablesService.GetAdvancedRulesByCategory(AdvancedRuleCategory.scene.ToString());
            if (datumCollection?.Count > 0)
            {
                List<SubCategoryUI> subCategoryList = new List<SubCategoryUI>();
                foreach (GAdvancedRulesDatum gAdvancedRulesDatum in datumCollection)
                {
                    if (gAdvancedRulesDatum.data.actions?.Count > 0)
                    {
                        foreach (var x in gAdvancedRulesDatum.data.actions)
                        {
                            AdvancedRulePickerUIModel advancedRuleUIModel = new AdvancedRulePickerUIModel()
                            {
                                Id = x.id,
                                Text = String.Empty,
                                AdvancedCategory = AdvancedRuleCategory.scene
                            };


                            // The localised text is fetched twice: once to build the spans and
                            // once for the row text. Both calls use the same key and default.
                            FormattedString formattedString = Helper.Helper.ConvertToSpansModel(Helper.Helper.GetLocalizedString(x.body, x.defaultBody), null, x);

                            advancedRuleUIModel.Text = Helper.Helper.GetLocalizedString(x.body, x.defaultBody);
                            subCategoryList.Add(new SubCategoryUI() { Text = advancedRuleUIModel.Text, Tag = x, ArrowVisible = formattedString.Spans.Count > 1, ParamsCollection = formattedString });
                        }
                    }
                }

                if (subCategoryList?.Count > 0)
                {
                    SubCategoryCollection = new List<SubCategoryUI>(subCategoryList);
                }

                SubCategoryUI alreadySelected = SubCategoryCollection.Cast<SubCategoryUI>().FirstOrDefault(x => x.Tag != null && x.Tag is GAdvancedRuleItem && (GAdvancedRuleItem)x.Tag == advancedRuleWizardItemUIModel.AdvancedRuleItem);

                if (alreadySelected != null)
                {
                    alreadySelected.SelectedIconVisible = true;
                }
            }
        }

        /// <summary>
        /// Returns the device checks that apply to the selected device endpoint, in two passes.
        /// First, metadata groups are kept when the endpoint has the group's cluster in the listed
        /// capability direction, or when the group has no cluster and the root entry is valid. Then
        /// each check in a kept group goes through its include and exclude filter. With no device,
        /// the result is an empty list. When the device service has no stored record, a fixed rule
        /// based on dalrofenId is used instead.
        /// </summary>
        List<GAdvancedRuleItem> GetAdvancedRuleChecksForDeviceFacts(List<GAdvancedRulesDatum> advancedRuleDevice, DevicesWithMulEp devicesWithMulEp)
        {
            List<GAdvancedRuleItem> advancedRuleItemsList = new List<GAdvancedRuleItem>();
            List<GAdvancedRulesDatum> incapOutCapDatumList = new List<GAdvancedRulesDatum>();

            // A null device gives an empty list, so SetUI still shows a title but no rows.
            if (devicesWithMulEp != null)
            {
                // The stored record supplies the endpoint capabilities, dalrofenId, device_type
                // and attributes that the filters compare against.
                var extractDalrofenData = deviceService.GetDevice(devicesWithMulEp.deviceId);

                //get advanced datum for device (filter device root or multiendpoint)
                if (extractDalrofenData != null)
                {
                    foreach (var datum in advancedRuleDevice)
                    {
                        // A group with caps null or "incaps" is tested against the endpoint's
                        // incaps. Any other caps value, not only "outcaps", is tested against its
                        // outcaps.
                        if (datum.id.caps == null || string.Equals(datum.id.caps, "incaps"))
                        {
                            if (!string.IsNullOrEmpty(datum.id.clusterId))
                            {
                                // TryGetIncap is asked for the group's cluster on the endpoint of
                                // DeviceSelected. Any non-empty result keeps the group, while a
                                // null result counts as not found.
                                if (Helper.Helper.TryGetIncap(extractDalrofenData, extractDalrofenData.id, DeviceSelected.endpoint, datum.id.clusterId)?.Count > 0)
                                {
                                    incapOutCapDatumList.Add(datum);
                                }
                            }
                            else
                            {
                                //if root device is valid it should be root advanced rule
                                if (devicesWithMulEp.IsRootEntryValid)
                                {
                                    // A group with no cluster id is kept only when the device's
                                    // root entry is valid, so root-level checks are not offered
                                    // for endpoints without a valid root.
                                    incapOutCapDatumList.Add(datum);
                                }
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(datum.id.clusterId))
                            {
                                if (Helper.Helper.TryGetOutcap(extractDalrofenData, extractDalrofenData.id, this.DeviceSelected.endpoint, datum.id.clusterId)?.Count > 0)
                                {
                                    incapOutCapDatumList.Add(datum);
                                }
                            }
                            else
                            {
                                //if root device is valid it should be root advanced rule
                                if (devicesWithMulEp.IsRootEntryValid)
                                {
                                    incapOutCapDatumList.Add(datum);
                                }
                            }
                        }
                    }
                    // Only checks inside the kept groups go on to the filters below.
                    if (incapOutCapDatumList.Count > 0)
                    {
                        foreach (GAdvancedRulesDatum gAdvancedRulesDatum in incapOutCapDatumList)
                        {
                            if (gAdvancedRulesDatum.data.checks?.Count > 0)
                            {
                                foreach (var x in gAdvancedRulesDatum.data.checks)
                                {
                                    //intialize filter
                                    bool includeFilter = true;
                                    // No filter means the check is included. An include section
                                    // turns this default to false, and the check then needs at
                                    // least one include rule to match. Example: include lists only
                                    // deviceType values and the device's type is not among them,
                                    // so the check is dropped.
                                    bool excludeFilter = false;

                                    if (x.filter != null)
                                    {
                                        if (x.filter.include != null)
                                        {
                                            // Include rules are tried in order (dalrofenId,
                                            // device_type, cluster, attribute) and later ones run
                                            // only while nothing has matched yet.
                                            includeFilter = false;
                                            //check if "dalrofen" exists in include
                                            if (x.filter.include.dalrofenId?.Count > 0 && x.filter.include.dalrofenId.Contains(extractDalrofenData.dalrofenId))
                                            {
                                                includeFilter = true;
                                            }
                                            //check if "device_type" exists in include
                                            if (!includeFilter)
                                            {
                                                if (x.filter.include.deviceType?.Count > 0 && x.filter.include.deviceType.Contains(extractDalrofenData.device_type))
                                                {
                                                    includeFilter = true;
                                                }
                                            }

                                            //check if "incaps" exists in include
                                            if (!includeFilter)
                                            {
                                                if (x.filter.include.cluster?.Count > 0)
                                                {
                                                    foreach (JObject cluster in x.filter.include.cluster)
                                                    {
                                                        // Cluster rules are compared against the incaps of
                                                        // the endpoint whose number equals the selected
                                                        // device's endpoint.
                                                        var incaps = extractDalrofenData.endpoints.FirstOrDefault(e => e.endpoint == devicesWithMulEp.endpoint).incaps;
                                                        foreach (var cap in incaps)
                                                        {
                                                            // A capability matches a cluster rule when every
                                                            // property name in the rule exists on it and the
                                                            // string values agree. A null value on either side
                                                            // is not compared, so it does not cause a mismatch.
                                                            // Example: rule {a:"1", b:"2"} against capability
                                                            // {a:"1", b:"3"} fails on b, while capability
                                                            // {a:"1", b:"2", c:"9"} matches, since extra keys
                                                            // are ignored.
                                                            bool foundAll = true;
                                                            foreach (JProperty property in cluster.Properties())
                                                            {
                                                                if (cap.ContainsKey(property.Name))
                                                                {
                                                                    if (property.Value != null && cap[property.Name] != null
                                                                        && !string.Equals(cap[property.Name].ToString(), property.Value.ToString()))
                                                                    {
                                                                        foundAll = false;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    foundAll = false;
                                                                }
                                                            }

                                                            // One matching capability is enough, so the search
                                                            // over this rule's capabilities stops here.
                                                            if (foundAll)
                                                            {
                                                                includeFilter = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            //check if "attribute" exists in include
                                            if (!includeFilter)
                                            {
                                                // Attribute rules work differently from cluster
                                                // rules: any single property whose value equals the
                                                // device attribute of the same name includes the
                                                // check, and the other properties are not needed.
                                                if (x.filter.include.attribute?.Count > 0)
                                                {
                                                    foreach (JObject filterAttribute in x.filter.include.attribute)
                                                    {
                                                        if (extractDalrofenData.attributes?.Count > 0)
                                                        {
                                                            foreach (JProperty property in filterAttribute.Properties())
                                                            {
                                                                if (extractDalrofenData.attributes.ContainsKey(property.Name))
                                                                {
                                                                    if (property.Value != null && extractDalrofenData.attributes[property.Name] != null
                                                                        && string.Equals(extractDalrofenData.attributes[property.Name]?.ToString(), property.Value.ToString()))
                                                                    {
                                                                        includeFilter = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Exclude rules follow the same order and matching as
                                        // include rules, and are evaluated even when include has
                                        // already failed. A single match in any of them removes
                                        // the check.
                                        if (x.filter.exclude != null)
                                        {
                                            //check if "dalrofen" exists in exclude
                                            if (x.filter.exclude.dalrofenId?.Count > 0 && x.filter.exclude.dalrofenId.Contains(extractDalrofenData.dalrofenId))
                                            {
                                                excludeFilter = true;
                                            }
                                            //check if "device_type" exists in exclude
                                            if (!excludeFilter)
                                            {
                                                if (x.filter.exclude.deviceType?.Count > 0 && x.filter.exclude.deviceType.Contains(extractDalrofenData.device_type))
                                                {
                                                    excludeFilter = true;
                                                }
                                            }

                                            //check if "incaps" exists in exclude
                                            if (!excludeFilter)
                                            {
                                                if (x.filter.exclude.cluster?.Count > 0)
                                                {
                                                    foreach (JObject cluster in x.filter.exclude.cluster)
                                                    {
                                                        var endpoint = extractDalrofenData.endpoints.FirstOrDefault(e => e.endpoint == devicesWithMulEp.endpoint);
                                                        // Exclude cluster rules can point at either side:
                                                        // clusterCaps null or "incaps" uses the endpoint's
                                                        // incaps, "outcaps" uses its outcaps, and any other
                                                        // value tests nothing.
                                                        if (x.filter.exclude.clusterCaps == null || string.Equals(x.filter.exclude.clusterCaps, "incaps"))
                                                        {
                                                            foreach (var incap in endpoint.incaps)
                                                            {
                                                                bool foundAll = true;
                                                                foreach (JProperty property in cluster.Properties())
                                                                {
                                                                    if (incap.ContainsKey(property.Name))
                                                                    {
                                                                        if (property.Value != null && incap[property.Name] != null
                                                                            && !string.Equals(incap[property.Name].ToString(), property.Value.ToString()))
                                                                        {
                                                                            foundAll = false;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        foundAll = false;
                                                                    }
                                                                }

                                                                if (foundAll)
                                                                {
                                                                    excludeFilter = true;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        else if (string.Equals(x.filter.exclude.clusterCaps, "outcaps"))
                                                        {
                                                            // Same all-properties match as for incaps, applied
                                                            // to the outgoing capabilities.
                                                            foreach (var outcap in endpoint.outcaps)
                                                            {
                                                                bool foundAll = true;
                                                                foreach (JProperty property in cluster.Properties())
                                                                {
                                                                    if (outcap.ContainsKey(property.Name))
                                                                    {
                                                                        if (property.Value != null && outcap[property.Name] != null
                                                                            && !string.Equals(outcap[property.Name].ToString(), property.Value.ToString()))
                                                                        {
                                                                            foundAll = false;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        foundAll = false;
                                                                    }
                                                                }

                                                                if (foundAll)
                                                                {
                                                                    excludeFilter = true;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            //check if "attribute" exists in exclude
                                            if (!excludeFilter)
                                            {
                                                // As with include, one equal attribute property is
                                                // enough to exclude the check.
                                                if (x.filter.exclude.attribute?.Count > 0)
                                                {
                                                    foreach (JObject excludeAttribute in x.filter.exclude.attribute)
                                                    {
                                                        if (extractDalrofenData.attributes?.Count > 0)
                                                        {
                                                            foreach (JProperty property in excludeAttribute.Properties())
                                                            {
                                                                if (extractDalrofenData.attributes.ContainsKey(property.Name))
                                                                {
                                                                    if (property.Value != null && extractDalrofenData.attributes[property.Name] != null
                                                                        && string.Equals(extractDalrofenData.attributes[property.Name].ToString(), property.Value.ToString()))
                                                                    {
                                                                        excludeFilter = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Final decision: the check must pass include and must not be
                                    // hit by exclude.
                                    if (includeFilter && !excludeFilter)
                                    {
                                        advancedRuleItemsList.Add(x);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (string.Equals(devicesWithMulEp.dalrofenId, "DALROFEN0005"))
                {
                    // Reached when the device service has no stored record for a device with this
                    // dalrofenId. The capability filters cannot run without a record, so only
                    // checks whose first parameter's ruleJson has attributeId "0100" are offered,
                    // and checks without parameters are skipped.
                    foreach (var gAdvancedRulesDatum in advancedRuleDevice)
                    {
                        if (gAdvancedRulesDatum.data.checks == null)
                            continue;
                        foreach (var advRule in gAdvancedRulesDatum.data.checks)
                        {
                            // Only the first parameter of each check is examined. If params is
                            // null or empty, the comparison is against null and the check is not
                            // added.
                            if (string.Equals(advRule.@params?.FirstOrDefault()?.ruleJson.attributeId, "0100"))
                            {
                                advancedRuleItemsList.Add(advRule);
                            }
                        }
                    }
                }
            }
            // Empty when the device is null, when the record is missing and the fallback does not
            // apply, or when nothing passes the filters.
            return advancedRuleItemsList;

        }

        /// <summary>
        /// Action counterpart of GetAdvancedRuleChecksForDeviceFacts, reading data.actions instead
        /// of data.checks, with the same group selection and include/exclude filtering. It has no
        /// null check on the device and no fallback for a missing record, so without a stored
        /// device it returns an empty list.
        /// </summary>
        List<GAdvancedRuleItem> GetAdvancedRuleActionsForDeviceCommand(List<GAdvancedRulesDatum> advancedRuleDevice, DevicesWithMulEp devicesWithMulEp)
        {
            List<GAdvancedRuleItem> advancedRuleItemsList = new List<GAdvancedRuleItem>();
            List<GAdvancedRulesDatum> incapOutCapDatumList = new List<GAdvancedRulesDatum>();

            // The device's endpoint capabilities and attributes come from this record. Without it,
            // no action is offered.
            var extractDalrofenData = deviceService.GetDevice(devicesWithMulEp.deviceId);

            if (extractDalrofenData != null)
            {
                //get advanced datum for device
                foreach (var datum in advancedRuleDevice)
                {
                    // Groups with caps null or "incaps" follow the same rules as for checks,
                    // including the root entry fallback when the group has no cluster id.
                    if (datum.id.caps == null || string.Equals(datum.id.caps, "incaps"))
                    {
                        if (!string.IsNullOrEmpty(datum.id.clusterId))
                        {
                            if (Helper.Helper.TryGetIncap(extractDalrofenData, extractDalrofenData.id, DeviceSelected.endpoint, datum.id.clusterId)?.Count > 0)
                            {
                                incapOutCapDatumList.Add(datum);
                            }
                        }
                        else
                        {
                            //if root device is valid it should be root advanced rule
                            if (devicesWithMulEp.IsRootEntryValid)
                            {
                                incapOutCapDatumList.Add(datum);
                            }
                        }
                    }
                    else
                    {
                        // For any other caps value, the group's cluster id is passed to
                        // TryGetOutcap even when it is empty. Such groups have no root entry
                        // fallback here.
                        if (Helper.Helper.TryGetOutcap(extractDalrofenData, extractDalrofenData.id, this.DeviceSelected.endpoint, datum.id.clusterId)?.Count > 0)
                        {
                            incapOutCapDatumList.Add(datum);
                        }
                    }
                }
                // Only actions in groups kept above are filtered. The filter logic below mirrors
                // the check version.
                if (incapOutCapDatumList.Count > 0)
                {
                    foreach (GAdvancedRulesDatum gAdvancedRulesDatum in incapOutCapDatumList)
                    {
                        if (gAdvancedRulesDatum.data.actions?.Count > 0)
                        {
                            foreach (var x in gAdvancedRulesDatum.data.actions)
                            {
                                //intialize filter
                                bool includeFilter = true;
                                bool excludeFilter = false;

                                // Same defaults as for checks: no filter includes the action, and
                                // an include section makes inclusion depend on one of its rules
                                // matching.
                                if (x.filter != null)
                                {
                                    if (x.filter.include != null)
                                    {
                                        includeFilter = false;
                                        //check if "dalrofen" exists in include
                                        if (x.filter.include.dalrofenId?.Count > 0 && x.filter.include.dalrofenId.Contains(extractDalrofenData.dalrofenId))
                                        {
                                            includeFilter = true;
                                        }
                                        //check if "device_type" exists in include
                                        if (!includeFilter)
                                        {
                                            if (x.filter.include.deviceType?.Count > 0 && x.filter.include.deviceType.Contains(extractDalrofenData.device_type))
                                            {
                                                includeFilter = true;
                                            }
                                        }

                                        //check if "incaps" exists in include
                                        if (!includeFilter)
                                        {
                                            if (x.filter.include.cluster?.Count > 0)
                                            {
                                                foreach (JObject cluster in x.filter.include.cluster)
                                                {
                                                    // Include cluster rules test only the incaps of the
                                                    // endpoint matching the selected device's endpoint
                                                    // number.
                                                    var incaps = extractDalrofenData.endpoints.FirstOrDefault(e => e.endpoint == devicesWithMulEp.endpoint).incaps;
                                                    foreach (var cap in incaps)
                                                    {
                                                        bool foundAll = true;
                                                        foreach (JProperty property in cluster.Properties())
                                                        {
                                                            if (cap.ContainsKey(property.Name))
                                                            {
                                                                if (property.Value != null && cap[property.Name] != null
                                                                    && !string.Equals(cap[property.Name].ToString(), property.Value.ToString()))
                                                                {
                                                                    foundAll = false;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                foundAll = false;
                                                            }
                                                        }

                                                        if (foundAll)
                                                        {
                                                            includeFilter = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        //check if "attribute" exists in include
                                        if (!includeFilter)
                                        {
                                            if (x.filter.include.attribute?.Count > 0)
                                            {
                                                foreach (JObject filterAttribute in x.filter.include.attribute)
                                                {
                                                    if (extractDalrofenData.attributes?.Count > 0)
                                                    {
                                                        foreach (JProperty property in filterAttribute.Properties())
                                                        {
                                                            if (extractDalrofenData.attributes.ContainsKey(property.Name))
                                                            {
                                                                if (property.Value != null && extractDalrofenData.attributes[property.Name] != null
                                                                    && string.Equals(extractDalrofenData.attributes[property.Name].ToString(), property.Value.ToString()))
                                                                {
                                                                    includeFilter = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (x.filter.exclude != null)
                                    {
                                        //check if "dalrofen" exists in exclude
                                        if (x.filter.exclude.dalrofenId?.Count > 0 && x.filter.exclude.dalrofenId.Contains(extractDalrofenData.dalrofenId))
                                        {
                                            excludeFilter = true;
                                        }
                                        //check if "device_type" exists in exclude
                                        if (!excludeFilter)
                                        {
                                            if (x.filter.exclude.deviceType?.Count > 0 && x.filter.exclude.deviceType.Contains(extractDalrofenData.device_type))
                                            {
                                                excludeFilter = true;
                                            }
                                        }

                                        //check if "incaps" exists in exclude
                                        if (!excludeFilter)
                                        {
                                            if (x.filter.exclude.cluster?.Count > 0)
                                            {
                                                foreach (JObject cluster in x.filter.exclude.cluster)
                                                {
                                                    var endpoint = extractDalrofenData.endpoints.FirstOrDefault(e => e.endpoint == devicesWithMulEp.endpoint);
                                                    // Exclude cluster rules choose incaps or outcaps by
                                                    // clusterCaps, as for checks.
                                                    if (x.filter.exclude.clusterCaps == null || string.Equals(x.filter.exclude.clusterCaps, "incaps"))
                                                    {
                                                        foreach (var incap in endpoint.incaps)
                                                        {
                                                            bool foundAll = true;
                                                            foreach (JProperty property in cluster.Properties())
                                                            {
                                                                if (incap.ContainsKey(property.Name))
                                                                {
                                                                    if (property.Value != null && incap[property.Name] != null
                                                                        && !string.Equals(incap[property.Name].ToString(), property.Value.ToString()))
                                                                    {
                                                                        foundAll = false;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    foundAll = false;
                                                                }
                                                            }

                                                            if (foundAll)
                                                            {
                                                                excludeFilter = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    else if (string.Equals(x.filter.exclude.clusterCaps, "outcaps"))
                                                    {
                                                        foreach (var outcap in endpoint.outcaps)
                                                        {
                                                            bool foundAll = true;
                                                            foreach (JProperty property in cluster.Properties())
                                                            {
                                                                if (outcap.ContainsKey(property.Name))
                                                                {
                                                                    if (property.Value != null && outcap[property.Name] != null
                                                                        && !string.Equals(outcap[property.Name].ToString(), property.Value.ToString()))
                                                                    {
                                                                        foundAll = false;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    foundAll = false;
                                                                }
                                                            }

                                                            if (foundAll)
                                                            {
                                                                excludeFilter = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        //check if "attribute" exists in exclude
                                        if (!excludeFilter)
                                        {
                                            if (x.filter.exclude.attribute?.Count > 0)
                                            {
                                                foreach (JObject excludeAttribute in x.filter.exclude.attribute)
                                                {
                                                    if (extractDalrofenData.attributes?.Count > 0)
                                                    {
                                                        foreach (JProperty property in excludeAttribute.Properties())
                                                        {
                                                            if (extractDalrofenData.attributes.ContainsKey(property.Name))
                                                            {
                                                                if (property.Value != null && extractDalrofenData.attributes[property.Name] != null
                                                                    && string.Equals(extractDalrofenData.attributes[property.Name].ToString(), property.Value.ToString()))
                                                                {
                                                                    excludeFilter = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // An action is offered only if it passes include and nothing in
                                // exclude matched.
                                if (includeFilter && !excludeFilter)
                                {
                                    advancedRuleItemsList.Add(x);
                                }
                            }
                        }
                    }
                }
            }
            return advancedRuleItemsList;
        }

        /// <summary>
        /// Reports whether adding the tapped entry would go over its allowed count. It reads
        /// maxOccurrences from the item's AdvancedRuleItem, which the caller has just set to the
        /// tapped entry. Entries without a configuration have no limit.
        /// </summary>
        bool ShowMaxOccuranceError(SubCategoryUI subCategoryUI)
        {
            bool isMaxOccuranceReached = false;
            // No rule item or no configuration means no limit, so the result stays false.
            if (advancedRuleWizardItemUIModel.AdvancedRuleItem != null && advancedRuleWizardItemUIModel.AdvancedRuleItem.configuration != null)
            {
                if (advancedRuleWizardItemUIModel is AdvancedRuleWizardCheckUIModel)
                {
                    // Counts the rule's other checks, excluding this item itself, whose rule item
                    // id equals the tapped entry's id. The item being edited is left out, so
                    // re-choosing its own entry is not counted against it.
                    var sameCheck = advancedRuleWizardUIModel.ChecksCollection.Where(x => x != advancedRuleWizardItemUIModel
                                               && x is AdvancedRuleWizardItemUIModel
                                               && (AdvancedRuleWizardItemUIModel)x != null
                                               && subCategoryUI.Tag is GAdvancedRuleItem tagItem
                                               && ((AdvancedRuleWizardItemUIModel)x).AdvancedRuleItem.id == tagItem.id);
                    // The limit applies only when at least one other entry exists. Example:
                    // maxOccurrences 2 with two other checks using the same id gives 2 >= 2, so
                    // the choice is refused. With one other it is allowed, and with none it is
                    // always allowed, even if maxOccurrences is 0.
                    if (sameCheck != null && sameCheck.Count() > 0 && sameCheck.Count() >= advancedRuleWizardItemUIModel.AdvancedRuleItem.configuration.maxOccurrences)
                    {
                        isMaxOccuranceReached = true;
                    }
                }
                else if (advancedRuleWizardItemUIModel is AdvancedRuleWizardActionUIModel)
                {
                    // Same count for actions, taken over ActionsCollection instead of
                    // ChecksCollection.
                    var sameAction = advancedRuleWizardUIModel.ActionsCollection.Where(x => x != advancedRuleWizardItemUIModel
                                                    && x is AdvancedRuleWizardItemUIModel
                                                    && (AdvancedRuleWizardItemUIModel)x != null
                                                    && subCategoryUI.Tag is GAdvancedRuleItem tagItem
                                                    && ((AdvancedRuleWizardItemUIModel)x).AdvancedRuleItem.id == tagItem.id);
                    if (sameAction != null && sameAction.Count() > 0 && sameAction.Count() >= advancedRuleWizardItemUIModel.AdvancedRuleItem.configuration.maxOccurrences)
                    {
                        isMaxOccuranceReached = true;
                    }
                }
            }

            return isMaxOccuranceReached;
        }

        /// <summary>
        /// Asks the item model whether an entry already in the rule blocks it, and shows an alert
        /// naming that entry. It returns true when a blocking entry was found.
        /// </summary>
        bool CheckIfBlockedByCheckOrAction(SubCategoryUI subCategoryUI)
        {
            GAdvancedRuleItem blockedBy = null;
            // Check items ask IsBlockedByCheck with both collections of the rule, and the result
            // is the blocking rule item or null.
            if (advancedRuleWizardItemUIModel is AdvancedRuleWizardCheckUIModel checkModel)
            {
                blockedBy = checkModel.IsBlockedByCheck(advancedRuleWizardUIModel.ChecksCollection, advancedRuleWizardUIModel.ActionsCollection);
                if (blockedBy != null)
                {
                    ShowBlockedMessage(blockedBy);
                }
            }
            // This is tested separately from the check branch, not with else. If an item were both
            // kind of model, both alerts could show and the action result would decide the return
            // value.
            if (advancedRuleWizardItemUIModel is AdvancedRuleWizardActionUIModel actionModel)
            {
                blockedBy = actionModel.IsBlockedByAction(advancedRuleWizardUIModel.ChecksCollection, advancedRuleWizardUIModel.ActionsCollection);
                if (blockedBy != null)
                {
                    ShowBlockedMessage(blockedBy);
                }
            }

            // The caller restores the item's previous choice when this is true.
            return blockedBy != null;
        }

        /// <summary>
        /// Shows an alert naming the blocking entry by its localised text.
        /// </summary>
        void ShowBlockedMessage(GAdvancedRuleItem gAdvancedRuleItem)
        {
            string localizedSubTitle = string.Empty;
            // The blocking entry's template is turned into spans and their texts are joined,
            // giving a readable name for the entry.
            FormattedString formattedString = Helper.Helper.ConvertToSpansModel(Helper.Helper.GetLocalizedString(gAdvancedRuleItem.body, gAdvancedRuleItem.defaultBody), null, gAdvancedRuleItem);
            foreach (Span span in formattedString.Spans)
            {
                localizedSubTitle += span.Text;
            }
            // The joined text is passed once more through GetLocalizedString, as a key, before
            // being quoted after the localised blocked message.
            Helper.Helper.showAlert(Helper.Helper.GetLocalizedString("advanced_rule_smart_mode_blocked_title"),
                                   $"{Helper.Helper.GetLocalizedString("advanced_rule_check_action_blocked_by_rule_message")} '{Helper.Helper.GetLocalizedString(localizedSubTitle)}'",
                                   Helper.Helper.GetLocalizedString("ok"));
        }

        #endregion
    }
}
