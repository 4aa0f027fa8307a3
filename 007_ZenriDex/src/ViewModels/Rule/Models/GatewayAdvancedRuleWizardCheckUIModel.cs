/*
 * Turns a rule's stored gateway checks into editable wizard state, and turns that state back into
 * check JSON for one advanced rule item. The constructor looks up each check's rule item and fills
 * the properties that match the param's category: duration, a single smart mode (with an optional
 * delay), or a set of modes. IsCheckValid then tests those properties against the item's params,
 * and ToCheck fills each param's JSON template from them. Duration is held in TimeSpan ticks
 * throughout, and the property setters also push display text to the base class through
 * UpdateParamValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Rule.Models
{
    public class GatewayAdvancedRuleWizardCheckUIModel : AdvancedRuleWizardCheckUIModel
    {
        private ModeList modeDurationSelected;
        private IList<string> smartModes;
        /// <summary>
        /// Display text shown until the constructor or GetInitialModes replaces it; it is never
        /// sent in a check.
        /// </summary>
        private string modeSelected = "off, home, night, away";

        /// <summary>
        /// Comma-separated display names of the chosen modes; a null value is ignored, and the text
        /// is passed to UpdateParamValue under "modes", the same key as the param category it
        /// represents.
        /// </summary>
        public string ModeSelected
        {
            get => modeSelected;
            set
            {
                if (value != null)
                {
                    modeSelected = value;
                    UpdateParamValue("modes", modeSelected);
                    OnPropertyChanged(nameof(ModeSelected));
                }
            }
        }

        /// <summary>
        /// Holds both the display name and the raw modeValue: UpdateParamValue gets the name, while
        /// ToCheck sends modeValue; a null value is ignored.
        /// </summary>
        public ModeList ModeDurationSelected
        {
            get => modeDurationSelected;
            set
            {
                if (value != null)
                {
                    modeDurationSelected = value;
                    UpdateParamValue("smart_mode", modeDurationSelected.modeName);
                    OnPropertyChanged(nameof(ModeDurationSelected));
                }
            }
        }

        /// <summary>
        /// Raw mode values that ToCheck serializes and IsCheckValid requires to be non-empty;
        /// because a null assignment is ignored, the list can be replaced but never cleared to null
        /// through the setter.
        /// </summary>
        public IList<string> SmartModes
        {
            get => smartModes;
            set
            {
                if (value != null)
                {
                    smartModes = value;
                    OnPropertyChanged(nameof(SmartModes));
                }
            }
        }

        /// <summary>
        /// Duration in TimeSpan ticks; it starts at 0, which IsCheckValid rejects for a duration
        /// param, so a duration must be restored or set before the check counts as valid.
        /// </summary>
        private long _duration;

        public long Duration
        {
            get => _duration;
            set
            {
                _duration = value;
                // -1 marks "no duration", so the displayed duration text is left as it was.
                if (_duration != -1)
                    UpdateParamValue("duration", (Helper.Helper.GetLocalizedDuration(_duration)));
            }
        }

        public GatewayAdvancedRuleWizardCheckUIModel(GroupedVariablesRuleWizard groupedVariables) : base(
            groupedVariables.Checks, AdvancedRuleCategory.gateway_check)
        {
            // With no selected gateway, no check is restored and only the captions are set.
            GatewayModel gateway = DependencyService.Get<IGatewayService>().GetSelectedGateway();
            Caption = Helper.Helper.GetLocalizedString("advance_rule_gateway");
            SubCaption = Helper.Helper.GetLocalizedString("advance_rule_fact");
            if (gateway != null)
            {
                Title = gateway.name;
                // AdvancedRuleItem is reassigned for every check, even to null, so after the loop
                // it holds the item looked up for the last check; IsCheckValid and ToCheck work
                // from that item.
                foreach (var check in groupedVariables.Checks)
                {
                    AdvancedRuleItem = DependencyService.Get<IMetaTablesService>().GetAdvancedRuleItem(check.advancedParamCategory, check.advancedParamId);
                    if (AdvancedRuleItem != null)
                    {
                        SubTitle = Helper.Helper.ConvertToSpansModel(Helper.Helper.GetLocalizedString(AdvancedRuleItem.body, AdvancedRuleItem.defaultBody), this, AdvancedRuleItem);
                        // A paramId that matches no param gives null, and the null-conditional
                        // switch then matches no case, so that check is skipped.
                        var param = AdvancedRuleItem.@params.Find(x => x.id == check.paramId);
                        switch (param?.category)
                        {
                            case "duration":
                                if (param.categoryConfig != null && param.categoryConfig.output != null &&
                                    string.Equals(param.categoryConfig.output, "sendActionCmd"))
                                {
                                    // This output stores tenths of a second as hex; for example,
                                    // 50 tenths become 50 × 100 = 5000 ms, which is stored as 5 s
                                    // in ticks.
                                    int deciseconds = Helper.Helper.GetIntFromHex(Convert.ToString(check.paramValue));
                                    Duration = TimeSpan.FromMilliseconds(deciseconds * 100L).Ticks;
                                }
                                else
                                {
                                    // Other outputs store plain milliseconds; for example, "1500"
                                    // becomes 15,000,000 ticks (1.5 s).
                                    Duration = TimeSpan.FromMilliseconds(long.Parse(check.paramValue.ToString())).Ticks;
                                }
                                break;
                            case "smart_mode":
                                // modeName is the display form from GetCurrentMode, and modeValue
                                // keeps the raw value that ToCheck writes back.
                                ModeDurationSelected = new ModeList()
                                {
                                    modeName = Helper.Helper.GetCurrentMode(check.paramValue.ToString()),
                                    modeValue = check.paramValue.ToString()
                                };
                                // A smart mode check may carry a delay in milliseconds; it is
                                // restored into Duration so that ToCheck can emit it again as the
                                // {VALUE} of this check.
                                if (check.delayed != null)
                                {
                                    Duration = TimeSpan.FromMilliseconds(long.Parse(check.delayed.ToString())).Ticks;
                                }
                                break;
                            case "modes":
                                if (check.paramValue != null)
                                {
                                    // paramValue holds a JSON array of raw modes: SmartModes keeps
                                    // the raw values, and ModeSelected joins their display names,
                                    // for example two modes become "name1, name2".
                                    JArray modesArray = JArray.FromObject(check.paramValue);
                                    SmartModes = modesArray.ToObject<IList<string>>();
                                    List<string> modeList = new List<string>();
                                    foreach (var item in SmartModes)
                                    {
                                        modeList.Add(Helper.Helper.GetCurrentMode(item));
                                    }

                                    // ModeSelected is set after SmartModes, so the displayed text
                                    // always matches the list that was just restored.
                                    ModeSelected = string.Join(", ", modeList);
                                }
                                else
                                {
                                    ModeSelected = string.Empty;
                                }
                                break;
                        }
                    }
                }
            }

            Caption = Helper.Helper.GetLocalizedString("advance_rule_gateway");
            SubCaption = Helper.Helper.GetLocalizedString("advance_rule_fact");
        }

        /// <summary>
        /// Selects all four raw modes, setting the display text and the raw list together so that
        /// IsCheckValid and ToCheck see a non-empty selection.
        /// </summary>
        public void GetInitialModes()
        {
            List<string> smartModeList = new List<string>() { "off", "home", "night", "away"};

            List<string> modeList = new List<string>();
            foreach (var item in smartModeList)
            {
                modeList.Add(Helper.Helper.GetCurrentMode(item));
            }

            ModeSelected = string.Join(", ", modeList);
            SmartModes = smartModeList;
        }
        /// <summary>
        /// Every param of the item is checked: duration needs Duration &gt; 0, modes needs a
        /// non-empty SmartModes, smart_mode needs a mode with a name, and predefined or unknown
        /// categories add no rule; once a case fails, the result stays false, and an item with no
        /// params is invalid.
        /// </summary>
        public override bool IsCheckValid()
        {
            bool isValid = true;
            if (AdvancedRuleItem != null)
            {
                if (AdvancedRuleItem.@params?.Count > 0)
                {
                    foreach (var param in AdvancedRuleItem.@params)
                    {
                        switch (param?.category)
                        {
                            case "duration":
                                if (isValid)
                                    isValid = Duration > 0;
                                break;
                            case "modes":
                                if (isValid)
                                    isValid = SmartModes != null && SmartModes.Count > 0;
                                break;
                            case "smart_mode":
                                if (isValid && ModeDurationSelected != null)
                                    isValid = !string.IsNullOrEmpty(ModeDurationSelected.modeName);
                                else
                                    isValid = false;
                                break;
                            case "predefined":
                                break;

                        }
                    }
                }
                else
                {
                    isValid = false;
                }
            }
            else
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Emits one JObject per param whose template fills to a non-empty object, tagging each
        /// with the param's id; only duration params carry a config, and only smart_mode can add a
        /// delay.
        /// </summary>
        public override IList<JObject> ToCheck()
        {
            JObject modesCheck = null;
            var checks = new List<JObject>();
            object delayValue = null;
            if (AdvancedRuleItem != null)
            {
                if (AdvancedRuleItem.@params?.Count > 0)
                {
                    foreach (var param in AdvancedRuleItem.@params)
                    {
                        JToken value = null;
                        // These are reset for each param, so a value from one param never leaks
                        // into the next param's check.
                        modesCheck = null;
                        delayValue = null;
                        string place = null;
                        string config = null;
                        switch (param?.category)
                        {
                            case "duration":
                                // In both branches the value encoding depends only on
                                // categoryConfig.output, and param.config is copied whenever it is
                                // present.
                                if (param.ruleJson.action != null && string.Equals(param.ruleJson.action, "extendDelayedAction"))
                                {
                                    if (param.categoryConfig != null && param.categoryConfig.output != null &&
                                        string.Equals(param.categoryConfig.output, "sendActionCmd"))
                                    {
                                        // This reverses the constructor's decoding: 5 s gives
                                        // TotalSeconds 5, and 5 / 0.1 rounds to 50 tenths, which
                                        // is then hex-encoded; rounding guards against
                                        // floating-point results such as 49.999.
                                        value = Helper.Helper.GetHexFromInt(
                                            (int) Math.Round(new TimeSpan(Duration).TotalSeconds / 0.1), 4);
                                        if (param.config != null)
                                        {
                                            config = param.config;
                                        }
                                    }
                                    else
                                    {
                                        // Milliseconds are converted to int, so a duration longer
                                        // than int.MaxValue ms (about 24.8 days) makes
                                        // Convert.ToInt32 throw OverflowException.
                                        value = Convert.ToInt32(new TimeSpan(Duration).TotalMilliseconds);
                                        if (param.config != null)
                                        {
                                            config = param.config;
                                        }
                                    }

                                }
                                else
                                {
                                    if (param.categoryConfig != null && param.categoryConfig.output != null &&
                                        string.Equals(param.categoryConfig.output, "sendActionCmd"))
                                    {
                                        value = Helper.Helper.GetHexFromInt(
                                            (int) Math.Round(new TimeSpan(Duration).TotalSeconds / 0.1), 4);
                                    }
                                    else
                                    {
                                        value = Convert.ToInt32(new TimeSpan(Duration).TotalMilliseconds);
                                    }
                                    if (param.config != null)
                                    {
                                        config = param.config;
                                    }
                                }
                            
                                
                                
                                
                                modesCheck = Helper.Helper.ReplaceRuleJsonAttributeValue(param, null,
                                    value, "{VALUE}");

                                break;
                            case "modes":
                                JArray smartModeJArray = null;
                                List<Object> value1 = null;
                                if (SmartModes?.Count > 0)
                                {
                                    int count = 0;
                                    smartModeJArray = JArray.FromObject(SmartModes);
                                    List<Object> smartModeJObject = new List<Object>();
                                    foreach (var item in SmartModes)
                                    {
                                        // Each mode becomes an ["is", mode] pair, with "or" placed
                                        // between pairs only; for example, [home, away] gives
                                        // [["is","home"],"or",["is","away"]].
                                        smartModeJObject.Add(JArray.FromObject(new[] {"is", item}));
                                        if (count < SmartModes.Count-1)
                                        {
                                            smartModeJObject.Add("or");
                                        }
                                        count++;
                                    }

                                    value1 = smartModeJObject;

                                }

                                modesCheck =
                                    Helper.Helper.ReplaceRuleJsonAttributeValue(param, null, null, "{VALUE}");
                                // The template is filled with no value, and the raw list and the
                                // or-expression are then written directly into the check's
                                // paramValue and value fields.
                                modesCheck[JObjectConstants.ParamValue] = smartModeJArray;
                                modesCheck[JObjectConstants.Value] = JArray.FromObject(value1);
                                break;
                            case "predefined":
                                modesCheck =
                                    Helper.Helper.ReplaceRuleJsonAttributeValue(param, null, null, "{VALUE}");
                                break;
                            case "smart_mode":
                                
                                // The raw modeValue fills the {SMART_MODE} placeholder in the
                                // smart mode template.
                                value = ModeDurationSelected.modeValue;
                                place = "{SMART_MODE}";
                                if (!string.IsNullOrEmpty(param.config) && AdvancedRuleItem.@params.Count > 0)
                                {
                                    // param.config names a sibling param; only if that param is a
                                    // duration is the stored Duration attached as this check's
                                    // delay.
                                    var durationParam =
                                        AdvancedRuleItem.@params.FirstOrDefault(x => x.id == param.config);
                                    if (durationParam != null)
                                    {
                                        if (durationParam.category == "duration")
                                        {
                                            place = "{SMART_MODE}";
                                            delayValue = Convert.ToInt32(new TimeSpan(Duration).TotalMilliseconds);
                                        }
                                    }
                                }
                                
                                
                                modesCheck = Helper.Helper.ReplaceRuleJsonAttributeValue(param, null,
                                    value, place);

                                
                                break;
                        }

                        // A template that fills to null or to an empty object is dropped rather
                        // than added to the result.
                        if (modesCheck != null && modesCheck.HasValues)
                        {
                            if (delayValue != null)
                            {
                                // The delay is written into the {VALUE} placeholder of the filled
                                // template, after {SMART_MODE} has been replaced.
                                Helper.Helper.ModifyRuleJsonAttributeValue(modesCheck, null, JToken.FromObject(delayValue),
                                "{VALUE}");
                            }

                            modesCheck[JObjectConstants.ParamId] = param.id;
                            if (!string.IsNullOrEmpty(config))
                            {
                                modesCheck[JObjectConstants.Config] = config;
                            }
                            checks.Add(modesCheck);
                        }


                    }
                }
            }

            return checks;
        }
    }
}
