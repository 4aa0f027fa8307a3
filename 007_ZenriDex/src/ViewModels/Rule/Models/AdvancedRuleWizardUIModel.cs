/*
 * Holds the editable state of a rule or scene wizard and converts between saved data and UI
 * entries. The constructors fill ChecksCollection and ActionsCollection, either empty or from
 * saved JSON objects, and then append one add-entry placeholder to each collection that has one.
 * PopulateChecks and PopulateActions merge saved entries that share a parameter, device, endpoint
 * and category into one UI entry per group. The validation and blocking methods walk both
 * collections, skip the placeholders by type test, and ask each entry about itself and its
 * siblings. GetRule and GetScene expand each entry back into JSON objects, and two extension
 * classes build lawn-mower picker entries from enum values.
 */
using Newtonsoft.Json.Linq;
using ZenriDex.Helper;
using ZenriDex.Manager;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Scenes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Rule.Models
{
    /// <summary>
    /// Raises PropertyChanged only for SceneIcon, so a view bound to the other properties will not
    /// refresh when they are set after binding.
    /// </summary>
    public class AdvancedRuleWizardUIModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Bare icon id kept next to SceneIcon because GetScene saves the id, while SceneIcon holds
        /// only the image built from the id plus ".svg".
        /// </summary>
        public string sceneIconId;

        /// <summary>
        /// Starts an empty new rule with the default sun icon, so each collection holds only its
        /// add-entry placeholder (Count == 1).
        /// </summary>
        public AdvancedRuleWizardUIModel()
        {
            Title = Helper.Helper.GetLocalizedString("add_rule_select_rule_category_page_title");
            RuleName = string.Empty;
            Enabled = true;
            sceneIconId = "scene_sun";
            SceneIcon = Helper.Helper.GetSvgImageSource($"{sceneIconId}.svg", "");
            ChecksCollection = new ObservableCollection<IAdvancedRuleWizardCheckModel> { };
            ActionsCollection = new ObservableCollection<IAdvancedRuleWizardActionModel> { };
            // The placeholder is appended last and is not an AdvancedRuleWizardCheckUIModel, which
            // is why the validators require Count > 1 and every loop filters by type.
            ChecksCollection.Add(new AdvancedRuleWizrdAddCheckModel()
            {
                Caption = Helper.Helper.GetLocalizedString("advance_rule_add_check")
            });
            ActionsCollection.Add(new AdvancedRuleWizrdAddActionModel()
            {
                Caption = Helper.Helper.GetLocalizedString("advance_rule_add_action")
            });
        }

        /// <summary>
        /// Copies the source's real entries into new collections, leaving out its placeholders, so
        /// the placeholders added below do not appear in the source's collections. Id is reset to null, and SceneIcon
        /// and sceneIconId are left unset.
        /// </summary>
        public AdvancedRuleWizardUIModel(AdvancedRuleWizardUIModel advancedRuleWizardUIModel)
        {
            Id = null;
            Title = Helper.Helper.GetLocalizedString("edit_rule");
            RuleName = string.Empty;
            Enabled = true;
            ChecksCollection = new ObservableCollection<IAdvancedRuleWizardCheckModel>(advancedRuleWizardUIModel.ChecksCollection.Where(check => check is AdvancedRuleWizardCheckUIModel));
            ActionsCollection = new ObservableCollection<IAdvancedRuleWizardActionModel>(advancedRuleWizardUIModel.ActionsCollection.Where(action => action is AdvancedRuleWizardActionUIModel));
            ChecksCollection.Add(new AdvancedRuleWizrdAddCheckModel()
            {
                Caption = Helper.Helper.GetLocalizedString("advance_rule_add_check")
            });
            ActionsCollection.Add(new AdvancedRuleWizrdAddActionModel()
            {
                Caption = Helper.Helper.GetLocalizedString("advance_rule_add_action")
            });
        }


        /// <summary>
        /// Loads a saved rule for editing. The view-model parameter is not read here.
        /// </summary>
        public AdvancedRuleWizardUIModel(GetRulesDatum getRulesDatum, AdvanceRuleWizardPageViewModel advancedRuleViewModel)
        {
            Id = getRulesDatum.id;
            Title = Helper.Helper.GetLocalizedString("edit_rule");
            // Names of 64 characters or more are cut to 61 characters plus "...", so a
            // 70-character name becomes exactly 64 characters and a 63-character name is kept as
            // is. The name must not be null, since Length is read directly.
            RuleName = getRulesDatum.name.Length >= 64 ? $"{getRulesDatum.name.Substring(0, 61)}..." : getRulesDatum.name;
            Enabled = getRulesDatum.enabled;
            TimeZone = getRulesDatum.timezone;
            ChecksCollection = new ObservableCollection<IAdvancedRuleWizardCheckModel> { };
            ActionsCollection = new ObservableCollection<IAdvancedRuleWizardActionModel> { };
            // Saved entries are added before the placeholders, so the placeholders end up last.
            PopulateChecks( getRulesDatum.jObjectChecks);
            PopulateActions(getRulesDatum.jObjectActions);
            ChecksCollection.Add(new AdvancedRuleWizrdAddCheckModel()
            {
                Caption = Helper.Helper.GetLocalizedString("advance_rule_add_check")
            });
            ActionsCollection.Add(new AdvancedRuleWizrdAddActionModel()
            {
                Caption = Helper.Helper.GetLocalizedString("advance_rule_add_action")
            });
        }

        /// <summary>
        /// Loads a saved scene. A scene has no checks, so ChecksCollection stays empty with no
        /// placeholder, Enabled keeps its default of false, and TimeZone stays null.
        /// </summary>
        public AdvancedRuleWizardUIModel(SceneDatum sceneDatum, ScenesWizardPageViewModel advancedRuleViewModel)
        {
            Id = sceneDatum.id;
            sceneIconId = sceneDatum.iconId;
            SceneIcon = Helper.Helper.GetSvgImageSource($"{sceneDatum.iconId}.svg", "");
            Title = Helper.Helper.GetLocalizedString("edit_scene");
            RuleName = sceneDatum.name.Length >= 64 ? $"{sceneDatum.name.Substring(0, 61)}..." : sceneDatum.name;
            ChecksCollection = new ObservableCollection<IAdvancedRuleWizardCheckModel> { };
            ActionsCollection = new ObservableCollection<IAdvancedRuleWizardActionModel> { };
            PopulateActions(sceneDatum.jObjectActions);
            ActionsCollection.Add(new AdvancedRuleWizrdAddActionModel()
            {
                Caption = Helper.Helper.GetLocalizedString("advance_rule_add_action")
            });
        }
        /// <summary>
        /// Converts saved check objects into grouped check UI entries. It does nothing when the
        /// list is null or empty.
        /// </summary>
        private void PopulateChecks(List<JObject> checks)
        {
            if (checks?.Count > 0)
            {
                // Serializing and then deserializing through IServiceFormatter turns the loose
                // JObjects into typed Check instances.
                var serializedChecks = DependencyService.Get<IServiceFormatter>().Serialize(checks);

                // Checks with the same advancedParamId, deviceId, endpoint and category become one
                // group. For example, two saved checks on one device endpoint for the same
                // parameter yield a single UI entry that holds both.
                foreach (var group in DependencyService.Get<IServiceFormatter>().Deserialize<List<Check>>(serializedChecks)
                                                       .GroupBy(tempCheck => new
                                                       {
                                                           tempCheck.advancedParamId,
                                                           tempCheck.deviceId,
                                                           tempCheck.endpoint,
                                                           tempCheck.advancedParamCategory
                                                       }).Select(tempGroup => new GroupedVariablesRuleWizard
                                                       {
                                                           AdvancedParamId = tempGroup.Key.advancedParamId,
                                                           Category = tempGroup.Key.advancedParamCategory,
                                                           Checks = tempGroup.ToList()
                                                       }))
                {
                    // The TryParse result is ignored; an unparseable category leaves the enum's
                    // default value in parsedCategory, and a group whose category matches no case
                    // below is not added.
                    Enum.TryParse<Helper.Constants.AdvancedRuleCategory>(group.Category, out var parsedCategory);
                    switch (parsedCategory)
                    {
                        case Constants.AdvancedRuleCategory.device:

                            var deviceCheck = new DeviceAdvancedRuleWizardCheckUIModel(group);
                            ChecksCollection.Add(deviceCheck);
                            break;
                        case Constants.AdvancedRuleCategory.time:

                            // Time checks receive this model as their parent.
                            var timeCheck = new TimeAdvancedRuleWizardCheckUIModel(group, this);
                            ChecksCollection.Add(timeCheck);
                            break;
                        case Constants.AdvancedRuleCategory.gateway:

                            var gatewayCheck = new GatewayAdvancedRuleWizardCheckUIModel(group);
                            ChecksCollection.Add(gatewayCheck);
                            break;
                    }
                }

                // Every check except the last shows an AND separator. With three checks, indexes 0
                // and 1 get it and index 2 does not. The placeholder is not in the collection yet,
                // and the cast needs every entry to be an AdvancedRuleWizardCheckUIModel.
                if (ChecksCollection.Count >= 2)
                    for (int i = 0; i < ChecksCollection.Count - 1; i++)
                    {
                        ((AdvancedRuleWizardCheckUIModel)ChecksCollection.ElementAt(i)).IsAndSeparatorVisible = true;
                    }
            }
        }

        /// <summary>
        /// Does the same conversion as PopulateChecks for actions, with the same grouping key. It
        /// sets no separators.
        /// </summary>
        private void PopulateActions(List<JObject> actions)
        {
            if (actions?.Count > 0)
            {
                var serializedActions = DependencyService.Get<IServiceFormatter>().Serialize(actions);

                foreach (var group in DependencyService.Get<IServiceFormatter>().Deserialize<List<ZenriDex.Models.Responses.Action>>(serializedActions)
                                                       .GroupBy(tempAction => new
                                                       {
                                                           tempAction.advancedParamId,
                                                           tempAction.deviceId,
                                                           tempAction.endpoint,
                                                           tempAction.advancedParamCategory
                                                       }).Select(tempGroup => new GroupedVariablesRuleWizard
                                                       {
                                                           AdvancedParamId = tempGroup.Key.advancedParamId,
                                                           Category = tempGroup.Key.advancedParamCategory,
                                                           Actions = tempGroup.ToList()
                                                       }))
                {
                    // As with checks, an unrecognised category leaves the default enum value, and
                    // a group that matches no case is not added.
                    Enum.TryParse<Helper.Constants.AdvancedRuleCategory>(group.Category, out var parsedCategory);
                    switch (parsedCategory)
                    {
                        case Constants.AdvancedRuleCategory.device:

                            AdvancedRuleWizardActionUIModel deviceAction = new DeviceAdvancedRuleWizardActionUIModel(group);
                            ActionsCollection.Add(deviceAction);
                            break;
                        case Constants.AdvancedRuleCategory.virtual_device:

                            DeviceTypeAdvancedRuleWizardActionUIModel DeviceTypeAction = new DeviceTypeAdvancedRuleWizardActionUIModel(group);
                            ActionsCollection.Add(DeviceTypeAction);
                            break;
                        case Constants.AdvancedRuleCategory.gateway:

                            GatewayAdvancedRuleWizardActionUIModel gatewayRaction = new GatewayAdvancedRuleWizardActionUIModel(group);
                            ActionsCollection.Add(gatewayRaction);
                            break;

                        case Constants.AdvancedRuleCategory.notification:

                            // Notification and scene actions receive this model as their parent,
                            // like time checks.
                            NotificationAdvancedRuleWizardActionUIModel notification = new NotificationAdvancedRuleWizardActionUIModel(group, this);
                            ActionsCollection.Add(notification);
                            break;

                        case Constants.AdvancedRuleCategory.scene:

                            SceneAdvancedRuleWizardActionUIModel scene = new SceneAdvancedRuleWizardActionUIModel(group, this);
                            ActionsCollection.Add(scene);
                            break;

                    }
                }
            }
        }

        public bool Enabled { get; set; }

        public string Id { get; set; }

        private ImageSource _sceneIcon;
        public ImageSource SceneIcon
        {
            get => _sceneIcon;
            set => SetProperty(ref _sceneIcon, value);
        }

        public string Title { get; set; }

        public string RuleName { get; set; }

        public string TimeZone { get; set; }

        /// <summary>
        /// Holds the check UI entries followed by a trailing add-check placeholder, which is absent
        /// for scenes.
        /// </summary>
        public ObservableCollection<IAdvancedRuleWizardCheckModel> ChecksCollection { get; set; }

        /// <summary>
        /// Holds the action UI entries followed by a trailing add-action placeholder.
        /// </summary>
        public ObservableCollection<IAdvancedRuleWizardActionModel> ActionsCollection { get; set; }

        /// <summary>
        /// Combines the results with &amp;= rather than returning early, so every action's
        /// IsActionValid still runs after one fails.
        /// </summary>
        public bool IsSceneValid()
        {
            var result = true;
            result &= string.IsNullOrEmpty(RuleName) ? false : true;//validate rule name
            // A Count of more than 1 means at least one real action besides the placeholder.
            result &= ActionsCollection?.Count > 1 ? true : false;//validate presence of at least 1 valid actions
            foreach (IAdvancedRuleWizardActionModel action in ActionsCollection)
                if (action is AdvancedRuleWizardActionUIModel)
                    result &= ((AdvancedRuleWizardActionUIModel)action).IsActionValid();
            // A scene is valid only when no action reports a blocking item.
            result &= (IsBlockedByAction() == null);
            return result;
        }

        /// <summary>
        /// Applies the scene rules to actions, and also requires at least one valid check and no
        /// blocking item from either checks or actions.
        /// </summary>
        public bool IsRuleValid()
        {

            var result = true;
            result &= string.IsNullOrEmpty(RuleName) ? false : true;//validate rule name
            // As with actions, the placeholder occupies one slot, so at least one real check needs
            // Count > 1.
            result &= ChecksCollection?.Count > 1 ? true : false;
            foreach (IAdvancedRuleWizardCheckModel check in ChecksCollection)
                if (check is AdvancedRuleWizardCheckUIModel)
                    result &= ((AdvancedRuleWizardCheckUIModel)check).IsCheckValid();
            result &= ActionsCollection?.Count > 1 ? true : false;//validate presence of at least 1 valid actions
            foreach (IAdvancedRuleWizardActionModel action in ActionsCollection)
                if (action is AdvancedRuleWizardActionUIModel)
                    result &= ((AdvancedRuleWizardActionUIModel)action).IsActionValid();

            result &= (IsBlockedByCheck() == null);
            result &= (IsBlockedByAction() == null);
            return result;
        }

        /// <summary>
        /// Returns true only when every check UI entry returns true for the whole collection; with
        /// no real checks it returns true.
        /// </summary>
        public bool IsRequiredAdditionalChecks()
        {
            var result = true;
            foreach (IAdvancedRuleWizardCheckModel check in ChecksCollection)
                if (check is AdvancedRuleWizardCheckUIModel)
                    result &= ((AdvancedRuleWizardCheckUIModel)check).IsRequiredAdditionalCheck(ChecksCollection);
            return result;
        }

        /// <summary>
        /// Returns the first blocking item found, or null when no check reports a conflict. Each
        /// check sees both collections, so a check can be blocked by an action.
        /// </summary>
        public GAdvancedRuleItem IsBlockedByCheck()
        {
            GAdvancedRuleItem result = null;
            foreach (IAdvancedRuleWizardCheckModel check in ChecksCollection)
                if (check is AdvancedRuleWizardCheckUIModel)
                {
                    // The test comes before the call, so the loop stops as soon as one check has
                    // returned a non-null item, and later checks are never asked.
                    if (result != null)
                        break;
                    result = ((AdvancedRuleWizardCheckUIModel)check).IsBlockedByCheck(ChecksCollection, ActionsCollection);
                }
            return result;
        }

        /// <summary>
        /// Does the same as IsBlockedByCheck, but walks the actions; the first non-null item wins.
        /// </summary>
        public GAdvancedRuleItem IsBlockedByAction()
        {
            GAdvancedRuleItem result = null;
            foreach (IAdvancedRuleWizardActionModel action in ActionsCollection)
                if (action is AdvancedRuleWizardActionUIModel)
                {
                    if (result != null)
                        break;
                    result = ((AdvancedRuleWizardActionUIModel)action).IsBlockedByAction(ChecksCollection, ActionsCollection);
                }
            return result;
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged only when it differs by Equals. It returns
        /// whether a change was made.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
            {
                return false;
            }

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Builds the rule to save, always with type "advanced". Each UI entry may expand into
        /// several JSON objects, which reverses the grouping done by PopulateChecks and
        /// PopulateActions.
        /// </summary>
        public GetRulesDatum GetRule()
        {
            var rule = new GetRulesDatum
            {
                id = Id,
                name = RuleName,
                enabled = Enabled,
                type = "advanced",                
                jObjectChecks = new List<JObject>(),
                jObjectActions = new List<JObject>()
            };
            // The type test leaves the placeholders out of the saved data.
            foreach (IAdvancedRuleWizardCheckModel check in ChecksCollection)
                if (check is AdvancedRuleWizardCheckUIModel)
                    rule.jObjectChecks.AddRange((check as AdvancedRuleWizardCheckUIModel).ToCheck());
            foreach (IAdvancedRuleWizardActionModel action in ActionsCollection)
                if (action is AdvancedRuleWizardActionUIModel)
                    rule.jObjectActions.AddRange((action as AdvancedRuleWizardActionUIModel).ToAction());
            return rule;
        }

        /// <summary>
        /// Builds the scene to save from the name, the bare icon id and the expanded actions;
        /// checks are not included.
        /// </summary>
        public SceneDatum GetScene()
        {
            
            var scene = new SceneDatum
            {
                id = Id,
                name = RuleName,
                iconId = sceneIconId,                
                jObjectActions = new List<JObject>()
            };           
            foreach (IAdvancedRuleWizardActionModel action in ActionsCollection)
                if (action is AdvancedRuleWizardActionUIModel)
                    scene.jObjectActions.AddRange((action as AdvancedRuleWizardActionUIModel).ToAction());
            return scene;
        }

        /// <summary>
        /// MemberwiseClone shares every reference field, including SceneIcon, so both collections
        /// are rebuilt here. This lets edits to the clone's entries leave the original untouched.
        /// </summary>
        public AdvancedRuleWizardUIModel Clone()
        {
            var value = (AdvancedRuleWizardUIModel)this.MemberwiseClone();
            // Real entries are cloned one by one, while placeholders and any other non-UI entries
            // are shared by reference between the original and the clone.
            value.ChecksCollection = new ObservableCollection<IAdvancedRuleWizardCheckModel>(ChecksCollection.Select(check => check is AdvancedRuleWizardCheckUIModel?(IAdvancedRuleWizardCheckModel)((AdvancedRuleWizardCheckUIModel)check).Clone():check));
            value.ActionsCollection = new ObservableCollection<IAdvancedRuleWizardActionModel>(ActionsCollection.Select(check => check is AdvancedRuleWizardActionUIModel ? (IAdvancedRuleWizardActionModel)((AdvancedRuleWizardActionUIModel)check).Clone() : check));
            return value;
        }
    }

    /// <summary>
    /// Holds one grouping key and its members. PopulateChecks fills only Checks and PopulateActions
    /// fills only Actions, so the other list stays null.
    /// </summary>
    public class GroupedVariablesRuleWizard
    {
        public string AdvancedParamId { get; set; }

        /// <summary>
        /// Holds the raw category string, which is parsed into AdvancedRuleCategory afterwards.
        /// </summary>
        public string Category {get; set;}

        public IList<Check> Checks { get; set; }

        public IList<ZenriDex.Models.Responses.Action> Actions { get; set; }
    }

    public static class AdvancedRuleWizardRuleLawnMowerMode
    {
        /// <summary>
        /// Maps a mower mode to a picker entry with a localized title and a fixed two-character
        /// Value string. Any mode not listed returns null, so callers should filter nulls before
        /// showing the entries.
        /// </summary>
        public static DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerLawnMowerMode ToAdvancedRuleWizardRuleLawnMowerMode(this Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerModes value)
        {
            switch (value)
            {
                case Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerModes.Mow:

                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerLawnMowerMode()
                    {
                        Title = Helper.Helper.GetLocalizedString("bosch_mow"),
                        Value = "01",
                        AvailableMowerModesEnum = Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerModes.Mow
                    };

                case Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerModes.Dock:

                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerLawnMowerMode()
                    {
                        Title = Helper.Helper.GetLocalizedString("bosch_return_to_dock"),
                        Value = "02",
                        AvailableMowerModesEnum = Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerModes.Dock
                    };

                case Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerModes.Pause:

                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerLawnMowerMode()
                    {
                        Title = Helper.Helper.GetLocalizedString("bosch_pause"),
                        Value = "03",
                        AvailableMowerModesEnum = Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerModes.Pause
                    };

                // Any other enum value, including an undefined one cast to the enum, ends up here.
                default:

                    return null;
            }
        }
    }

    public static class AdvancedRuleWizardRuleLawnMowerState
    {
        /// <summary>
        /// Maps a mower state to a picker entry. Unlike the mode mapping, Value is the enum's
        /// integer written in decimal with no padding, so an underlying value of 5 becomes "5".
        /// Unlisted states return null.
        /// </summary>
        public static DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerLawnMowerState ToAdvancedRuleWizardRuleLawnMowerState(this Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerStates value)
        {
            switch (value)
            {
                case Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerStates.InLawn:

                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerLawnMowerState()
                    {
                        Title = Helper.Helper.GetLocalizedString("bosch_mow"),
                        Value = ((int)Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerStates.InLawn).ToString(),
                        AvailableMowerStatesEnum = Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerStates.InLawn
                    };

                case Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerStates.InDock:

                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerLawnMowerState()
                    {
                        Title = Helper.Helper.GetLocalizedString("bosch_return_to_dock"),
                        Value = ((int)Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerStates.InDock).ToString(),
                        AvailableMowerStatesEnum = Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerStates.InDock
                    };

                case Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerStates.Paused:

                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerLawnMowerState()
                    {
                        Title = Helper.Helper.GetLocalizedString("bosch_pause"),
                        Value = ((int)Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerStates.Paused).ToString(),
                        AvailableMowerStatesEnum = Helper.Constants.DevicesGroup.BoschLawnMowerCluster.AvailableMowerStates.Paused
                    };

                // Unlisted states give null, as in the mode mapping.
                default:

                    return null;
            }
        }
    }
}
