using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NodaTime;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Rule.Models
{
    public class TimeAdvancedRuleWizardCheckUIModel : AdvancedRuleWizardCheckUIModel
    {
        /// <summary>
        /// Time of day held in TimeSpan ticks; -1 means no time has been restored or chosen yet.
        /// </summary>
        private long _timeDuration;

        private IList<int> _weekdays;

        private AdvancedRuleWizardUIModel advancedRuleWizardUIModel;

        /// <summary>
        /// Setting -1 leaves the displayed time text as it was; any other value is formatted and
        /// passed to UpdateParamValue under "time".
        /// </summary>
        public long TimeDuration
        {
            get => _timeDuration;
            set
            {
                _timeDuration = value;
                if (_timeDuration != -1)
                    UpdateParamValue("time", (Helper.Helper.GetLocalizedDateTime(_timeDuration)));
            }
        }

        /// <summary>
        /// A null list is ignored, so the weekdays can be replaced but never cleared through the
        /// setter.
        /// </summary>
        public IList<int> Weekdays
        {
            get => _weekdays;
            set
            {
                if (value != null)
                {
                    _weekdays = value;
                    UpdateParamValue("dow", Helper.Helper.SetWeekdays(value));
                }
            }
        }

        /// <summary>
        /// Range start in minutes, as the TimeSpan.FromMinutes calls show; int.MinValue means
        /// unset, and both ToCheck and IsCheckValid test for it.
        /// </summary>
        private int betweenStartTime = int.MinValue;

        public int BetweenStartTime
        {
            get => betweenStartTime;
            set
            {
                betweenStartTime = value;
                // Both setters rebuild the full "start - end" text, so the display stays
                // consistent whichever end changes; until both ends are set, one side is formatted
                // from the int.MinValue sentinel.
                UpdateParamValue("time_between", $"{Helper.Helper.GetLocalizedDateTime(TimeSpan.FromMinutes(betweenStartTime).Ticks)} - {Helper.Helper.GetLocalizedDateTime(TimeSpan.FromMinutes(betweenEndTime).Ticks)}");
            }
        }

        private int betweenEndTime = int.MinValue;

        public int BetweenEndTime
        {
            get => betweenEndTime;
            set
            {
                betweenEndTime = value;
                UpdateParamValue("time_between", $"{Helper.Helper.GetLocalizedDateTime(TimeSpan.FromMinutes(betweenStartTime).Ticks)} - {Helper.Helper.GetLocalizedDateTime(TimeSpan.FromMinutes(betweenEndTime).Ticks)}");
            }
        }

        public TimeAdvancedRuleWizardCheckUIModel(GroupedVariablesRuleWizard groupedVariables, AdvancedRuleWizardUIModel advancedRuleWizardUIModel) : base(groupedVariables.Checks, AdvancedRuleCategory.time)
        {
            // The -1 sentinel must be set before any check is restored, because SetTimeComponent
            // uses it to decide whether to start a new time or merge into a part already restored.
            TimeDuration = -1;
            Caption = Helper.Helper.GetLocalizedString("advance_rule_time");
            SubCaption = Helper.Helper.GetLocalizedString("advance_rule_fact");
            // Kept for its TimeZone, which ToCheck uses for "tuya" gateways and for choosing the
            // timezone reference.
            this.advancedRuleWizardUIModel = advancedRuleWizardUIModel;
            

            foreach (var check in groupedVariables.Checks)
            {
                // Reassigned for each check, so after the loop AdvancedRuleItem holds the item
                // looked up for the last check.
                AdvancedRuleItem = DependencyService.Get<IMetaTablesService>().GetAdvancedRuleItem(check.advancedParamCategory, check.advancedParamId);
                if (AdvancedRuleItem != null)
                {

                    var param = AdvancedRuleItem.@params.FirstOrDefault(x => x.id == check.paramId);
                    SubTitle = Helper.Helper.ConvertToSpansModel(Helper.Helper.GetLocalizedString(AdvancedRuleItem.body, AdvancedRuleItem.defaultBody), this, AdvancedRuleItem);
                    // param is not null-checked here, so a paramId with no matching param would
                    // throw when its category is read.
                    switch (param.category)
                    {
                        case "dow":
                            List<int> tempWeekDays = new List<int>();
                            foreach (var item in (check.paramValue as JArray))
                            {
                                int value = (int) item;
                                tempWeekDays.Add(value);
                            }

                            Weekdays = tempWeekDays;
                            break;
                        case "time_between":
                            List<int> list = new List<int>();
                            // The range is a JSON array of numeric strings: its first entry
                            // becomes the start and its last the end, so a single entry gives
                            // equal ends, and an empty array gives 0 for both; both cases fail the
                            // end > start rule in IsCheckValid.
                            foreach (var item in (check.paramValue as JArray))
                            {
                                string value = (string) item;
                                list.Add(ConvertToTime(value));
                            }
                            BetweenStartTime = list.FirstOrDefault();
                            BetweenEndTime = list.LastOrDefault();
                            break;
                        case "time":
                            SetTimeComponent(check);
                            break;
                        case "predefined":
                            SetTimeComponent(check);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// A null string maps to minute 0; any other string must parse as an integer, or
        /// Convert.ToInt32 throws.
        /// </summary>
        private int ConvertToTime(string time)
        {
            if (time == null)
            {
                return 0;
            }

            return Convert.ToInt32(time);
        }
        
        /// <summary>
        /// Merges one part of the time of day into TimeDuration: checks with attributeId "0004"
        /// carry the hour and checks with "0005" carry the minute, so both parts are kept whichever
        /// check arrives first; other attribute ids leave the time unchanged.
        /// </summary>
        public void SetTimeComponent(Check check)
        {
            switch (check.attributeId)
            {
                case "0004":
                    // Building a DateTime acts as a range check: an hour outside 0 to 23 throws
                    // ArgumentOutOfRangeException, and .Hour returns the same value otherwise.
                    var hour = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                        Convert.ToInt32(check.paramValue), 0, 0, DateTimeKind.Local).Hour;
                    if (TimeDuration == -1)
                    {
                        TimeDuration = new TimeSpan(hour, 0, 0).Ticks;
                    }
                    else
                    {
                        // Only the hour component is replaced: an existing 0:30 with hour 7
                        // becomes 0:30 − 0 h + 7 h = 7:30.
                        TimeDuration = new TimeSpan(TimeDuration)
                            .Subtract(TimeSpan.FromHours(new TimeSpan(TimeDuration)
                                .Hours)).Add(TimeSpan.FromHours(hour))
                            .Ticks;
                    }
                    break;
                case "0005":
                    var minute = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0,
                        Convert.ToInt32(check.paramValue), 0, DateTimeKind.Local).Minute;
                    if (TimeDuration == -1)
                    {
                        TimeDuration = new TimeSpan(0, minute, 0).Ticks;
                    }
                    else
                    {
                        // Only the minute component is replaced: 7:30 with minute 45 becomes 7:30
                        // − 30 min + 45 min = 7:45.
                        TimeDuration = new TimeSpan(TimeDuration)
                            .Subtract(TimeSpan.FromMinutes(new TimeSpan(TimeDuration)
                                .Minutes)).Add(TimeSpan.FromMinutes(minute))
                            .Ticks;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Emits the checks for each param that has usable state, and adds the timezone fields to
        /// every check except the extend-delay one.
        /// </summary>
        public override IList<JObject> ToCheck()
        {
            JObject timeCheck = null;
            JObject weekdaysCheck = null;
            JObject timebetweenCheck = null;
            JObject predefinedCheck = null;
            JObject extendDelayCheck = null;
            List<JObject> checks = null;

            checks = new List<JObject>();
            // With no selected gateway, both sku and tz_iana are null, so the timezone falls back
            // to the device's zone and the reference is "home".
            GatewayModel gateway = DependencyService.Get<IGatewayService>().GetSelectedGateway();
            string gatewayTimeZone = gateway?.tz_iana;
            // The device's default zone from the NodaTime TZDB provider, used only when the
            // gateway has no tz_iana value.
            DateTimeZone localTimeZone = DateTimeZoneProviders.Tzdb.GetSystemDefault();
            if (AdvancedRuleItem != null)
            {
                if (AdvancedRuleItem.@params?.Count > 0)
                {
                    foreach (var param in AdvancedRuleItem.@params)
                    {
                        switch (param.category)
                        {
                            case "time":
                                
                                // The hour check is written only when a time exists, and only the
                                // Hours component is sent.
                                if (string.Equals(param.ruleJson.attributeId, "0004") && TimeDuration != -1)
                                {
                                    TimeSpan T = new TimeSpan(_timeDuration);  
                                    timeCheck = Helper.Helper.ReplaceRuleJsonAttributeValue(param, null, T.Hours, "{VALUE}");
                                    timeCheck[JObjectConstants.ParamId] = param.id;
                                    // For "tuya" gateways the timezone chosen in the wizard is
                                    // used; otherwise the gateway's IANA zone is used, falling
                                    // back to the device zone when it is empty.
                                    timeCheck[JObjectConstants.Timezone] = gateway?.sku == "tuya" ? advancedRuleWizardUIModel.TimeZone : !string.IsNullOrEmpty(gatewayTimeZone) ? gatewayTimeZone : localTimeZone.Id;
                                    // The reference is "home" when the wizard's zone equals the
                                    // gateway's zone or the gateway is not "tuya"; only a "tuya"
                                    // gateway with a different zone gets "manual".
                                    timeCheck[JObjectConstants.TimezoneReference] = String.Equals(advancedRuleWizardUIModel.TimeZone, gatewayTimeZone) || !String.Equals(gateway?.sku, "tuya") ? TimeZoneReference.home.ToString() : TimeZoneReference.manual.ToString();
                                    ;

                                    checks.Add(timeCheck);
                                }

                                break;
                            case "time_between":

                                if (BetweenStartTime != int.MinValue && BetweenEndTime != int.MinValue)
                                {
                                    
                                    List<Object> listValue = new List<object>();
                                    // The range is half-open: for example, start 480 and end 1020
                                    // give [["is or more than",480],"and",["less than",1020]],
                                    // which matches minutes 480 to 1019.
                                    listValue.Add(new List<object> { "is or more than", BetweenStartTime });
                                    listValue.Add("and");
                                    listValue.Add(new List<object> { "less than", BetweenEndTime });

                                    timebetweenCheck =
                                        Helper.Helper.ReplaceRuleJsonAttributeValue(param, null, null, "{VALUE}");
                                    timebetweenCheck[JObjectConstants.ParamId] = param.id;
                                    timebetweenCheck[JObjectConstants.ParamValue] = JArray.FromObject(new [] {BetweenStartTime, BetweenEndTime});
                                    timebetweenCheck[JObjectConstants.Value] = JArray.FromObject(listValue);
                                    timebetweenCheck[JObjectConstants.Timezone] = gateway?.sku == "tuya" ? advancedRuleWizardUIModel.TimeZone : !string.IsNullOrEmpty(gatewayTimeZone) ? gatewayTimeZone : localTimeZone.Id;
                                    timebetweenCheck[JObjectConstants.TimezoneReference] = String.Equals(advancedRuleWizardUIModel.TimeZone, gatewayTimeZone) || !String.Equals(gateway?.sku, "tuya") ? TimeZoneReference.home.ToString() : TimeZoneReference.manual.ToString();
                                    checks.Add(timebetweenCheck);
                                }

                                break;
                            case "predefined":
                                
                                // A predefined param is treated as the minute check only when its
                                // template's attributeId is "0005" and a time exists; it sends
                                // only the Minutes component.
                                if(string.Equals(param.ruleJson.attributeId, "0005") && TimeDuration != -1)
                                {
                                    TimeSpan T = new TimeSpan(_timeDuration);  
                                    predefinedCheck = Helper.Helper.ReplaceRuleJsonAttributeValue(param, null, T.Minutes, "{VALUE}");
                                    predefinedCheck[JObjectConstants.ParamId] = param.id;
                                    predefinedCheck[JObjectConstants.Timezone] = gateway?.sku == "tuya" ? advancedRuleWizardUIModel.TimeZone : !string.IsNullOrEmpty(gatewayTimeZone) ? gatewayTimeZone : localTimeZone.Id;
                                    ;
                                    predefinedCheck[JObjectConstants.TimezoneReference] = String.Equals(advancedRuleWizardUIModel.TimeZone, gatewayTimeZone) || !String.Equals(gateway?.sku, "tuya") ? TimeZoneReference.home.ToString() : TimeZoneReference.manual.ToString();

                                    checks.Add(predefinedCheck);
                                }
                                else
                                {
                                    // Any other predefined param is sent as its template with only
                                    // the param id added, and no timezone fields.
                                    extendDelayCheck = Helper.Helper.ReplaceRuleJsonAttributeValue(param, null, null, "{VALUE}");
                                    extendDelayCheck[JObjectConstants.ParamId] = param.id;
                                    checks.Add(extendDelayCheck);
                                }
                                break;
                            case "dow":
                                if (Weekdays?.Count > 0)
                                {
                                    List<Object> weekdayValue = new List<Object>();
                                    foreach (var item in Weekdays)
                                    {
                                        weekdayValue.Add(new List<object>() {"is", item});
                                        weekdayValue.Add("or");
                                    }
                                    // One "or" is appended after every weekday, so the last one is
                                    // removed; the outer Count > 0 check ensures there is always a
                                    // trailing "or" to remove.
                                    weekdayValue.RemoveAt(weekdayValue.Count -1);
                                    
                                    weekdaysCheck = Helper.Helper.ReplaceRuleJsonAttributeValue(param, null, null, "{VALUE}");
                                    weekdaysCheck[JObjectConstants.ParamId] = param.id;
                                    weekdaysCheck[JObjectConstants.ParamValue] = JArray.FromObject(Weekdays);
                                    weekdaysCheck[JObjectConstants.Value] = JArray.FromObject(weekdayValue);
                                    weekdaysCheck[JObjectConstants.Timezone] = gateway?.sku == "tuya" ? advancedRuleWizardUIModel.TimeZone : !string.IsNullOrEmpty(gatewayTimeZone) ? gatewayTimeZone : localTimeZone.Id;
                                    ;
                                    weekdaysCheck[JObjectConstants.TimezoneReference] = String.Equals(advancedRuleWizardUIModel.TimeZone, gatewayTimeZone) || !String.Equals(gateway?.sku, "tuya") ? TimeZoneReference.home.ToString() : TimeZoneReference.manual.ToString();
                                    checks.Add(weekdaysCheck);
                                }

                                break;

                            default:
                                break;
                        }
                        
                    }
                }
            }

            return checks;
        }

        /// <summary>
        /// Checks every param of the item: time needs a time set, dow needs at least one weekday,
        /// time_between needs both ends set with end &gt; start, and predefined adds no rule; once
        /// a case fails the result stays false, and an item with no params is invalid.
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
                        switch (param.category)
                        {
                            case "time":
                                if (isValid)
                                    isValid = TimeDuration != -1;
                                break;
                            case "dow":
                                if (isValid)
                                    isValid = Weekdays != null && Weekdays.Count > 0;
                                break;
                            case "time_between":
                                // Because end must be strictly greater than start, a range that
                                // crosses midnight, such as start 1320 and end 360, is rejected.
                                if (isValid && BetweenStartTime != int.MinValue && BetweenEndTime != int.MinValue)
                                    isValid = BetweenEndTime > BetweenStartTime;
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
    }
}
