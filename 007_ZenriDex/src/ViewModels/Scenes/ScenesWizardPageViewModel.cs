/*
 * View model for the scene create and edit wizard. It holds one AdvancedRuleWizardUIModel whose
 * ActionsCollection lists the scene's actions, and exposes commands that add, edit, remove and
 * duplicate actions, save, run or delete the scene, pick its icon and toggle it as a favourite.
 * The scene is chosen at construction through SetEditRuleUi, either by a scene id or from a ready
 * model such as a duplicate. Each time the page becomes active, SetAdvancedRuleUi derives the
 * button states and the favourite flag from that model. Saving chooses create or update by whether
 * the rule service knows sceneId, and a successful create stores the returned id in sceneId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Analytics;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Data.Configuration;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.MetaTables;
using ZenriDex.Data.Rules;
using ZenriDex.Helper;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using ZenriDex.Models.Scenes;
using ZenriDex.PlatformInterfaces;
using ZenriDex.ViewModels.Rule.Models;
using ZenriDex.Views.Rule;
using ZenriDex.Views.Scenes;
using Xamarin.Forms;
using Action = System.Action;

namespace ZenriDex.ViewModels.Scenes
{
    public class ScenesWizardPageViewModel : ViewModelBaseFody
    {
        private bool isChangeTimeZoneEnabled = true;

        /// <summary>
        /// Default run button icon; OnSceneRun swaps it for a success or warning icon, and its
        /// finally block always restores this same image.
        /// </summary>
        private ImageSource _sceneRunIcon = Helper.Helper.GetSvgImageSource("rule_run.svg");
        
        /// <summary>
        /// Null or empty for a scene not yet saved; OnSaveScenesCommand fills it after a successful
        /// create, after which the run button runs the scene by id instead of testing the unsaved
        /// model.
        /// </summary>
        private string sceneId;
        private IDeviceService deviceService;
        private IRuleService ruleService;
        private IMetaTablesService metaTablesService;
        private IGatewayService gatewayService;
        private ILogger logger;
        private GatewayModel selectedGateway;
        private bool isGatewayLocationSet;
        /// <summary>
        /// Set when the page goes inactive and never reset in this class; SetAdvancedRuleUi passes
        /// it to ShowPushNotificationDisablePopup on every later activation.
        /// </summary>
        private bool fromBackground;

        private IConfigurationService configurationService;

        public ScenesWizardPageViewModel(string sceneId)
        {
            this.sceneId = sceneId;
            SaveScenesCommand = new Command(OnSaveScenesCommand);
            RemoveSceneCommand = new Command(OnSceneRemoved);
            RunSceneCommand = new Command(OnSceneRun);
            RemoveFromFavouriteCommand = new Command(OnRemoveFromFavourite);
            AddToFavouriteCommand = new Command(OnAddToFavourite);
            SelectIconCommand = new Command(SelectIcon);
            // Services are fetched before SetEditRuleUi below, which needs ruleService to look up
            // the scene by id.
            gatewayService = DependencyService.Get<IGatewayService>();
            selectedGateway = gatewayService.GetSelectedGateway();
            ruleService = DependencyService.Get<IRuleService>();
            deviceService = DependencyService.Get<IDeviceService>();
            metaTablesService = DependencyService.Get<IMetaTablesService>();
            logger = DependencyService.Get<ILogManager>().GetLog();
            configurationService = DependencyService.Get<IConfigurationService>();
            RemoveCheckOrActionCommand = new Command<object>(OnRemoveActionClicked);
            DuplicateCommand = new Command(OnDuplicateRuleClicked);
            AddActionItemCommand = new Command<object>(OnAddActionItemClicked);
            SelectedActionItemCommand = new Command<object>(OnSelectedActionItemClicked);
            SetEditRuleUi();
            // Only a scene with an id gets the favourite button, since favourites are stored and
            // matched by that id.
            IsFavoriteButtonVisible = !string.IsNullOrEmpty(sceneId);
        }

        /// <summary>
        /// Chaining with a null id makes the string constructor build an empty model first; this
        /// body then swaps in the given model and calls SetEditRuleUi again, which keeps it because
        /// sceneId is null. sceneId stays null even when the given model carries an Id, so the
        /// remove button stays hidden on this page.
        /// </summary>
        public ScenesWizardPageViewModel(AdvancedRuleWizardUIModel advancedRuleWizardUIModel) : this((string)null)
        {
            IsFavoriteButtonVisible = !string.IsNullOrEmpty(advancedRuleWizardUIModel.Id);
            AdvancedRuleUIModel = advancedRuleWizardUIModel;
            SetEditRuleUi();
        }

        /// <summary>
        /// Runs on every activation, so button states, the notification popup check and the
        /// favourite flag are recomputed against the current model each time.
        /// </summary>
        public override void OnViewModelActive(Page sender, System.EventArgs eventArgs)
        {
            base.OnViewModelActive(sender, eventArgs);
            SetAdvancedRuleUi();
        }

        /// <summary>
        /// Records that the page has left the foreground at least once; see fromBackground.
        /// </summary>
        public override void OnViewModelInactive(Page sender, System.EventArgs eventArgs)
        {
            base.OnViewModelInactive(sender, eventArgs);
            fromBackground = true;
        }

        public ICommand DuplicateCommand { get; }

        public ICommand AddCheckItemCommand { get; }

        public ICommand AddActionItemCommand { get; }

        public ICommand SelectedCheckItemCommand { get; }

        public ICommand SelectedActionItemCommand { get; }

        public ICommand SaveScenesCommand { get; }

        public ICommand EditCommandClicked { get; }
        
        public ICommand EditHubLocationCommand { get; }

        public ICommand RemoveSceneCommand { get; }

        public ICommand SelectIconCommand { get; }

        public Command RunSceneCommand { get; }

        public Command RemoveFromFavouriteCommand { get; }

        public Command AddToFavouriteCommand { get; }

        public ICommand ChangeTimeZoneCommand { get; }

        public ICommand RemoveCheckOrActionCommand { get; }

        public bool IsRemoveButtonVisible
        {
            get { return isRemoveButtonVisible; }
            set { SetProperty(ref isRemoveButtonVisible, value); }
        }

        public bool IsRunButtonVisible
        {
            get { return isRunButtonVisible; }
            set { SetProperty(ref isRunButtonVisible, value); }
        }

        /// <summary>
        /// Set from stored favourites on activation and by the add and remove favourite commands.
        /// </summary>
        public bool IsFavorite
        {
            get { return isFavorite; }
            set { SetProperty(ref isFavorite, value); }
        }

        /// <summary>
        /// Recomputed by SetAdvancedRuleUi, AddAdvancedRuleWizardItemUIModel and
        /// OnRemoveActionClicked from the action count and action validity.
        /// </summary>
        public bool IsSaveEnabled
        {
            get => _isSaveEnabled;
            set => SetProperty(ref _isSaveEnabled, value);
        }

        /// <summary>
        /// The scene being edited; every command here reads or changes this one instance, and the
        /// modal pages opened for actions receive the same instance.
        /// </summary>
        public AdvancedRuleWizardUIModel AdvancedRuleUIModel
        {
            get => _advancedRuleUIModel;
            set => SetProperty(ref _advancedRuleUIModel, value);
        }

        public bool IsHintVisible
        {
            get => isHintVisible;
            set => SetProperty(ref isHintVisible, value);
        }

        public string HintText
        {
            get => hintText;
            set => SetProperty(ref hintText, value);
        }

        public bool IsChangeTimeZoneEnabled
        {
            get => isChangeTimeZoneEnabled;
            set => SetProperty(ref isChangeTimeZoneEnabled, value);
        }

        public bool IsFavoriteButtonVisible
        {
            get => isFavoriteButtonVisible;
            set => SetProperty(ref isFavoriteButtonVisible, value);
        }

        public GatewayModel SelectedGateway { get; set; }

        /// <summary>
        /// With an id, loads the scene from ruleService; if the service has no such scene nothing
        /// is assigned, so on first construction the model stays null and SetAdvancedRuleUi later
        /// pops the page. Without an id it keeps an existing model or starts an empty one. An
        /// empty-string id counts as an id here, unlike the string.IsNullOrEmpty checks elsewhere.
        /// </summary>
        protected void SetEditRuleUi()
        {
            AdvancedRuleWizardUIModel advancedRuleWizardUIModel = null;

            if (sceneId != null)
            {
                var ruleDatum = ruleService.GetScene(sceneId);

                if (ruleDatum != null)
                {
                    // The model is built from the stored scene and is given a reference back to
                    // this view model.
                    advancedRuleWizardUIModel = new AdvancedRuleWizardUIModel(ruleDatum, this);
                }
            }
            else
            {
                if (AdvancedRuleUIModel==null)
                {
                    advancedRuleWizardUIModel = new AdvancedRuleWizardUIModel();
                }
                else
                {
                    advancedRuleWizardUIModel = AdvancedRuleUIModel;
                }
                
            }

            if (advancedRuleWizardUIModel != null)
            {
                AdvancedRuleUIModel = advancedRuleWizardUIModel;
            }
        }

        /// <summary>
        /// Set UI scene editting
        /// </summary>
        private void SetAdvancedRuleUi()
        {
            // Without a model, for example an id that matched no scene, the page closes instead of
            // showing an empty editor.
            if(AdvancedRuleUIModel == null)
            {
                Helper.Helper.PopCurrentPage();
                return;
            }

            // Delete applies only to a saved scene, which has an id.
            if (string.IsNullOrEmpty(sceneId))
            {
                IsRemoveButtonVisible = false;
            }
            else
            {
                IsRemoveButtonVisible = true;
            }

            // Additions are inserted before the trailing entry of ActionsCollection, so more than
            // one entry means at least one action besides it. Example: [lamp action, trailing
            // entry] has Count 2 and enables run and save; the trailing entry alone has Count 1
            // and disables both.
            if (AdvancedRuleUIModel?.ActionsCollection?.Count > 1)
            {
                IsRunButtonVisible = true;
                IsSaveEnabled = true;
            }
            else
            {
                IsRunButtonVisible = false;
                IsSaveEnabled = false;
            }
            // Only owner-level gateways fetch the location. The task is not awaited: the
            // continuation sets isGatewayLocationSet later, on whatever thread runs it, and a
            // faulted or cancelled fetch leaves the flag as it was.
            if((Application.Current as App).State.SelectedGateway?.level == "owner")
             {
                gatewayService.GetGatewayLocationAsync().ContinueWith((x) =>
                {
                    if (x.Status == TaskStatus.RanToCompletion)
                    {
                        this.isGatewayLocationSet = x.Result.data != null;
                    }
                });
            }
            

            if (AdvancedRuleUIModel?.ActionsCollection?.Count > 0)
            {
                // A notification action whose item id is send_notification triggers
                // ShowPushNotificationDisablePopup, which is told through fromBackground whether
                // the page has been inactive before.
                if(AdvancedRuleUIModel.ActionsCollection.Any(a => a is NotificationAdvancedRuleWizardActionUIModel n && !string.IsNullOrEmpty(n.AdvancedRuleItem?.id) && string.Equals(n.AdvancedRuleItem.id, "send_notification")))
                {
                    Helper.Helper.ShowPushNotificationDisablePopup(fromBackground);
                }
            }

            // Favourites are stored per gateway. A missing or empty list leaves IsFavorite at its
            // previous value instead of forcing false.
            var favouriteScenes = configurationService.GetFavouriteScenes(gatewayService.GetSelectedGateway()?.gatewayId, gatewayService.GetSelectedGateway()?.srcGw);

            if (favouriteScenes != null && favouriteScenes.Count > 0)
            {
                IsFavorite = favouriteScenes.Exists(i => i.Id == sceneId);
            }
        }

        /// <summary>
        /// Insert new Action to the AdvancedRuleUIModel
        /// </summary>
        /// <param name="advancedRuleWizardItemUIModel"></param>
        public void AddAdvancedRuleWizardItemUIModel(AdvancedRuleWizardItemUIModel advancedRuleWizardItemUIModel)
        {
            // Only action models not already in the list are added. Insertion at Count - 1 keeps
            // the trailing entry last: [A, end] becomes [A, B, end]. IsSaveEnabled then follows
            // only the new action's IsActionValid, not that of the other actions.
            if (advancedRuleWizardItemUIModel is AdvancedRuleWizardActionUIModel &&
                !AdvancedRuleUIModel.ActionsCollection.Contains((IAdvancedRuleWizardActionModel)advancedRuleWizardItemUIModel))
            {
                AdvancedRuleUIModel.ActionsCollection.Insert(AdvancedRuleUIModel.ActionsCollection.Count - 1, (IAdvancedRuleWizardActionModel)advancedRuleWizardItemUIModel);
                IsRunButtonVisible = true;
                IsSaveEnabled = (advancedRuleWizardItemUIModel as AdvancedRuleWizardActionUIModel).IsActionValid();
            }
        }

        /// <summary>
        /// Launch modal Action category page
        /// </summary>
        /// <param name="value"></param>
        private void OnAddActionItemClicked(object value)
        {
            // Only the add-action entry opens the category picker; taps on any other value, or on
            // null, do nothing.
            if (value != null)
            {
                if (value is AdvancedRuleWizrdAddActionModel)
                {
                    Helper.Helper.LaunchModalPage(new AdvancedRuleCategoryPage(false, AdvancedRuleUIModel), true, true);
                }
            }
        }

        /// <summary>
        /// Launch modal on Action selected
        /// </summary>
        /// <param name="value"></param>
        private void OnSelectedActionItemClicked(object value)
        {
            if (value != null)
            {
                // A device action with no device yet opens device selection first, and only when
                // at least one device qualifies; with none the tap does nothing. Any other value
                // is treated as an action and opens its sub-category page.
                if (value is DeviceAdvancedRuleWizardActionUIModel && ((DeviceAdvancedRuleWizardActionUIModel)value)?.Device == null)
                {
                    var devices = deviceService.GetDevicesValidForAdvancedRuleWithMulEp(false);
                    if (devices != null && devices.Count > 0)
                    {
                        
                        Helper.Helper.LaunchModalPage(new ChooseDevicePage(devices.ToList(), null, true, true, (DeviceAdvancedRuleWizardActionUIModel)value, AdvancedRuleUIModel), true, true);
                    }
                }
                else
                {
                    Helper.Helper.LaunchModalPage(new AdvancedRuleSubCategoryPage((AdvancedRuleWizardActionUIModel)value, AdvancedRuleUIModel), true, true);
                }
            }
        }

        /// <summary>
        /// Duplicate event on scene create/edit page
        /// </summary>
        /// <param name="obj"></param>
        private void OnDuplicateRuleClicked(object obj)
        {
            // The copy's Id is cleared so it no longer identifies the source scene.
            var modecpy = AdvancedRuleUIModel.Clone();
            modecpy.Id = null;

            foreach (var e in modecpy.ActionsCollection)
            {
                // Notification actions with no text take the scene name. The length test reads the
                // source name and Substring reads the copy's, which are equal at this point: a
                // 70-character name becomes its first 61 characters plus "...", 64 in all, while a
                // 63-character name is used as is.
                if (e is NotificationAdvancedRuleWizardActionUIModel notificationAdvancedRuleWizardActionUIModel && notificationAdvancedRuleWizardActionUIModel != null && string.IsNullOrEmpty(notificationAdvancedRuleWizardActionUIModel.NotificationText))
                {
                    notificationAdvancedRuleWizardActionUIModel.NotificationText = AdvancedRuleUIModel.RuleName.Length >= 64 ? modecpy.RuleName.Substring(0, 61) + "..." : modecpy.RuleName;
                }
            }

            // The localized prefix and a space go in front of the name. The cut below still tests
            // the source name's length, so a 60-character source name keeps its full prefixed
            // form, while a source name of 64 or more is cut to 61 characters plus "...".
            modecpy.RuleName = Helper.Helper.GetLocalizedString("duplicate_rule_prefix_copy_of") + " " + modecpy.RuleName;
            modecpy.RuleName = AdvancedRuleUIModel.RuleName.Length >= 64 ? modecpy.RuleName.Substring(0, 61) + "..." : modecpy.RuleName;

            // Opens the copy as a new wizard page on top of this one.
            Helper.Helper.NavigatePage(new ScenesWizardPage(modecpy));
        }

        /// <summary>
        /// Remove Action
        /// </summary>
        /// <param name="obj"></param>
        private void OnRemoveActionClicked(object obj)
        {
            // When the list drops to one entry or fewer, only the trailing entry is left, so run
            // and save are disabled; removing an action never re-enables them.
            if (obj is AdvancedRuleWizardActionUIModel)
            {
                var actionToRemove = (AdvancedRuleWizardActionUIModel)obj;
                AdvancedRuleUIModel.ActionsCollection.Remove(actionToRemove);
                if (AdvancedRuleUIModel.ActionsCollection?.Count <= 1)
                {
                    IsRunButtonVisible = false;
                    IsSaveEnabled = false;
                }
            }
        }

        /// <summary>
        /// Save scene on changes
        /// </summary>
        private async void OnSaveScenesCommand()
        {
            // The method is async void, so any exception is handled in the catch below, which
            // reports it through analytics, a toast and the log and hides the indicator.
            try
            {
                if (AdvancedRuleUIModel.IsSceneValid())
                {
                    DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message_saving"));
                    var scene = AdvancedRuleUIModel.GetScene();
                    SaveSceneResponse response = null;

                    // Create versus update is decided by whether ruleService returns a scene for
                    // the current sceneId.
                    var isNewRule = ruleService.GetScene(sceneId) == null;
                    if (isNewRule)
                    {
                        response = await ruleService.CreateSceneAsync(scene);
                    }
                    else
                    {
                        response = await ruleService.UpdateSceneAsync(scene);
                    }

                    HideIndicator();

                    // A missing response and any status other than ok both take the error branch.
                    if (string.Equals(response?.status, "ok"))
                    {
                        Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("edit_scene_page_save_scene"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
                        if (isNewRule)
                        {
                            // A later Save (back from the rule the sheet offers) updates the scene just created.
                            sceneId = AdvancedRuleUIModel.Id = response.data.id;
                            // The scene list is fetched again before the post-create sheet is
                            // shown; a null sheet result pops the wizard, and only while it is
                            // still the active page.
                            await ruleService.GetScenesReadOnly();
                            var contentOption = await BottomSheetControl.DisplayBottomSheet(new ScenePostCreatePicker(Helper.Helper.GetLocalizedString("add_screen_scene"), response.data.id, 0, Helper.Helper.GetLocalizedString("done")));
                            if (contentOption == null && Helper.Helper.GetCurrentActivePage() is ScenesWizardPage)
                            {
                                Helper.Helper.PopCurrentPage();
                            } 
                        }
                        
                    }
                    else
                    {
                        DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString("edit_scene_page_save_scene_error"));
                        Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("edit_scene_page_save_rule_error"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
                    }

                    // Scene creation / edit Success request in App review check
                    var rules = await DependencyService.Get<IRuleService>().GetRulesReadOnly();
                    // Reached after both success and failure; the current rule count is sent with
                    // the REQUEST_IN_APP_REVIEW message under the addRuleSuccess key.
                    if (rules != null)
                    {
                        MessagingCenter.Send<object, Tuple<string, int>>(this, "REQUEST_IN_APP_REVIEW", new Tuple<string, int>("addRuleSuccess", rules.Count));
                    }

                    // An edited scene closes the page on success; for a new scene, closing was
                    // handled by the bottom sheet branch.
                    if (!isNewRule && string.Equals(response?.status, "ok"))
                    {
                        Helper.Helper.PopCurrentPage();
                    }
                }
                else
                {
                     // IsSceneValid returned false: nothing is sent, an analytics error is tracked
                     // and a toast is shown.
                     DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString("edit_scene_page_empty_name"));
                    Helper.Helper.ShowToast("toast_missing_rule_params");
                }
            }
            catch (System.Exception ex)
            {
                DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString("edit_scene_page_save_rule_error"));
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("edit_scene_page_save_rule_error"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
                logger.Error("Exception Scene edit: " + ex.Message, LogsToWrite.ViewmodeLogs);
                HideIndicator();
            }
        }

        /// <summary>
        /// Remove scene from Scenes page
        /// </summary>
        private void OnSceneRemoved()
        {
            // Starts RemoveSceneAsync without awaiting it; that method catches errors from the
            // delete request itself.
            RemoveSceneAsync();
        }

        /// <summary>
        /// Remove scene using Id
        /// </summary>
        /// <returns></returns>
        async Task RemoveSceneAsync()
        {
            // Nothing is deleted unless the user confirms. After the request the page pops whether
            // or not the status was ok; only a thrown exception, including one from reading status
            // on a null response, keeps the page open.
            var result = await Helper.Helper.ShowConfirmDialog("edit_scene_remove_title", "edit_scene_remove_message", "remove", "cancel", true, false);

            if (result)
            {
                try
                {
                    DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                    DeleteSceneResponse response = await ruleService.DeleteSceneAsync(sceneId);
                    HideIndicator();

                    if (string.Equals(response.status, "ok"))
                    {
                        Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("scenepage_rule_removed"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
                    }
                    else
                    {
                        DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString("scene_page_scene_remove_error"));
                        Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("scene_page_scene_remove_error"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
                    }

                    NavigateToRulePageAsync();

                }
                catch (Exception ex)
                {
                    DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString("scene_page_scene_remove_error"));
                    Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("scene_page_scene_remove_error"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
                    logger.Error("Exception Scene remove: " + ex.Message, LogsToWrite.ViewmodeLogs);
                    HideIndicator();
                }
            }
        }

        private bool isRemoveButtonVisible;

        private bool isRunButtonVisible;

        private bool isFavorite;

        private bool _isSaveEnabled;

        private AdvancedRuleWizardUIModel _advancedRuleUIModel;

        private bool isHintVisible;

        private string hintText;

        private bool isFavoriteButtonVisible;

        private bool _isSceneRunning;

        /// <summary>
        /// Indicates if the scene is being run
        /// </summary>
        public bool IsSceneRunning
        {
            get => _isSceneRunning;
            set => SetProperty(ref _isSceneRunning, value);
        }

        /// <summary>
        /// The icon of the scene run button
        /// </summary>
        public ImageSource SceneRunIcon
        {
            get => _sceneRunIcon;
            set => SetProperty(ref _sceneRunIcon, value);
        }

        /// <summary>
        /// An unsaved scene, with no id, is tested from the current model through TestSceneAsync; a
        /// saved one runs by id. The spinner stays on for the request plus 2 seconds, then the
        /// result icon shows for 1 more second before finally restores the run icon and clears
        /// IsSceneRunning. On an exception there is no extra wait, and the run icon comes back at
        /// once.
        /// </summary>
        private async void OnSceneRun(object obj)
        {
            try
            {
                IsSceneRunning = true;
                if (string.IsNullOrEmpty(sceneId))
                {
                    var response = await ruleService.TestSceneAsync(AdvancedRuleUIModel.GetScene());

                    
                    await Task.Delay(2000);
                    IsSceneRunning = false;
                    SceneRunIcon = null;
                    
                    if (string.Equals(response?.status, "ok"))
                    {
                        SceneRunIcon = Helper.Helper.GetSvgImageSource("check_open.svg");
                    }
                    else
                    {
                        SceneRunIcon = Helper.Helper.GetSvgImageSource("warning_error.svg");
                        DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString("scene_page_scene_run_error"));
                        // The {x} placeholder in the error text is filled with "."; the toast's
                        // retry button calls OnSceneRun again with the same argument, starting the
                        // whole cycle anew.
                        var list = new Dictionary<string, string>();
                        list.Add("{x}", ".");
                        Action action = () =>
                        {
                            OnSceneRun(obj);
                        };
                        Helper.Helper.ShowFormattedToastWithButton(Helper.Helper.GetLocalizedString("scene_page_scene_run_error"), list, 2, action, Helper.Helper.GetLocalizedString("scene_page_scene_run_error_retry"));
                    }
                }
                else
                {
                    var response = await ruleService.RunSceneAsync(sceneId);
                    
                    await Task.Delay(2000);
                    IsSceneRunning = false;
                     
                    SceneRunIcon = null;

                    if (string.Equals(response?.status, "ok"))
                    {
                        SceneRunIcon = Helper.Helper.GetSvgImageSource("check_open.svg");
                    }
                    else
                    {
                        SceneRunIcon = Helper.Helper.GetSvgImageSource("warning_error.svg");
                        DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString("scene_page_scene_run_error"));

                        var list = new Dictionary<string, string>();
                        list.Add("{x}", ".");
                        Action action = () =>
                        {
                            OnSceneRun(obj);
                        };
                        Helper.Helper.ShowFormattedToastWithButton(Helper.Helper.GetLocalizedString("scene_page_scene_run_error"), list, 2, action, Helper.Helper.GetLocalizedString("scene_page_scene_run_error_retry"));
                    }
                }

                await Task.Delay(1000);
                return;
            }
            catch (Exception ex)
            {

                DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString("scene_page_scene_run_error"));
                var list = new Dictionary<string, string>();
                list.Add("{x}", ".");
                Action action = () =>
                {
                    OnSceneRun(obj);
                };
                Helper.Helper.ShowFormattedToastWithButton(Helper.Helper.GetLocalizedString("scene_page_scene_run_error"), list, 2, action, Helper.Helper.GetLocalizedString("scene_page_scene_run_error_retry"));
                logger.Error("Exception Scene run: " + ex.Message, LogsToWrite.ViewmodeLogs);
                
            }
            finally
            {
                SceneRunIcon = Helper.Helper.GetSvgImageSource("rule_run.svg");
                
                IsSceneRunning = false;
            }
        }

        /// <summary>
        /// Remove current scene from favourites
        /// </summary>
        private void OnRemoveFromFavourite()
        {
            // Removes the entry whose Id equals sceneId and writes the list back; with no stored
            // list, null is saved. Reading passes gatewayId and srcGw, while saving passes only
            // gatewayId.
            var favouriteScenes = configurationService.GetFavouriteScenes(gatewayService.GetSelectedGateway()?.gatewayId, gatewayService.GetSelectedGateway()?.srcGw);
            favouriteScenes?.Remove(favouriteScenes?.Find(i => string.Equals(i.Id, sceneId)));
            configurationService.SaveFavouriteScenes(favouriteScenes, gatewayService.GetSelectedGateway()?.gatewayId);
            IsFavorite = false;
        }

        /// <summary>
        /// Add current scene to favorites
        /// </summary>
        private async void OnAddToFavourite()
        {
            // Starts a new list when none is stored. The name comes from the scene cached in
            // ruleService, so sceneId must resolve there; the favourite button is shown only when
            // an id exists.
            var favouriteScenes = configurationService.GetFavouriteScenes(gatewayService.GetSelectedGateway()?.gatewayId, gatewayService.GetSelectedGateway()?.srcGw);
            if (favouriteScenes == null)
            {
                favouriteScenes = new List<FavoriteScene>();
            }

            FavoriteScene newFavoriteScene = new FavoriteScene(){Id = sceneId};
            
            var sceneDatum = ruleService.GetScene(sceneId);
            newFavoriteScene.Name = sceneDatum.name;
            
            favouriteScenes.Add(newFavoriteScene);
            configurationService.SaveFavouriteScenes(favouriteScenes, gatewayService.GetSelectedGateway()?.gatewayId);
            IsFavorite = true;
            
            Helper.Helper.ShowToast(string.Format(Helper.Helper.GetLocalizedString("wgt_favorite_scene_added"), newFavoriteScene.Name));
        }

        private async void SelectIcon(object obj)
        {
            // The picker is seeded with the current icon file name, the id plus .svg. A string
            // result is stored both as the id without .svg and as a loaded image; any other
            // result, such as null, leaves the icon unchanged.
            var selectedIconId = await BottomSheetControl.DisplayBottomSheet(new SceneIconPickerPresenter(Helper.Helper.GetLocalizedString("select_icon"), AdvancedRuleUIModel.sceneIconId + ".svg", 0, Helper.Helper.GetLocalizedString("save")));
            if(selectedIconId is String selectedIconIdStr) 
            {
                AdvancedRuleUIModel.sceneIconId = selectedIconIdStr.Replace(".svg","");
                AdvancedRuleUIModel.SceneIcon = Helper.Helper.GetSvgImageSource(selectedIconIdStr);
            }
        }

        /// <summary>
        /// Returns to the previous page by popping the current one.
        /// </summary>
        private void NavigateToRulePageAsync()
        {
            Helper.Helper.PopCurrentPage();
        }
    }
}
